using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.Utils;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// How the engine compresses: at a fixed level, or adapting to the load.
	/// </summary>
	public enum EngineCompressionType
	{
		Level,
		Adaptive
	}

	/// <summary>
	/// What adaptive compression favours.
	/// </summary>
	public enum AdaptiveCompression
	{
		Speed,
		Size
	}

	/// <summary>
	/// The engine's log of a backup.
	/// </summary>
	public enum EngineLogging
	{
		None,
		Verbose,
		VerboseOnFailure
	}

	/// <summary>
	/// The engine's encryption of backups.
	/// </summary>
	public enum EncryptionType
	{
		None,
		RC2_40,
		RC2_56,
		RC2_112,
		RC2_128,
		TripleDES_168,
		RC4_128,
		AES_128,
		AES_192,
		AES_256
	}

	/// <summary>
	/// The backup engine's own settings of a backup task. They are kept with the task and shown
	/// while the task runs on the engine; the task's T-SQL stays the server's own.
	/// </summary>
	public partial class LiteSpeedBackupTask
	{
		#region Fields
		/// <summary>
		/// These flags start false; the compression, logging and encryption fields start at a fixed
		/// level of 2, no logging and no encryption.
		/// </summary>
		private bool dblClick, dblClickStubloaderOnly, optimizeOLRSpeed, checksum, continueAfterError;
		private EngineCompressionType compressionType = EngineCompressionType.Level;
		private int compressionLevel = 2;
		private AdaptiveCompression adaptiveCompression = AdaptiveCompression.Speed;
		private EngineLogging logging = EngineLogging.None;
		private ArrayList mirrorPathList = new ArrayList(), attachedList = new ArrayList();
		private EncryptionType encryptionType = EncryptionType.None;
		private string encryptionPassword = string.Empty;
		private string smartDiskHost = string.Empty, smartDiskUsername = string.Empty, smartDiskPassword = string.Empty;
		/// <summary>
		/// SmartDisk settings start with an empty host, user and password and port 7001.
		/// </summary>
		private int smartDiskPort = 7001;
		private bool smartDiskDublicateBackup, smartDiskAdvProccessing, smartDiskDoNotDudlicateForResores;
		#endregion

		protected override NamedDescription[] EngineDeviceTypes
		{
			get
			{
				// These are the destination types the engine adds: TSM backup, TSM archive and
				// SmartDisk.
				return new[] { new NamedDescription("TSM Backup", EnumBackupDeviceType.TSM), new NamedDescription("TSM Archive", EnumBackupDeviceType.TSMArchieve),
					new NamedDescription("SmartDisk", EnumBackupDeviceType.SmartDisk) };
			}
		}

		/// <summary>
		/// Whether the engine on the task's server is at least that version.
		/// </summary>
		public bool GreaterThanEquals(Version version)
		{
			// A missing connection gives false, and an equal version counts as reaching it,
			// because CompareTo returns 0.
			return TaskConnection != null && TaskConnection.Engine.CompareTo(version) >= 0;
		}

		#region Restore and reliability
		[Browsable(false), XmlIgnore]
		public bool CanChangeDlbClick
		{
			// Self-restoring files need the engine and a disk destination; CanChangeMirrorList
			// uses the same test.
			get { return LiteSpeedEnabled && BackupPhisycalDestinationType == EnumBackupDeviceType.Disk; }
		}

		/// <summary>
		/// Backup files restore themselves when opened.
		/// </summary>
		public bool DblClick
		{
			get { return dblClick; }
			set { Set(ref dblClick, value, "DblClick"); }
		}

		[Browsable(false), XmlIgnore]
		public bool CanChangeDblClickStubloader
		{
			// The stub-loader choice is editable only while DblClick itself is editable and
			// switched on.
			get { return CanChangeDlbClick && dblClick; }
		}

		public bool DblClickStubloaderOnly
		{
			get { return dblClickStubloaderOnly; }
			set { Set(ref dblClickStubloaderOnly, value, "DblClickStubloaderOnly"); }
		}

		[Browsable(false), XmlIgnore]
		public bool CanChangeOLRSpeed
		{
			get { return LiteSpeedEnabled; }
		}

		/// <summary>
		/// Optimizes the backup for restoring single objects.
		/// </summary>
		public bool OptimizeOLRSpeed
		{
			get { return optimizeOLRSpeed; }
			set { Set(ref optimizeOLRSpeed, value, "OptimizeOLRSpeed"); }
		}

		[Browsable(false), XmlIgnore]
		public bool IsReliability
		{
			get { return LiteSpeedEnabled; }
		}

		public bool Checksum
		{
			get { return checksum; }
			set { Set(ref checksum, value, "Checksum"); }
		}

		public bool ContinueAfterError
		{
			get { return continueAfterError; }
			set { Set(ref continueAfterError, value, "ContinueAfterError"); }
		}
		#endregion

		#region Compression and logging
		public EngineCompressionType CompressionType
		{
			get { return compressionType; }
			set { Set(ref compressionType, value, "CompressionType"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] AdaptiveCompressionTypeList
		{
			// These entries supply the choices for CompressionType, so the level and adaptive
			// options are picked from one list.
			get { return new[] { new NamedDescription("Compression level", EngineCompressionType.Level), new NamedDescription("Adaptive compression", EngineCompressionType.Adaptive) }; }
		}

		[Browsable(false), XmlIgnore]
		public bool CanChangeCompression
		{
			// Exactly one of CanChangeCompression and CanChangeAdaptiveCompression can be true,
			// because compressionType holds one value; both are false without the engine.
			get { return LiteSpeedEnabled && compressionType == EngineCompressionType.Level; }
		}

		public int CompressionLevel
		{
			get { return compressionLevel; }
			// The setter stores the value as given and does not clamp it to MaxCompressionValue.
			set { Set(ref compressionLevel, value, "CompressionLevel"); }
		}

		[Browsable(false), XmlIgnore]
		public int MaxCompressionValue
		{
			// An engine at or above Version610 gives 8; an older engine or no connection gives 11.
			get { return GreaterThanEquals(ScriptConsts.Version610) ? 8 : 11; }
		}

		[Browsable(false), XmlIgnore]
		public bool CanChangeAdaptiveCompression
		{
			get { return LiteSpeedEnabled && compressionType == EngineCompressionType.Adaptive; }
		}

		public AdaptiveCompression AdaptiveCompression
		{
			get { return adaptiveCompression; }
			set { Set(ref adaptiveCompression, value, "AdaptiveCompression"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] AdaptiveCompressionValueList
		{
			// The entries come from the AdaptiveCompression enum, with Speed and Size as values.
			get { return FrequencyOccursMonthly.EnumList(typeof(AdaptiveCompression)); }
		}

		public EngineLogging Logging
		{
			get { return logging; }
			set { Set(ref logging, value, "Logging"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] LoggingTypeList
		{
			get
			{
				return new[] { new NamedDescription("No logging", EngineLogging.None), new NamedDescription("Verbose", EngineLogging.Verbose),
					new NamedDescription("Verbose, kept on failure only", EngineLogging.VerboseOnFailure) };
			}
		}
		#endregion

		#region Mirrors, attachments, encryption
		[Browsable(false), XmlIgnore]
		public bool CanChangeMirrorList
		{
			get { return LiteSpeedEnabled && BackupPhisycalDestinationType == EnumBackupDeviceType.Disk; }
		}

		/// <summary>
		/// Folders the backup is mirrored to.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ArrayList MirrorPathList
		{
			get { return mirrorPathList; }
			// Null is replaced by a new empty list, so the getter never returns null; XmlIgnore
			// leaves both lists out of XML serialization.
			set { Set(ref mirrorPathList, value ?? new ArrayList(), "MirrorPathList"); }
		}

		/// <summary>
		/// Files and folders stored with the backup.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ArrayList AttachedList
		{
			get { return attachedList; }
			set { Set(ref attachedList, value ?? new ArrayList(), "AttachedList"); }
		}

		public EncryptionType EncryptionType
		{
			get { return encryptionType; }
			set
			{
				// Only a real change, as reported by Set, raises the extra notification, because
				// the password's editability depends on whether encryption is None.
				if (Set(ref encryptionType, value, "EncryptionType"))
					OnPropertyChanged("CanModifyEncryptionPassword");
			}
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] EncryptionTypeList
		{
			// The list follows the enum's declaration order, with underscores shown as spaces; for
			// example, TripleDES_168 is listed as "TripleDES 168" and keeps its enum value.
			get { return Enum.GetValues(typeof(EncryptionType)).Cast<EncryptionType>().Select(e => new NamedDescription(e.ToString().Replace('_', ' '), e)).ToArray(); }
		}

		public string EncryptionPassword
		{
			get { return encryptionPassword; }
			// Null becomes an empty string, so the password is never null; the SmartDisk strings
			// below follow the same rule.
			set { Set(ref encryptionPassword, value ?? string.Empty, "EncryptionPassword"); }
		}

		[Browsable(false), XmlIgnore]
		public bool CanModifyEncryptionPassword
		{
			get { return LiteSpeedEnabled && encryptionType != EncryptionType.None; }
		}
		#endregion

		#region SmartDisk and TSM
		public string SmartDiskHost
		{
			get { return smartDiskHost; }
			set { Set(ref smartDiskHost, value ?? string.Empty, "SmartDiskHost"); }
		}

		public int SmartDiskPort
		{
			get { return smartDiskPort; }
			set { Set(ref smartDiskPort, value, "SmartDiskPort"); }
		}

		public string SmartDiskUsername
		{
			get { return smartDiskUsername; }
			set { Set(ref smartDiskUsername, value ?? string.Empty, "SmartDiskUsername"); }
		}

		public string SmartDiskPassword
		{
			get { return smartDiskPassword; }
			set { Set(ref smartDiskPassword, value ?? string.Empty, "SmartDiskPassword"); }
		}

		public bool SmartDiskDublicateBackup
		{
			get { return smartDiskDublicateBackup; }
			set { Set(ref smartDiskDublicateBackup, value, "SmartDiskDublicateBackup"); }
		}

		public bool SmartDiskAdvProccessing
		{
			get { return smartDiskAdvProccessing; }
			set { Set(ref smartDiskAdvProccessing, value, "SmartDiskAdvProccessing"); }
		}

		public bool SmartDiskDoNotDudlicateForResores
		{
			get { return smartDiskDoNotDudlicateForResores; }
			set { Set(ref smartDiskDoNotDudlicateForResores, value, "SmartDiskDoNotDudlicateForResores"); }
		}

		/// <summary>
		/// The TSM client settings and objects the backup goes to.
		/// </summary>
		public TSMCoreClass TSMStorage { get; private set; }

		/// <summary>
		/// The TSM management classes the engine offers; none while it is not licensed.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public NamedDescription[] TSMManagementClassList
		{
			get
			{
				// Without a connection, or while the server's engine is not supported, the list is
				// empty; otherwise it holds just the default management class.
				bool licensed = TaskConnection != null && TaskConnection.ServerInfo.LiteSpeedDescription.Supported;
				return licensed ? new[] { new NamedDescription(TSMCoreClass.DefaultManagementClass, TSMCoreClass.DefaultManagementClass) } : new NamedDescription[0];
			}
		}

		/// <summary>
		/// A chooser of TSM objects, starting from the task's.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public TSMSelectObject SelectTSMPath
		{
			// Each read makes a new chooser bound to this task, so it never holds state between
			// reads.
			get { return new TSMSelectObject(this); }
		}
		#endregion

		#region Advanced
		/// <summary>
		/// The engine's advanced options: threads, buffers, priority, throttle and the like.
		/// </summary>
		public LiteSpeedAdvOptEdit AdvancedOptions { get; private set; }

		[Browsable(false), XmlIgnore]
		public NamedDescription[] PriorityList
		{
			get
			{
				// The values run from -1 for Low up to 2 for High, with 0 as Normal.
				return new[] { new NamedDescription("Low", -1), new NamedDescription("Normal", 0), new NamedDescription("Above normal", 1),
					new NamedDescription("High", 2) };
			}
		}

		/// <summary>
		/// Opens the advanced options dialog.
		/// </summary>
		public bool AdvancedOptionsEditUI()
		{
			// The result is simply whatever EditGUI returns for the advanced options object.
			return AdvancedOptions.EditGUI();
		}
		#endregion
	}
}
