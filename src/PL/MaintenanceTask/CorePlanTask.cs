using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.Utils;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// A task box of a subplan: where it sits, whether it runs, how it looks, and the links that
	/// start from it.
	/// </summary>
	public abstract partial class CorePlanTask : ElementNamed
	{
		private Rectangle position;
		private bool enabled = true;
		private string taskConnectionName = string.Empty;

		#region Layout
		public Rectangle Position
		{
			get { return position; }
			set
			{
				if (!Set(ref position, value, "Position"))
					return;
				OnPropertyChanged("Location");
				OnPropertyChanged("Size");
				foreach (CorePlanLink link in Links)
					link.OnChengedRef();
			}
		}

		public override Point Location
		{
			get { return position.Location; }
			set { Position = new Rectangle(value, position.Size); }
		}

		public override Size Size
		{
			get { return position.Size; }
			set { Position = new Rectangle(position.Location, value); }
		}
		#endregion

		#region State
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (Set(ref enabled, value, "Enabled"))
					OnPropertyChanged("Disabled");
			}
		}

		[Browsable(false), XmlIgnore]
		public bool Disabled
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		[Browsable(false)]
		public virtual bool CanChangeTaskName
		{
			get { return true; }
		}

		[Browsable(false)]
		public CoreMaintenanceSubplan Subplan
		{
			get { return Parent as CoreMaintenanceSubplan; }
		}

		[Browsable(false)]
		public CoreMaintenancePlan Plan
		{
			get { return Subplan == null ? null : Subplan.Parent as CoreMaintenancePlan; }
		}

		/// <summary>
		/// The name of the plan connection the task runs on; an empty or unknown name gives the local server's.
		/// </summary>
		public string TaskConnectionName
		{
			get { return TaskConnection == null ? taskConnectionName : TaskConnection.Name; }
			set { Set(ref taskConnectionName, value ?? string.Empty, "TaskConnectionName"); }
		}

		[Browsable(false)]
		public CoreConnection TaskConnection
		{
			get
			{
				CoreMaintenancePlan plan = Plan;
				if (plan == null)
					return null;
				return plan.GetConnection(taskConnectionName) ?? plan.LocalServerConnection;
			}
		}

		/// <summary>
		/// The T-SQL the task runs as its step of the subplan's agent job; the task types give
		/// their own.
		/// </summary>
		[Browsable(false)]
		public virtual string SqlBatchCommands
		{
			get { return string.Empty; }
		}
		#endregion

		#region Look
		/// <summary>
		/// The lines shown in the task's box under its name.
		/// </summary>
		[Browsable(false)]
		public virtual string[] Description
		{
			get
			{
				CoreConnection connection = TaskConnection;
				return new[] { ReflectionUtils.ClassDescription(GetType()), "Connection: " + (connection == null ? "(none)" : connection.Name) };
			}
		}

		/// <summary>
		/// The task type's picture: 32 pixels, or 16 when small.
		/// </summary>
		public Bitmap DefinitionBitmap(bool large)
		{
			return TypeBitmap(large);
		}

		public Icon DefinitionIcon(bool large)
		{
			return Icon.FromHandle(DefinitionBitmap(large).GetHicon());
		}

		/// <summary>
		/// A task type's picture: the program ships no task art, so it is a blank placeholder of the
		/// size asked for.
		/// </summary>
		internal static Bitmap TypeBitmap(bool large)
		{
			int size = large ? 32 : 16;
			return new Bitmap(size, size);
		}
		#endregion

		#region Links
		/// <summary>
		/// Every link of the subplan that starts or ends at this task.
		/// </summary>
		[Browsable(false)]
		public IEnumerable<CorePlanLink> Links
		{
			get
			{
				IEnumerable<Element> tasks = Subplan == null ? new Element[] { this } : Subplan.AllowedItems;
				return tasks.SelectMany(t => t.AllowedItems).Cast<CorePlanLink>()
				            .Where(l => ReferenceEquals(l.Parent, this) || ReferenceEquals(l.ToTask, this)).ToArray();
			}
		}

		/// <summary>
		/// Makes a new link from this task; its target is set afterwards.
		/// </summary>
		public ElementNamed MakeNew()
		{
			CorePlanLink link = new CorePlanLink();
			link.Parent = this;
			return link;
		}

		/// <summary>
		/// Deleting a task deletes the links into it as well as its own.
		/// </summary>
		public override void Delete()
		{
			foreach (CorePlanLink link in Links)
				link.Delete();
			base.Delete();
		}
		#endregion
	}

	/// <summary>
	/// A task that runs T-SQL on a connection of the plan.
	/// </summary>
	public abstract class CoreSQLTask : CorePlanTask
	{
		private bool liteSpeedEnabled;

		[Browsable(false), XmlIgnore]
		public string TaskName
		{
			get { return Name; }
			set { Name = value; }
		}

		/// <summary>
		/// Whether the task runs on the extended backup engine, only where the plan may use it and
		/// the task's server has it.
		/// </summary>
		public bool LiteSpeedEnabled
		{
			get { return liteSpeedEnabled && ExtendEngine; }
			set { Set(ref liteSpeedEnabled, value, "LiteSpeedEnabled"); }
		}
	}

	/// <summary>
	/// The two backup tasks: a subplan holds at most one of them.
	/// </summary>
	public abstract partial class BackupTask : CoreSQLTask
	{
	}

	/// <summary>
	/// Marks a control that edits a task type, beside the CoreBinableControl it is built on.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class MaintenanceTaskEditAttribute : Attribute
	{
		public MaintenanceTaskEditAttribute(Type taskType)
		{
			TaskType = taskType;
		}

		public Type TaskType { get; private set; }
	}

	/// <summary>
	/// A task type offered by the palette, and what is dragged from it onto a subplan.
	/// </summary>
	public class DefinedUtilizeTask
	{
		public DefinedUtilizeTask(Type coreClass)
		{
			CoreClass = coreClass;
			SmallBitmap = CorePlanTask.TypeBitmap(false);
		}

		public Type CoreClass { get; private set; }

		public Bitmap SmallBitmap { get; private set; }
	}
}
