using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Quest.MaintenancePlan.Interfaces;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// A server with the plans saved on it: lists them, opens one by name and upgrades those
	/// saved in an earlier version.
	/// </summary>
	public class MaintenanceServer : IMPServer
	{
		private readonly CoreConnection connection;

		public MaintenanceServer(string serverName)
		{
			connection = new CoreConnection { Name = serverName, ServerName = serverName };
		}

		public IEnumerable<IPlan> MaintenancePlans
		{
			get { return connection.QueryHelper.GetMaintenancePlans().Cast<IPlan>(); }
		}

		/// <summary>
		/// The plan saved under that name; one that has no connection runs on this server.
		/// </summary>
		public CoreMaintenancePlan LoadPlan(string name)
		{
			MaintenanceDescription description = connection.QueryHelper.GetMaintenancePlans().FirstOrDefault(p => p.Name == name);
			if (description == null)
				throw new MaintenancePlanException(string.Format("The server {0} has no plan named '{1}'.", connection.ServerName, name));
			XmlDocument document = XmlHelper.CreateXmlDocument();
			document.LoadXml(connection.QueryHelper.LoadPlan(name));
			Transfer transfer = new Transfer(TransferID.TransferPlan);
			transfer.LoadFrom(document);
			CoreMaintenancePlan plan = new CoreMaintenancePlan();
			plan.Paste(transfer);
			if (plan.LocalServerConnection == null)
				new CoreConnection { Name = connection.Name, ServerName = connection.ServerName }.Parent = plan;
			plan.IsNew = false;
			plan.HaveOldMaintenanceTask = description.Version < QueryHelper.PlanVersion;
			return plan;
		}

		public bool UpgradePlanToLastVersion(IPlan plan)
		{
			if (((MaintenanceDescription)plan).Version >= QueryHelper.PlanVersion)
				return false;
			SavePlanWorker.Save(LoadPlan(plan.Name));
			return true;
		}
	}
}
