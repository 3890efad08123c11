using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenancePlan
{
	/// <summary>
	/// A maintenance plan: its subplans, the connections its tasks run on, its owner and its
	/// report options. A "RefreshPlan" change tells the designer to show the plan anew.
	/// </summary>
	[EditUI("PlanDescriptionEditUI")]
	public class CoreMaintenancePlan : ElementDescribed, ITransfer, IPlanEdit2005
	{
		public const string RefreshPlan = "RefreshPlan";

		private string owner = string.Empty;
		private bool createOldStyle;
		private bool extendEngine;

		public CoreMaintenancePlan()
		{
			Name = "MaintenancePlan";
			ConnectionList = Own(new ConnectionList());
			ReportOptions = Own(new ReportOptions());
			IsNew = true;
		}

		#region Properties
		public string Owner
		{
			get { return owner; }
			set { Set(ref owner, value ?? string.Empty, "Owner"); }
		}

		/// <summary>
		/// The logins of the local server, who may own the plan.
		/// </summary>
		[Browsable(false)]
		public NamedDescription[] OwnerList
		{
			get { return ServerNames(c => c.QueryHelper.GetLogins()); }
		}

		/// <summary>
		/// True for a plan in the old style: each task type once per subplan and no links.
		/// </summary>
		public bool CreateOldStyle
		{
			get { return createOldStyle; }
			set { Set(ref createOldStyle, value, "CreateOldStyle"); }
		}

		/// <summary>
		/// True when the plan may use the extended backup engine.
		/// </summary>
		public bool ExtendEngine
		{
			get { return extendEngine; }
			set { Set(ref extendEngine, value, "ExtendEngine"); }
		}

		/// <summary>
		/// True when the plan may use the extended backup engine and the connection's server has it.
		/// </summary>
		internal bool EngineOn(CoreConnection connection)
		{
			return extendEngine && connection != null && connection.Engine > new Version(0, 0);
		}

		/// <summary>
		/// True until the plan was saved to or read from the server.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsNew { get; set; }

		/// <summary>
		/// True when the plan was read from the server in an older form.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool HaveOldMaintenanceTask { get; set; }

		[Browsable(false)]
		public ReportOptions ReportOptions { get; private set; }
		#endregion

		#region Subplans
		[Browsable(false)]
		public List<CoreMaintenanceSubplan> SubPlanList
		{
			get { return AllowedItems.Cast<CoreMaintenanceSubplan>().ToList(); }
		}

		[Browsable(false)]
		public bool AllowedDeleteSubplan
		{
			get { return AllowedItems.Count > 1; }
		}

		/// <summary>
		/// Adds a new subplan with a name no other subplan has.
		/// </summary>
		public ElementNamed MakeNew()
		{
			CoreMaintenanceSubplan subplan = new CoreMaintenanceSubplan();
			int i = AllowedItems.Count + 1;
			while (AllowedItems.Cast<ElementNamed>().Any(s => s.CompareByName("Subplan_" + i) == 0))
				i++;
			subplan.Name = "Subplan_" + i;
			subplan.Schedule.Name = subplan.Name;
			subplan.Parent = this;
			return subplan;
		}

		/// <summary>
		/// Subplans go to the plan's list, connections to the connection list; a subplan whose
		/// name another has is refused.
		/// </summary>
		protected internal override void Attach(Element child)
		{
			if (child is CoreConnection)
			{
				ConnectionList.Attach(child);
				return;
			}
			ElementNamed subplan = (CoreMaintenanceSubplan)child;
			if (AllowedItems.Cast<ElementNamed>().Any(s => s.CompareByName(subplan.Name) == 0))
				throw DuplicateName(subplan.Name);
			base.Attach(child);
		}

		protected internal override void Detach(Element child)
		{
			if (child is CoreConnection)
				ConnectionList.Detach(child);
			else
				base.Detach(child);
		}

		/// <summary>
		/// The task types the palette offers, by name.
		/// </summary>
		[Browsable(false)]
		public DefinedUtilizeTask[] UtilizeTasks
		{
			get
			{
				return typeof(CorePlanTask).Assembly.GetTypes()
					.Where(t => t.IsSubclassOf(typeof(CorePlanTask)) && !t.IsAbstract)
					.OrderBy(t => ReflectionUtils.ClassDescription(t))
					.Select(t => new DefinedUtilizeTask(t)).ToArray();
			}
		}
		#endregion

		#region Connections
		[Browsable(false)]
		public ConnectionList ConnectionList { get; private set; }

		/// <summary>
		/// A new connection, not yet in the plan: setting its Parent to the plan adds it.
		/// </summary>
		public CoreConnection MakeNewConnection()
		{
			int i = ConnectionList.Count + 1;
			while (ConnectionList["Connection_" + i] != null)
				i++;
			return new CoreConnection { Name = "Connection_" + i };
		}

		public CoreConnection GetConnection(string name)
		{
			return ConnectionList[name];
		}

		[Browsable(false)]
		public CoreConnection LocalServerConnection
		{
			get { return ConnectionList.FirstOrDefault(); }
		}

		[Browsable(false)]
		public string LocalServerConnectionName
		{
			get { return LocalServerConnection == null ? string.Empty : LocalServerConnection.Name; }
		}

		/// <summary>
		/// Names read from the local server, empty when there is none.
		/// </summary>
		internal NamedDescription[] ServerNames(Func<CoreConnection, IEnumerable<string>> read)
		{
			CoreConnection connection = LocalServerConnection;
			if (connection == null)
				return new NamedDescription[0];
			return read(connection).Select(n => new NamedDescription(n, n)).ToArray();
		}
		#endregion

		#region Validation and transfer
		/// <summary>
		/// Checks the plan before it is saved; the first broken rule is thrown.
		/// </summary>
		public void CheckValidateBeforeSave()
		{
			if (string.IsNullOrEmpty(Name.Trim()))
				throw new MaintenancePlanException("The plan has no name.");
			if (AllowedItems.Count == 0)
				throw new MaintenancePlanException("The plan has no subplan.");
			if (LocalServerConnection == null)
				throw new MaintenancePlanException("The plan has no connection to its server.");
			List<CoreMaintenanceSubplan> subplans = SubPlanList;
			foreach (CoreMaintenanceSubplan subplan in subplans)
			{
				subplan.CheckValidate();
				if (subplans.Count(s => s.CompareByName(subplan.Name) == 0) > 1)
					throw DuplicateName(subplan.Name);
			}
		}

		private static MaintenancePlanException DuplicateName(string name)
		{
			return new MaintenancePlanException(string.Format("The plan already has a subplan named '{0}'.", name));
		}

		public Transfer Copy()
		{
			return Transfer.From(TransferID.TransferPlan, this);
		}

		/// <summary>
		/// Takes the transferred plan in place of this one's content, then asks to be shown anew.
		/// </summary>
		public void Paste(Transfer transfer)
		{
			transfer.PasteTo(TransferID.TransferPlan, this);
			OnPropertyChanged(RefreshPlan);
		}

		public bool CanPaste(Transfer transfer)
		{
			return transfer.TransferID == TransferID.TransferPlan && transfer.Skipped == 0;
		}
		#endregion
	}
}
