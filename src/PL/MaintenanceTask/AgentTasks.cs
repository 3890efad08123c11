using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// Starts an agent job of the task's server.
	/// </summary>
	[Description("Execute Agent Job Task")]
	public class ExecuteAgentJobTask : CoreSQLTask
	{
		private string agentJobId = string.Empty;

		/// <summary>
		/// The name of the job started; empty for none.
		/// </summary>
		public string AgentJobId
		{
			get { return agentJobId; }
			set { Set(ref agentJobId, value ?? string.Empty, "AgentJobId"); }
		}

		/// <summary>
		/// The server's jobs, the one started checked.
		/// </summary>
		[Browsable(false)]
		public List<JobDescription> JobList
		{
			get
			{
				List<JobDescription> jobs = TaskConnection == null ? new List<JobDescription>() : TaskConnection.QueryHelper.GetJobs();
				foreach (JobDescription job in jobs)
					job.Checked = job.Name == agentJobId;
				return jobs;
			}
		}

		public override string SqlBatchCommands
		{
			get { return agentJobId.Length == 0 ? string.Empty : "EXECUTE msdb.dbo.sp_start_job @job_name = " + Literal(agentJobId) + "\r\n"; }
		}

		public override string[] Description
		{
			get { return DescriptionWith(base.Description, "Job: " + (agentJobId.Length == 0 ? "(none)" : agentJobId)); }
		}
	}

	/// <summary>
	/// Sends a message to operators of the task's server through a mail profile.
	/// </summary>
	[Description("Notify Operator Task")]
	public class NotifyOperatorTask : ExtendedLiteSpeedTask
	{
		private string message = string.Empty;
		private string subject = string.Empty;
		private string profile = string.Empty;
		private ArrayList operatorNotify = new ArrayList();

		public string Message
		{
			get { return message; }
			set { Set(ref message, value ?? string.Empty, "Message"); }
		}

		public string Subject
		{
			get { return subject; }
			set { Set(ref subject, value ?? string.Empty, "Subject"); }
		}

		public bool SubjectEnabled
		{
			get { return true; }
		}

		/// <summary>
		/// The mail profile; empty for the server's default.
		/// </summary>
		public string Profile
		{
			get { return profile; }
			set { Set(ref profile, value ?? string.Empty, "Profile"); }
		}

		/// <summary>
		/// Operators are notified through a mail profile from server version 10.
		/// </summary>
		public bool ProfileEnabled
		{
			get { return TaskConnection == null || TaskConnection.ServerMajorVersion >= 10; }
		}

		[Browsable(false)]
		public NamedDescription[] ProfileList
		{
			get { return TaskConnection == null ? new NamedDescription[0] : TaskConnection.QueryHelper.GetMailProfiles().Select(p => new NamedDescription(p, p)).ToArray(); }
		}

		/// <summary>
		/// The names of the operators notified.
		/// </summary>
		[Browsable(false)]
		public ArrayList OperatorNotify
		{
			get { return operatorNotify; }
			set
			{
				operatorNotify = value ?? new ArrayList();
				OnPropertyChanged("OperatorNotify");
			}
		}

		[Browsable(false)]
		public List<OperatorDescription> OperatorList
		{
			get { return TaskConnection == null ? new List<OperatorDescription>() : TaskConnection.QueryHelper.GetOperators(); }
		}

		/// <summary>
		/// One sp_notify_operator for each operator; the texts typed go in as the call's literals.
		/// </summary>
		public override string SqlBatchCommands
		{
			get
			{
				var sql = new StringBuilder();
				foreach (string name in operatorNotify)
				{
					sql.Append("EXECUTE msdb.dbo.sp_notify_operator ");
					if (profile.Length > 0 && ProfileEnabled)
						sql.Append("@profile_name = ").Append(Literal(profile)).Append(", ");
					sql.Append("@name = ").Append(Literal(name)).Append(", @subject = ").Append(Literal(subject))
						.Append(", @body = ").Append(Literal(message)).Append("\r\n");
				}
				return sql.ToString();
			}
		}

		public override string[] Description
		{
			get { return DescriptionWith(base.Description, "Operators: " + (operatorNotify.Count == 0 ? "(none)" : string.Join(", ", operatorNotify.ToArray())), "Subject: " + subject); }
		}
	}
}
