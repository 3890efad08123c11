/*
 * Holds three editors that sit on a backup task: the engine's advanced options with their
 * per-option flags, the TSM client settings with the list of TSM objects, and a chooser that
 * builds and collects those object paths. Every setter goes through Element's Set, and where Set
 * reports true, the code also raises change notices for the read-only properties derived from that
 * field, so bound controls refresh. TSMSelectObject edits its own copy of the task's object list,
 * built in its constructor. It composes a candidate path from a filespace and a high-level name,
 * and appends it only when it is new.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// The backup engine's advanced options of a backup task. Each value applies only where its
	/// ...Change flag is set; otherwise the engine chooses.
	/// </summary>
	[EditUI("LiteSpeedBackupOptions")]
	public class LiteSpeedAdvOptEdit : Element
	{
		private int priority, throttle, bufferCount, backupThreads, maxTransferSize, affinity, diskRetryCount, diskRetryWait;
		private string comment;
		/// <summary>
		/// Each of these nine flags pairs with the value of the same name above, and SetDefaults
		/// clears every one of them.
		/// </summary>
		private bool priorityChange, throttleChange, bufferCountChange, backupThreadsChange, maxTransferSizeChange, affinityChange,
			commentChange, diskRetryCountChange, diskRetryWaitChange;

		public LiteSpeedAdvOptEdit(LiteSpeedBackupTask task)
		{
			Task = task;
			// Starts from the same values ResetToDefaults restores, written through the setters.
			SetDefaults();
		}

		[Browsable(false), XmlIgnore]
		public LiteSpeedBackupTask Task { get; private set; }

		public int Priority { get { return priority; } set { Set(ref priority, value, "Priority"); } }
		public bool PriorityChange { get { return priorityChange; } set { Set(ref priorityChange, value, "PriorityChange"); } }
		public int Throttle { get { return throttle; } set { Set(ref throttle, value, "Throttle"); } }
		public bool ThrottleChange { get { return throttleChange; } set { Set(ref throttleChange, value, "ThrottleChange"); } }
		public int BufferCount { get { return bufferCount; } set { Set(ref bufferCount, value, "BufferCount"); } }
		public bool BufferCountChange { get { return bufferCountChange; } set { Set(ref bufferCountChange, value, "BufferCountChange"); } }
		public int BackupThreads { get { return backupThreads; } set { Set(ref backupThreads, value, "BackupThreads"); } }
		public bool BackupThreadsChange { get { return backupThreadsChange; } set { Set(ref backupThreadsChange, value, "BackupThreadsChange"); } }
		public int MaxTransferSize { get { return maxTransferSize; } set { Set(ref maxTransferSize, value, "MaxTransferSize"); } }
		public bool MaxTransferSizeChange { get { return maxTransferSizeChange; } set { Set(ref maxTransferSizeChange, value, "MaxTransferSizeChange"); } }
		public int Affinity { get { return affinity; } set { Set(ref affinity, value, "Affinity"); } }
		public bool AffinityChange { get { return affinityChange; } set { Set(ref affinityChange, value, "AffinityChange"); } }
		/// <summary>
		/// A null comment is stored as an empty string, so Comment is never null.
		/// </summary>
		public string Comment { get { return comment; } set { Set(ref comment, value ?? string.Empty, "Comment"); } }
		public bool CommentChange { get { return commentChange; } set { Set(ref commentChange, value, "CommentChange"); } }
		public int DiskRetryCount { get { return diskRetryCount; } set { Set(ref diskRetryCount, value, "DiskRetryCount"); } }
		public bool DiskRetryCountChange { get { return diskRetryCountChange; } set { Set(ref diskRetryCountChange, value, "DiskRetryCountChange"); } }
		public int DiskRetryWait { get { return diskRetryWait; } set { Set(ref diskRetryWait, value, "DiskRetryWait"); } }
		public bool DiskRetryWaitChange { get { return diskRetryWaitChange; } set { Set(ref diskRetryWaitChange, value, "DiskRetryWaitChange"); } }

		/// <summary>
		/// Disk retries apply to backups on disk made by the engine.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool DiskIOFlagCanChange
		{
			// Task is used without a null check, so this needs a task from the constructor; both
			// engine use and a disk destination are required.
			get { return Task.LiteSpeedEnabled && Task.BackupPhisycalDestinationType == Quest.MaintenancePlan.Interfaces.Enumerations.EnumBackupDeviceType.Disk; }
		}

		/// <summary>
		/// The ...Change flags are set by the user, each with its own check box.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool UseChangeParametrs
		{
			get { return true; }
		}

		/// <summary>
		/// The processors an affinity mask can name.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public int MaxAffinity
		{
			// Capped at 32, the bits of the int mask; with 64 processors this gives 32, and with 8
			// it gives 8.
			get { return Math.Min(Environment.ProcessorCount, 32); }
		}

		/// <summary>
		/// Gives every option back to the engine; tells of it as "Reset".
		/// </summary>
		public void ResetToDefaults()
		{
			// Unlock sits in finally so a throwing setter cannot leave the element locked; the
			// single "Reset" notice follows after it.
			Lock();
			try
			{
				SetDefaults();
			}
			finally
			{
				Unlock();
			}
			OnPropertyChanged("Reset");
		}

		private void SetDefaults()
		{
			Priority = 0;
			Throttle = 100;
			BufferCount = 20;
			BackupThreads = 0;
			MaxTransferSize = 1048576;
			Affinity = 0;
			Comment = string.Empty;
			DiskRetryCount = 4;
			DiskRetryWait = 15;
			// The values above are written first; with every flag false, none of them applies
			// until its flag is set.
			PriorityChange = ThrottleChange = BufferCountChange = BackupThreadsChange = MaxTransferSizeChange = AffinityChange = CommentChange = false;
			DiskRetryCountChange = DiskRetryWaitChange = false;
		}
	}

	/// <summary>
	/// The TSM client settings of a backup task and the TSM objects (filespace\high-level name)
	/// its backups go to.
	/// </summary>
	public class TSMCoreClass : Element
	{
		public const string DefaultManagementClass = "STANDARD";

		/// <summary>
		/// Never null: the setter swaps null for an empty list, which TSMPathList relies on.
		/// </summary>
		private ArrayList backupPath = new ArrayList();
		private string clientNode = string.Empty, clientOwnerPassword = string.Empty, configurationFile = string.Empty, managementClass = string.Empty;
		private bool usePasswordAccessGenerate, deviceTimeoutEnabled;
		private int deviceTimeoutMinutes = 30;

		[Browsable(false), XmlIgnore]
		public ArrayList BackupPath
		{
			get { return backupPath; }
			set
			{
				// TSMPathList is derived from this list, so it is announced too whenever the list
				// changes.
				if (Set(ref backupPath, value ?? new ArrayList(), "BackupPath"))
					OnPropertyChanged("TSMPathList");
			}
		}

		/// <summary>
		/// The objects, one line for all.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string TSMPathList
		{
			// For example, the objects "FS1\HL1" and "FS2" give "FS1\HL1; FS2", and an empty list
			// gives an empty string.
			get { return string.Join("; ", backupPath.Cast<object>().Select(p => p.ToString()).ToArray()); }
		}

		public string ClientNode { get { return clientNode; } set { Set(ref clientNode, value ?? string.Empty, "ClientNode"); } }

		public string ClientOwnerPassword { get { return clientOwnerPassword; } set { Set(ref clientOwnerPassword, value ?? string.Empty, "ClientOwnerPassword"); } }

		public string ConfigurationFile { get { return configurationFile; } set { Set(ref configurationFile, value ?? string.Empty, "ConfigurationFile"); } }

		public string ManagementClass { get { return managementClass; } set { Set(ref managementClass, value ?? string.Empty, "ManagementClass"); } }

		/// <summary>
		/// The client keeps its own password (PASSWORDACCESS GENERATE); then node and password
		/// are not given.
		/// </summary>
		public bool UsePasswordAccessGenerate
		{
			get { return usePasswordAccessGenerate; }
			set
			{
				// CanModifyPassword is the negation of this flag, so it is announced with it.
				if (Set(ref usePasswordAccessGenerate, value, "UsePasswordAccessGenerate"))
					OnPropertyChanged("CanModifyPassword");
			}
		}

		[Browsable(false), XmlIgnore]
		public bool CanModifyPassword
		{
			get { return !usePasswordAccessGenerate; }
		}

		[Browsable(false), XmlIgnore]
		public bool CanSelectObject
		{
			get
			{
				// False when the parent is not a LiteSpeedBackupTask, or when that task does not
				// use the engine.
				LiteSpeedBackupTask task = Parent as LiteSpeedBackupTask;
				return task != null && task.LiteSpeedEnabled;
			}
		}

		public bool DeviceTimeoutEnabled { get { return deviceTimeoutEnabled; } set { Set(ref deviceTimeoutEnabled, value, "DeviceTimeoutEnabled"); } }

		public int DeviceTimeoutMinutes { get { return deviceTimeoutMinutes; } set { Set(ref deviceTimeoutMinutes, value, "DeviceTimeoutMinutes"); } }
	}

	/// <summary>
	/// Chooses the TSM objects of a task: a filespace and a high-level name, or a path typed
	/// whole. The differential task names filespaces only.
	/// </summary>
	[EditUI("SelectTSMObjectForm")]
	public class TSMSelectObject : Element
	{
		private string fileSpace = string.Empty, highlevel = string.Empty, currentPath = string.Empty;
		private bool createSubFolder;

		public TSMSelectObject(LiteSpeedBackupTask task)
		{
			BackupTask = task;
			// A new ArrayList copies the task's entries, so AppendItem and RemoveItem change this
			// copy and not the task's BackupPath.
			ObjectPaths = new ArrayList(task.TSMStorage.BackupPath);
		}

		[Browsable(false), XmlIgnore]
		public LiteSpeedBackupTask BackupTask { get; private set; }

		[Browsable(false), XmlIgnore]
		public bool IsSmartDiff
		{
			get { return BackupTask is SmartDiffTask; }
		}

		[Browsable(false), XmlIgnore]
		public ArrayList ObjectPaths { get; private set; }

		public string CurrentPath
		{
			get { return currentPath; }
			set
			{
				// Trims spaces, then trailing backslashes: " FS1\HL\ " becomes "FS1\HL", and "\"
				// alone becomes empty, which disables CanAppend.
				if (Set(ref currentPath, (value ?? string.Empty).Trim().TrimEnd('\\'), "CurrentPath"))
					OnPropertyChanged("CanAppend");
			}
		}

		public string FileSpace
		{
			get { return fileSpace; }
			set
			{
				// Any change to the filespace rebuilds CurrentPath through UpdatePath.
				if (Set(ref fileSpace, value ?? string.Empty, "FileSpace"))
					UpdatePath();
			}
		}

		public string Highlevel
		{
			get { return highlevel; }
			set
			{
				if (Set(ref highlevel, value ?? string.Empty, "Highlevel"))
					UpdatePath();
			}
		}

		/// <summary>
		/// The filespaces of the chosen objects.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public IList FileSpaceList
		{
			// The first segment of every chosen path, with case-insensitive duplicates dropped.
			get { return Parts(0).Select(p => new NamedDescription(p, p)).ToArray(); }
		}

		/// <summary>
		/// The high-level names of the chosen objects in the filespace.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public IList HighlevelList
		{
			// The second segment of those paths whose filespace equals FileSpace, ignoring case.
			get { return Parts(1).Select(p => new NamedDescription(p, p)).ToArray(); }
		}

		/// <summary>
		/// Each database's backups get a high-level name of their own.
		/// </summary>
		public bool CreateSubFolder
		{
			get { return createSubFolder; }
			set
			{
				if (Set(ref createSubFolder, value, "CreateSubFolder"))
					OnPropertyChanged("CanModifyHighLevel");
			}
		}

		[Browsable(false), XmlIgnore]
		public bool CanModifyHighLevel
		{
			get { return !createSubFolder; }
		}

		[Browsable(false), XmlIgnore]
		public bool CanModifyTemplate
		{
			get { return !IsSmartDiff; }
		}

		[Browsable(false), XmlIgnore]
		public bool CanAppend
		{
			// The comparison ignores case: with "FS1\HL" already listed, "fs1\hl" cannot be
			// appended, and neither can an empty path.
			get { return currentPath.Length > 0 && !ObjectPaths.Cast<string>().Contains(currentPath, StringComparer.OrdinalIgnoreCase); }
		}

		/// <summary>
		/// The name of an object the backup makes, for showing.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string Template
		{
			// For CurrentPath "FS1\HL" and a file template T, this shows "FS1\HL\%D\T" with
			// CreateSubFolder set, and "FS1\HL\T" without it.
			get { return currentPath + (createSubFolder ? "\\%D\\" : "\\") + BackupTask.BackupFileTemplate; }
		}

		public void AppendItem()
		{
			// Only new, non-empty paths get in, so the list gains no duplicates through this
			// method.
			if (!CanAppend)
				return;
			ObjectPaths.Add(currentPath);
			OnPropertyChanged("ObjectPaths");
			OnPropertyChanged("CanAppend");
		}

		public void RemoveItem(string path)
		{
			// ArrayList.Remove matches with Equals, which is case-sensitive for strings, and drops
			// only the first match; for a path not in the list nothing is removed, yet both
			// notices still fire.
			ObjectPaths.Remove(path);
			OnPropertyChanged("ObjectPaths");
			OnPropertyChanged("CanAppend");
		}

		private void UpdatePath()
		{
			// "FS1" with no high-level name gives "FS1", and with "HL" it gives "FS1\HL"; the
			// result passes through the CurrentPath setter, so it is trimmed and CanAppend is
			// announced.
			CurrentPath = highlevel.Length == 0 ? fileSpace : fileSpace + "\\" + highlevel;
		}

		private string[] Parts(int index)
		{
			// Paths too short for the index are skipped, and Distinct keeps the first spelling
			// seen: for "FS1\A", "fs1\b", "FS2\A" with FileSpace "FS1", index 1 gives "A" and "b".
			return ObjectPaths.Cast<string>().Select(p => p.Split('\\'))
				.Where(p => p.Length > index && (index == 0 || string.Equals(p[0], fileSpace, StringComparison.OrdinalIgnoreCase)))
				.Select(p => p[index]).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
		}
	}
}
