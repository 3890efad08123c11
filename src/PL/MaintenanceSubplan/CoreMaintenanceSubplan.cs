using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceSubplan
{
	/// <summary>
	/// When an agent job notification is sent, as the agent numbers it.
	/// </summary>
	public enum NotifyAction
	{
		OnSuccess = 1,
		OnFailure = 2,
		OnCompletion = 3,
	}

	/// <summary>
	/// One notification of a subplan's job: whether it is on and when it happens.
	/// </summary>
	public class NotifyOperation : Element
	{
		private bool enabled;
		private NotifyAction action = NotifyAction.OnFailure;

		public bool Enabled
		{
			get { return enabled; }
			set { Set(ref enabled, value, "Enabled"); }
		}

		public NotifyAction Action
		{
			get { return action; }
			set { Set(ref action, value, "Action"); }
		}

		[Browsable(false)]
		public NamedDescription[] ActionList
		{
			get
			{
				return new[]
				{
					new NamedDescription("When the job succeeds", NotifyAction.OnSuccess),
					new NamedDescription("When the job fails", NotifyAction.OnFailure),
					new NamedDescription("When the job completes", NotifyAction.OnCompletion),
				};
			}
		}
	}

	/// <summary>
	/// A notification sent to an operator.
	/// </summary>
	public class SendNotifyOperation : NotifyOperation
	{
		private string operatorName = string.Empty;

		public string Operator
		{
			get { return operatorName; }
			set { Set(ref operatorName, value ?? string.Empty, "Operator"); }
		}
	}

	/// <summary>
	/// A subplan: one agent job of the plan with its schedule, notifications and task boxes.
	/// </summary>
	[EditUI("SubplanForm")]
	public class CoreMaintenanceSubplan : ElementDescribed, ITransfer
	{
		private bool enabled = true;
		private string dateCreated = DateTime.Now.ToString();
		private string dateModified = DateTime.Now.ToString();
		private string dateLastRun = string.Empty;

		public CoreMaintenanceSubplan()
		{
			Schedule = Own(new CoreSchedule());
			NotifyEmail = Own(new SendNotifyOperation());
			NotifyPage = Own(new SendNotifyOperation());
			NotifyNetsend = Own(new SendNotifyOperation());
			WriteWindowsLog = Own(new NotifyOperation());
			AutomaticalyDelete = Own(new NotifyOperation());
		}

		#region Job
		public bool Enabled
		{
			get { return enabled; }
			set { Set(ref enabled, value, "Enabled"); }
		}

		public CoreSchedule Schedule { get; private set; }

		public string DateCreated
		{
			get { return dateCreated; }
			set { Set(ref dateCreated, value, "DateCreated"); }
		}

		public string DateModified
		{
			get { return dateModified; }
			set { Set(ref dateModified, value, "DateModified"); }
		}

		public string DateLastRun
		{
			get { return dateLastRun; }
			set { Set(ref dateLastRun, value, "DateLastRun"); }
		}

		[Description("E-mail operator")]
		public SendNotifyOperation NotifyEmail { get; private set; }

		[Description("Page operator")]
		public SendNotifyOperation NotifyPage { get; private set; }

		[Description("Net send operator")]
		public SendNotifyOperation NotifyNetsend { get; private set; }

		[Description("Write to the Windows application event log")]
		public NotifyOperation WriteWindowsLog { get; private set; }

		[Description("Automatically delete job")]
		public NotifyOperation AutomaticalyDelete { get; private set; }

		/// <summary>
		/// The operators of the plan's local server.
		/// </summary>
		[Browsable(false)]
		public NamedDescription[] OperatorList
		{
			get { return Plan == null ? new NamedDescription[0] : Plan.ServerNames(c => c.QueryHelper.GetOperators().Select(o => o.Name)); }
		}

		[Browsable(false)]
		public CoreMaintenancePlan Plan
		{
			get { return Parent as CoreMaintenancePlan; }
		}

		protected override void OnOwnedChanged()
		{
			OnPropertyChanged("Schedule");
		}
		#endregion

		#region Tasks
		/// <summary>
		/// True when the subplan's tasks are steps joined by links, so a task type may come more
		/// than once; an old-style plan holds each type once and no links.
		/// </summary>
		[Browsable(false)]
		public bool SubplanAllowesSteps
		{
			get { return Plan == null || !Plan.CreateOldStyle; }
		}

		/// <summary>
		/// Adds a new task of a type. Without steps a type may come only once, and the two backup
		/// tasks count as one type.
		/// </summary>
		public ElementNamed MakeNew(Type taskType)
		{
			if (!SubplanAllowesSteps && AllowedItems.Any(t => t.GetType() == taskType || (t is BackupTask && typeof(BackupTask).IsAssignableFrom(taskType))))
				throw new MaintenancePlanException("The subplan already holds a task of this type.");
			CorePlanTask task = (CorePlanTask)Activator.CreateInstance(taskType);
			string name = ReflectionUtils.ClassDescription(taskType);
			task.Name = name;
			for (int i = 1; AllowedItems.Cast<ElementNamed>().Any(t => t.CompareByName(task.Name) == 0); i++)
				task.Name = name + " " + i;
			task.Parent = this;
			return task;
		}
		#endregion

		#region Transfer
		public Transfer Copy()
		{
			return Transfer.From(TransferID.TransferSubplan, this);
		}

		/// <summary>
		/// Takes the transferred subplan in place of this one's content; its name only when no
		/// other subplan has it.
		/// </summary>
		public void Paste(Transfer transfer)
		{
			string name = Name;
			transfer.PasteTo(TransferID.TransferSubplan, this);
			if (Plan != null && Plan.AllowedItems.Cast<ElementNamed>().Any(s => !ReferenceEquals(s, this) && s.CompareByName(Name) == 0))
				Name = name;
			OnPropertyChanged(string.Empty);
		}

		public bool CanPaste(Transfer transfer)
		{
			return transfer.TransferID == TransferID.TransferSubplan && transfer.Skipped == 0;
		}

		public override void LoadFrom(XmlElement node, ref int skipped)
		{
			base.LoadFrom(node, ref skipped);
			foreach (CorePlanLink link in AllowedItems.SelectMany(t => t.AllowedItems).ToArray())
				link.ResolveToTask();
		}
		#endregion

		/// <summary>
		/// Checks the subplan before the plan is saved.
		/// </summary>
		internal void CheckValidate()
		{
			if (string.IsNullOrEmpty(Name.Trim()))
				throw new MaintenancePlanException("A subplan has no name.");
			foreach (CorePlanLink link in AllowedItems.SelectMany(t => t.AllowedItems))
				if (link.ToTask == null || link.ToTask.Parent != this)
					throw new MaintenancePlanException(string.Format("A link of the task '{0}' in the subplan '{1}' leads nowhere.", ((ElementNamed)link.Parent).Name, Name));
		}
	}
}
