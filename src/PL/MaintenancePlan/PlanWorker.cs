using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Quest.MaintenancePlan.Interfaces.Delegates;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Enumerations;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenancePlan
{
	/// <summary>
	/// Work done on a plan and shown in the program's progress window: Execute opens the window,
	/// which runs the work through INotifyWorker and shows how it ended.
	/// </summary>
	public abstract class PlanWorker : INotifyWorker
	{
		private readonly string caption;
		private readonly string waitMessage;
		private readonly string failMessage;

		protected PlanWorker(CoreMaintenancePlan plan, string caption, string waitMessage, string failMessage)
		{
			Plan = plan;
			this.caption = caption;
			this.waitMessage = waitMessage;
			this.failMessage = failMessage;
		}

		public event NotifyWorkCompleteHandler NotifyWorkComplete;

		protected CoreMaintenancePlan Plan { get; private set; }

		/// <summary>
		/// Runs the work in the program's progress window.
		/// </summary>
		public void Execute()
		{
			IExecuteUI ui = ReflectionUtils.CreateUI<IExecuteUI>();
			try
			{
				ui.Caption = caption;
				ui.WaitMessage = waitMessage;
				ui.ShowProgress(this);
			}
			finally
			{
				IDisposable disposable = ui as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

		/// <summary>
		/// Does the work once the caller's thread is free, so that a window shown after this call
		/// is up while it runs; an exception ends it as failed.
		/// </summary>
		void INotifyWorker.Execute()
		{
			SynchronizationContext context = SynchronizationContext.Current;
			if (context == null)
				Run();
			else
				context.Post(state => Run(), null);
		}

		private void Run()
		{
			NotifyWorkCompleteArgs args;
			try
			{
				args = new NotifyWorkCompleteArgs(WorkCompleteResult.Ok, DoWork(), null);
			}
			catch (Exception ex)
			{
				args = new NotifyWorkCompleteArgs(WorkCompleteResult.Failed, failMessage, ex);
			}
			if (NotifyWorkComplete != null)
				NotifyWorkComplete(args);
		}

		/// <summary>
		/// Does the work and returns the message shown when it succeeds.
		/// </summary>
		protected abstract string DoWork();
	}

	/// <summary>
	/// Saves a plan to its server: checks it, then writes one agent job per subplan (its enabled
	/// tasks' T-SQL as steps in the order of their links, and its schedule) and the plan itself.
	/// </summary>
	public class SavePlanWorker : PlanWorker
	{
		public SavePlanWorker(CoreMaintenancePlan plan)
			: base(plan, "Save", "Saving the plan", "The plan was not saved.")
		{
		}

		protected override string DoWork()
		{
			Save(Plan);
			return string.Format("The plan '{0}' was saved on {1}.", Plan.Name, Plan.LocalServerConnection.ServerName);
		}

		/// <summary>
		/// Replaces the plan's jobs (named "plan.subplan") and the plan on its local server.
		/// </summary>
		internal static void Save(CoreMaintenancePlan plan)
		{
			plan.CheckValidateBeforeSave();
			QueryHelper query = plan.LocalServerConnection.QueryHelper;
			string prefix = plan.Name + ".";
			foreach (JobDescription job in query.GetJobs().Where(j => j.Name.StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase)))
				query.DeleteJob(job.Name);
			foreach (CoreMaintenanceSubplan subplan in plan.SubPlanList)
			{
				Guid jobId = query.AddJob(prefix + subplan.Name, plan.Owner, subplan);
				CorePlanTask[] tasks = InRunOrder(subplan).ToArray();
				HashSet<CorePlanTask> afterFailure = AfterFailureOnly(tasks);
				CorePlanTask[] steps = tasks.Where(t => t.Enabled).ToArray();
				for (int i = 0; i < steps.Length; i++)
					AddStep(query, jobId, steps, i, afterFailure);
				query.AddJobSchedule(jobId, subplan.Schedule);
			}
			query.SavePlan(plan.Name, plan.Description, plan.Copy().SaveAs().OuterXml);
			plan.IsNew = false;
			plan.HaveOldMaintenanceTask = false;
		}

		/// <summary>
		/// Adds a task's step. A failure goes to the step of the task's first Failure or Completion
		/// link; a success goes to the next step on the same side, run after a failure or not. A
		/// statement task runs in its own subsystem (a script in its language) with its exit code
		/// and retries.
		/// </summary>
		private static void AddStep(QueryHelper query, Guid jobId, CorePlanTask[] steps, int index, HashSet<CorePlanTask> afterFailure)
		{
			CorePlanTask task = steps[index];
			CorePlanLink onFail = task.AllowedItems.Cast<CorePlanLink>().FirstOrDefault(l => l.Value != CompletionType.Pass && steps.Contains(l.ToTask));
			int failStep = onFail == null ? 0 : Array.IndexOf(steps, onFail.ToTask) + 1;
			int successStep = Array.FindIndex(steps, index + 1, t => afterFailure.Contains(t) == afterFailure.Contains(task)) + 1;
			TSQLExecuteTask statement = task as TSQLExecuteTask;
			if (statement == null)
			{
				query.AddJobStep(jobId, index + 1, task.Name, task.SqlBatchCommands, "master", successStep, failStep);
				return;
			}
			string language = statement.ScriptingType == ActiveScriptingType.Other ? statement.OtherLanguage : statement.ScriptingType.ToString();
			query.AddJobStep(jobId, index + 1, task.Name, task.SqlBatchCommands, statement.SubSystemType == SubSystemType.ActiveScripting ? language : "master",
				successStep, failStep, statement.SubSystemType.ToString(), statement.ProcessExitCode, statement.RetryAttempts, statement.RetryInterval);
		}

		/// <summary>
		/// The tasks (in run order) that run after a failure alone: those that only Failure links,
		/// or links from such tasks, lead to.
		/// </summary>
		private static HashSet<CorePlanTask> AfterFailureOnly(IEnumerable<CorePlanTask> tasks)
		{
			var afterFailure = new HashSet<CorePlanTask>();
			foreach (CorePlanTask task in tasks)
			{
				CorePlanLink[] into = task.Links.Where(l => l.ToTask == task).ToArray();
				if (into.Length > 0 && into.All(l => l.Value == CompletionType.Fail || afterFailure.Contains(l.FromTask)))
					afterFailure.Add(task);
			}
			return afterFailure;
		}

		/// <summary>
		/// The tasks, each after the tasks whose links lead to it (in list order where links
		/// run in a circle).
		/// </summary>
		private static IEnumerable<CorePlanTask> InRunOrder(CoreMaintenanceSubplan subplan)
		{
			List<CorePlanTask> left = subplan.AllowedItems.Cast<CorePlanTask>().ToList();
			while (left.Count > 0)
			{
				CorePlanTask next = left.FirstOrDefault(t => !t.Links.Any(l => l.ToTask == t && left.Contains(l.Parent))) ?? left[0];
				left.Remove(next);
				yield return next;
			}
		}
	}

	/// <summary>
	/// Turns the plan's backup tasks to the extended backup engine, where the engine on the
	/// plan's server is licensed.
	/// </summary>
	public class ConvertPlanWorker : PlanWorker
	{
		public ConvertPlanWorker(CoreMaintenancePlan plan)
			: base(plan, "Convert", "Converting the plan", "The plan was not converted.")
		{
		}

		protected override string DoWork()
		{
			CoreConnection connection = Plan.LocalServerConnection;
			if (connection == null)
				throw new MaintenancePlanException("The plan has no connection to its server.");
			EngineDescription engine = connection.ServerInfo.LiteSpeedDescription;
			if (!engine.Supported)
				throw new MaintenancePlanException(string.Format("The backup engine is not available on {0}: {1}", connection.ServerName, engine.Exception));
			foreach (BackupTask task in Plan.SubPlanList.SelectMany(s => s.AllowedItems).OfType<BackupTask>())
				task.LiteSpeedEnabled = true;
			return string.Format("The plan '{0}' now backs up with the engine.", Plan.Name);
		}
	}
}
