/*
 * Presents backup sets read-only in a localized property grid. UINativeBackupSet forwards each
 * getter to the wrapped IBackupSet, and each displayed property carries GlobalizedCategory,
 * GlobalizedName and GlobalizedDescription attributes whose values GlobalizedPropertyDescriptor
 * looks up as resource keys. UINativeBackupSetCollection builds one wrapper per backup set, in
 * input order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;

namespace Quest.MaintenancePlan.Utils.GlobalizedProperties
{
    public class UINativeBackupSet : GlobalizedObject
    {
        /// <summary>
        /// Stored without a null check; every getter below dereferences it, so a null set makes
        /// them throw.
        /// </summary>
        private IBackupSet m_backupSet;

        /// <summary>
        /// Browsable(false) keeps the raw IBackupSet out of the grid while leaving it reachable
        /// from code.
        /// </summary>
        [Browsable(false)]
        public IBackupSet BackupSet
        {
            get { return m_backupSet; }
        }

        public UINativeBackupSet(IBackupSet backupSet)
        {
            this.m_backupSet = backupSet;
        }

        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_BackupName")]
        [GlobalizedDescription("UIWrapperDescription_BackupName")]
        public string Name
        {
            get { return m_backupSet.Name;}
        }
        
        [GlobalizedDescription("UIWrapperDescription_BackupDescription")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_BackupDescription")]
        public string Description
        {
            get { return m_backupSet.Description;}
        }
 

        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_BackupPosition")]
        [GlobalizedDescription("UIWrapperDescription_BackupPosition")]
        public int Position
        {
            get { return m_backupSet.Position;}
        }
        
        
        /// <summary>
        /// Exposes IBackupSet.Type under the name BackupType.
        /// </summary>
        [GlobalizedName("UIWrapperCaption_BackupType")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedDescription("UIWrapperDescription_BackupType")]
        public PlanBackupType BackupType
        {
            get { return m_backupSet.Type; }
        }
        

        /// <summary>
        /// Reports the backup set's NativeSize.
        /// </summary>
        [GlobalizedName("UIWrapperCaption_BackupSize")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedDescription("UIWrapperDescription_BackupSize")]
        public long Size
        {
            get { return m_backupSet.NativeSize; }
        }
 

        [GlobalizedCategory("UIWrapperCategory_General")]
        [GlobalizedName("UIWrapperCaption_BackupServerName")]
        [GlobalizedDescription("UIWrapperDescription_BackupServerName")]
        public string ServerName
        {
            get { return m_backupSet.ServerName; }
        }


        [GlobalizedDescription("UIWrapperDescription_BackupDatabase")]
        [GlobalizedName("UIWrapperCaption_BackupDatabase")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        public string DatabaseName
        {
            get { return m_backupSet.DatabaseName; }
        }

        [GlobalizedDescription("UIWrapperDescription_BackupUserName")]
        [GlobalizedName("UIWrapperCaption_BackupUserName")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        public string UserName
        {
            get { return m_backupSet.UserName; }
        }

        [GlobalizedName("UIWrapperCaption_BackupDate")]
        [GlobalizedDescription("UIWrapperDescription_BackupDate")]        
        [GlobalizedCategory("UIWrapperCategory_General")]
        public DateTime Date
        {
            get { return m_backupSet.Date; }
        }
 

        [GlobalizedName("UIWrapperCaption_BackupExpiration")]
        [GlobalizedDescription("UIWrapperDescription_BackupExpiration")]
        [GlobalizedCategory("UIWrapperCategory_General")]
        public DateTime Expiration
        {
            get { return m_backupSet.Expiration; }
        }

        /// <summary>
        /// Lets controls that display items through ToString show the backup name; this is null
        /// when the set's Name is null.
        /// </summary>
        public override string  ToString()
        {
            return Name;
        }

    }

    public class UINativeBackupSetCollection : List<UINativeBackupSet>
    {
        /// <summary>
        /// A null list yields an empty collection instead of an exception; otherwise each entry is
        /// wrapped, in input order, with none skipped.
        /// </summary>
        public UINativeBackupSetCollection(IList<IBackupSet> backupSets)
        {
            if (backupSets == null)
                return;
            foreach (IBackupSet backupSet in backupSets)
                Add(new UINativeBackupSet(backupSet));
        }
    }
}
