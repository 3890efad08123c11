/*
 * Checks what a property grid shows for the backup-content wrappers: captions, descriptions and
 * categories come from the resources, and which properties appear depends on the medium's device
 * type. GridOf asks TypeDescriptor for the browsable properties the way a PropertyGrid does.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.Utils;
using Quest.MaintenancePlan.Utils.GlobalizedProperties;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	public class ResourcesTests
	{
		/// <summary>
		/// Matching BrowsableAttribute.Yes keeps properties marked browsable or not marked at all,
		/// and drops those marked not browsable.
		/// </summary>
		private static readonly Attribute[] Browsable = { BrowsableAttribute.Yes };

		private static PropertyDescriptorCollection GridOf(object shown)
		{
			// What a PropertyGrid asks of the object it shows.
			return TypeDescriptor.GetProperties(shown, Browsable);
		}

		[Fact]
		public void ContentGridsTakeCaptionDescriptionAndCategoryFromTheResources()
		{
			var mediaSet = new BackupMediaSet { Name = "Sales" };
			mediaSet.BackupContent.Add(new BackupSet { Name = "Sales full", NativeSize = 42 });
			var file = new BackupMedia("Sales.bak", @"C:\Backup\Sales.bak", LiteSpeedBackupDeviceType.File);

			var content = new UINativeContent(mediaSet, file);
			PropertyDescriptor fileName = GridOf(content)["FileName"];
			Assert.Equal(new[] { "Media file name", "The media file name.", "File", @"C:\Backup\Sales.bak" },
				new[] { fileName.DisplayName, fileName.Description, fileName.Category, fileName.GetValue(content) });

			// The collection wraps each set in BackupContent, so one set added gives exactly one
			// wrapper.
			UINativeBackupSet set = new UINativeBackupSetCollection(mediaSet.BackupContent).Single();
			PropertyDescriptor size = GridOf(set)["Size"];
			// NativeSize 42 comes back through Size as a long, 42L.
			Assert.Equal(new object[] { "Backup size", "The backup size.", "General", 42L },
				new[] { size.DisplayName, size.Description, size.Category, size.GetValue(set) });
			// The wrapped BackupSet itself is not offered to the grid.
			Assert.Null(GridOf(set)["BackupSet"]);
		}

		[Fact]
		public void AFileMediumShowsItsFilePropertiesAndAnyOtherItsDeviceOnes()
		{
			var mediaSet = new BackupMediaSet();
			// A file medium shows FileName and no device properties; a tape shows DeviceName and
			// DeviceLocation instead; both show Name.
			foreach (LiteSpeedBackupDeviceType type in new[] { LiteSpeedBackupDeviceType.File, LiteSpeedBackupDeviceType.Tape })
			{
				var names = GridOf(new UINativeContent(mediaSet, new BackupMedia("m", "m", type)))
					.Cast<PropertyDescriptor>().Select(p => p.Name).ToList();
				bool isFile = type == LiteSpeedBackupDeviceType.File;
				Assert.Equal(isFile, names.Contains("FileName"));
				Assert.Equal(!isFile, names.Contains("DeviceName") && names.Contains("DeviceLocation"));
				Assert.Contains("Name", names);
			}
		}
	}
}
