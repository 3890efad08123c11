/*
 * Shows one backup media entry of a media set in a localized property grid: set-level properties
 * read the IBackupMediaSet, and the file and device properties read the IBackupMedia. The media
 * type is checked once in the constructor, and PropertyFilter uses that flag together with the
 * property names to answer false for the file or device properties that do not fit the media.
 */
using System;
using System.ComponentModel;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.Utils.GlobalizedProperties;

namespace Quest.MaintenancePlan.Utils
{
    public class UINativeContent : GlobalizedObject
    {
        private readonly IBackupMediaSet m_mediaSet;
        private readonly IBackupMedia m_media;
        /// <summary>
        /// Fixed at construction; the media type is not read again, so PropertyFilter keeps the
        /// answer from that moment.
        /// </summary>
        private readonly bool m_isFile;

        /// <summary>
        /// backupMedia is dereferenced here, so it must not be null; mediaSet is only stored and
        /// read later by the getters.
        /// </summary>
        public UINativeContent(IBackupMediaSet mediaSet, IBackupMedia backupMedia)
        {
            m_mediaSet = mediaSet;
            m_media = backupMedia;
            if (backupMedia.Type == Interfaces.Enumerations.LiteSpeedBackupDeviceType.File)
            {
                m_isFile = true;
            }
            else
            {
                m_isFile = false;
            }
        }

        [GlobalizedDescription("UIWrapperDescription_MediaSetName")]        
        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_MediaSetName")]
        public string Name
        {
            get { return m_mediaSet.Name; }
        }

        [GlobalizedName("UIWrapperCaption_MediaSetDescription")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedDescription("UIWrapperDescription_MediaSetDescription")]
        public string Description
        {
            get { return m_mediaSet.Description; }
        }

        [GlobalizedDescription("UIWrapperDescription_MediaFamilyCount")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_MediaFamilyCount")]
        public int FamilyCount
        {
            get { return m_mediaSet.FamilyCount; }
        }

        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_FamilySequence")]
        [GlobalizedDescription("UIWrapperDescription_FamilySequence")]
        public int FamilySequenceNumber
        {
            get { return m_mediaSet.FamilySequenceNumber; }
        }

        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_MediaSequence")]
        [GlobalizedDescription("UIWrapperDescription_MediaSequence")]
        public int MediaSequenceNumber
        {
            get { return m_mediaSet.MediaSequenceNumber; }
        }

        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_MediaDate")]
        [GlobalizedDescription("UIWrapperDescription_MediaDate")]
        public DateTime Date
        {
            get { return m_mediaSet.Date; }
        }

        /// <summary>
        /// FileName and DeviceLocation both return PhysicalLocation; for a given media only one of
        /// them gets a true answer from PropertyFilter.
        /// </summary>
        [GlobalizedName("UIWrapperCaption_MediaFileName")]
        [GlobalizedCategory("UIWrapperCategory_File")]
        [GlobalizedDescription("UIWrapperDescription_MediaFileName")]
        public string FileName
        {
            get { return m_media.PhysicalLocation; }
        }

        [GlobalizedCategory("UIWrapperCategory_Device")]
        [GlobalizedName("UIWrapperCaption_DeviceName")]
        [GlobalizedDescription("UIWrapperDescription_DeviceName")]
        public string DeviceName
        {
            get { return m_media.Name; }
        }

        [GlobalizedName("UIWrapperCaption_PhysicalLocation")]
        [GlobalizedCategory("UIWrapperCategory_Device")]
        [GlobalizedDescription("UIWrapperDescription_PhysicalLocation")]
        public string DeviceLocation
        {
            get { return m_media.PhysicalLocation; }
        }

        /// <summary>
        /// For file media, names beginning with "Device" (DeviceName, DeviceLocation) answer false;
        /// for any other media, names beginning with "File" (FileName) do. Names shorter than the
        /// prefix answer true at once, e.g. "Date" has 4 characters against 6 for "Device"; every
        /// other name also answers true.
        /// </summary>
        protected override bool PropertyFilter(PropertyDescriptor oProp)
        {
            if (m_isFile)
            {
                if (oProp.Name.Length < "Device".Length) return true;
                if (oProp.Name.StartsWith("Device")) return false;
            }
            else
            {
                if (oProp.Name.Length < "File".Length) return true;
                if (oProp.Name.StartsWith("File")) return false;
            }

            return true;
        }
    }
}
