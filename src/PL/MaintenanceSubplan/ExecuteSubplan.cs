using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceSubplan
{
	/// <summary>
	/// Runs another subplan of the plan: starts its agent job (named plan.subplan) and, unless
	/// it runs in the background, waits until the job has finished.
	/// </summary>
	[Description("Execute Subplan Task")]
	[EditUI("SelectExecuteSubplan")]
	public class ExecuteSubplan : CoreSQLTask
	{
		private string agentJobId = string.Empty;
		private bool executeInBackground;

		/// <summary>
		/// The name of the subplan run; empty for none.
		/// </summary>
		public string AgentJobId
		{
			get { return agentJobId; }
			set { Set(ref agentJobId, value ?? string.Empty, "AgentJobId"); }
		}

		public bool ExecuteInBackground
		{
			get { return executeInBackground; }
			set { Set(ref executeInBackground, value, "ExecuteInBackground"); }
		}

		/// <summary>
		/// The plan's other subplans, the one run checked.
		/// </summary>
		[Browsable(false)]
		public List<JobDescription> JobList
		{
			get
			{
				IEnumerable<CoreMaintenanceSubplan> subplans = Plan == null ? new CoreMaintenanceSubplan[0] : Plan.AllowedItems.OfType<CoreMaintenanceSubplan>();
				return subplans.Where(s => !ReferenceEquals(s, Subplan))
					.Select(s => new JobDescription(s.Name, s.Description) { Checked = s.Name == agentJobId }).ToList();
			}
		}

		public override bool TaskAllowesConnection
		{
			get { return false; }
		}

		public override string SqlBatchCommands
		{
			get
			{
				if (agentJobId.Length == 0)
					return string.Empty;
				string job = Literal((Plan == null ? string.Empty : Plan.Name) + "." + agentJobId);
				var sql = new StringBuilder();
				sql.Append("DECLARE @job_id uniqueidentifier\r\n")
					.Append("SELECT @job_id = job_id FROM msdb.dbo.sysjobs WHERE name = ").Append(job).Append("\r\n")
					.Append("EXECUTE msdb.dbo.sp_start_job @job_id = @job_id\r\n");
				if (!executeInBackground)
				{
					sql.Append("WAITFOR DELAY '00:00:05'\r\n")
						.Append("WHILE EXISTS (SELECT * FROM msdb.dbo.sysjobactivity WHERE job_id = @job_id AND start_execution_date IS NOT NULL AND stop_execution_date IS NULL)\r\n")
						.Append("    WAITFOR DELAY '00:00:05'\r\n");
				}
				return sql.ToString();
			}
		}

		public override string[] Description
		{
			get { return DescriptionWith(base.Description, "Subplan: " + (agentJobId.Length == 0 ? "(none)" : agentJobId), executeInBackground ? "In the background" : null); }
		}
	}
}
