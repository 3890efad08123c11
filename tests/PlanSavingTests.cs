/*
 * Builds maintenance plans in memory, saves, converts or upgrades them through workers, and checks
 * the outcome both through the model and by reading msdb's job, step, schedule and operator tables
 * directly. NewPlan gives each test a fresh plan whose connection points at the server named in
 * the app settings. Run drives a worker until its completion event arrives, pumping the WinForms
 * message loop meanwhile. Query, Steps and Schedule read rows back by job name, where a subplan's
 * job is named after the plan, a dot and the subplan's name. The upgrade test relies on plans
 * already on that server, and the conversion test on its engine licence being refused.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quest.MaintenancePlan.Interfaces.Delegates;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	/// <summary>
	/// Saving plans to the server stand-in, converting them and upgrading old ones.
	/// </summary>
	public class PlanSavingTests
	{
		/// <summary>
		/// Callers read SubPlanList[0] straight after this, so a plan returned here already holds a
		/// first subplan.
		/// </summary>
		private static CoreMaintenancePlan NewPlan(string name)
		{
			CoreMaintenancePlan plan = new CoreMaintenancePlan { Name = name };
			CoreConnection connection = plan.MakeNewConnection();
			connection.ServerName = ConfigurationManager.AppSettings["ServerName"];
			// Assigning Parent is what attaches the connection to the plan; the connections test
			// shows that this assignment throws when the name is already taken.
			connection.Parent = plan;
			plan.MakeNew();
			return plan;
		}

		/// <summary>
		/// Runs a worker as the progress window does and returns how it ended.
		/// </summary>
		private static NotifyWorkCompleteArgs Run(INotifyWorker worker)
		{
			// Stays null until the completion handler runs, which is how the loop below knows the
			// worker has finished.
			NotifyWorkCompleteArgs result = null;
			worker.NotifyWorkComplete += state => result = (NotifyWorkCompleteArgs)state;
			worker.Execute();
			// Waits at most 500 rounds of 10 ms, about five seconds of sleep; a worker still
			// running then yields null, and a caller reading Result would throw.
			for (int i = 0; result == null && i < 500; i++)
			{
				// Pumps queued window messages on this thread, so a completion the worker posts
				// back to it can arrive while the test waits.
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return result;
		}

		private static List<object[]> Query(string sql, string name)
		{
			var rows = new List<object[]>();
			using (DbConnection db = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DbProvider"]).CreateConnection())
			{
				db.ConnectionString = "Data Source=" + ConfigurationManager.AppSettings["ServerName"] + ";Initial Catalog=msdb";
				db.Open();
				DbCommand command = db.CreateCommand();
				command.CommandText = sql;
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@name";
				parameter.Value = name;
				command.Parameters.Add(parameter);
				using (DbDataReader reader = command.ExecuteReader())
					while (reader.Read())
						rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
			}
			return rows;
		}

		private static List<object[]> Steps(string job)
		{
			// Ordered by step_id, so rows follow the job's run order; each row holds name, success
			// action, retry attempts and retry interval.
			return Query("SELECT s.step_name, s.on_success_action, s.retry_attempts, s.retry_interval FROM msdb.dbo.sysjobsteps AS s JOIN msdb.dbo.sysjobs AS j ON j.job_id = s.job_id WHERE j.name = @name ORDER BY s.step_id", job);
		}

		private static object[] Schedule(string job)
		{
			// Single() makes the lookup throw unless the job has exactly one schedule.
			return Query("SELECT s.freq_type, s.freq_interval, s.freq_relative_interval FROM msdb.dbo.sysschedules AS s JOIN msdb.dbo.sysjobschedules AS js " +
				"ON js.schedule_id = s.schedule_id JOIN msdb.dbo.sysjobs AS j ON j.job_id = js.job_id WHERE j.name = @name", job).Single();
		}

		[Fact]
		public void SavingWritesThePlanAndOneJobPerSubplan()
		{
			CoreMaintenancePlan plan = NewPlan("Saving test");
			plan.Owner = @"CORP\maint";
			CoreMaintenanceSubplan first = plan.SubPlanList[0];
			first.NotifyEmail.Enabled = first.WriteWindowsLog.Enabled = true;
			first.NotifyEmail.Operator = "DBA Team";
			first.NotifyEmail.Action = NotifyAction.OnCompletion;
			CorePlanTask shrink = (CorePlanTask)first.MakeNew(typeof(ShrinkTask));
			CorePlanTask check = (CorePlanTask)first.MakeNew(typeof(CheckIntegrityTask));
			((CorePlanLink)check.MakeNew()).ToTask = shrink;
			TSQLExecuteTask statement = (TSQLExecuteTask)first.MakeNew(typeof(TSQLExecuteTask));
			statement.RetryAttempts = 3;
			statement.RetryInterval = 5;
			((CorePlanLink)shrink.MakeNew()).ToTask = statement;
			((CorePlanTask)first.MakeNew(typeof(ReindexTask))).Enabled = false;
			CoreMaintenanceSubplan second = (CoreMaintenanceSubplan)plan.MakeNew();
			second.Schedule.ScheduleSubTypeValue = ScheduleSubType.Monthly;
			second.Schedule.Monthly.OfDay = false;

			// Saving twice shows that the second save, of a plan no longer new, also succeeds and
			// leaves each job with the same steps.
			for (int i = 0; i < 2; i++)
				Assert.Equal(WorkCompleteResult.Ok, Run(new SavePlanWorker(plan)).Result);

			Assert.False(plan.IsNew);
			// Steps follow the links, not creation order: check, then shrink, then T-SQL. The
			// first two go to the next step on success (3), the last quits with success (1) and
			// keeps its 3 retries at interval 5, and the disabled reindex task gets no step.
			Assert.Equal(new[] { "Check Database Integrity Task|3|0|0", "Shrink Database Task|3|0|0", "Execute T-SQL Statement Task|1|3|5" },
				Steps("Saving test." + first.Name).Select(r => string.Join("|", r)));
			// Agent notify levels: 2 writes the event log on failure, 3 mails the operator on
			// completion (OnCompletion), and 0 means no paging and no job deletion.
			Assert.Equal(new object[] { @"CORP\maint", 2, 3, "DBA Team", 0, 0 }, Query("SELECT p.name, j.notify_level_eventlog, j.notify_level_email, o.name, " +
				"j.notify_level_page, j.delete_level FROM msdb.dbo.sysjobs AS j JOIN sys.server_principals AS p ON p.sid = j.owner_sid " +
				"JOIN msdb.dbo.sysoperators AS o ON o.id = j.notify_email_operator_id WHERE j.name = @name", "Saving test." + first.Name).Single());
			Assert.Empty(Steps("Saving test." + second.Name));
			// freq_type 8 is weekly, and freq_interval 1 is the Sunday bit.
			Assert.Equal(new object[] { 8, 1, 0 }, Schedule("Saving test." + first.Name));
			// With OfDay off the monthly schedule is relative (32): freq_interval carries the
			// weekday and freq_relative_interval its occurrence, here the first Monday.
			Assert.Equal(new object[] { 32, (int)RelativeDay.Monday, (int)FreqRelativeInterval.First }, Schedule("Saving test." + second.Name));

			// Reloading through a new MaintenanceServer checks the round trip: subplans in saving
			// order, the first still holding four items, one per task added including the disabled
			// one.
			CoreMaintenancePlan read = new MaintenanceServer(ConfigurationManager.AppSettings["ServerName"]).LoadPlan("Saving test");
			Assert.Equal(new[] { first.Name, second.Name }, read.SubPlanList.Select(s => s.Name));
			Assert.Equal(4, read.SubPlanList[0].AllowedItems.Count);
			Assert.False(read.IsNew);
		}

		/// <summary>
		/// Each step goes where its task's links lead: a failure to the first Failure or Completion
		/// link's step, a success to the next step on its side (a step run after a failure alone,
		/// or not): the backup's success passes over the notify step, whose success quits.
		/// </summary>
		[Fact]
		public void SavedStepsFollowTheirLinksOutcomes()
		{
			CoreMaintenancePlan plan = NewPlan("Link outcome test");
			CoreMaintenanceSubplan first = plan.SubPlanList[0];
			CorePlanTask backup = (CorePlanTask)first.MakeNew(typeof(LiteSpeedBackupTask));
			CorePlanTask notify = (CorePlanTask)first.MakeNew(typeof(NotifyOperatorTask));
			CorePlanTask check = (CorePlanTask)first.MakeNew(typeof(CheckIntegrityTask));
			((CorePlanLink)backup.MakeNew()).ToTask = check;
			CorePlanLink onFailure = (CorePlanLink)backup.MakeNew();
			onFailure.ToTask = notify;
			onFailure.Value = CompletionType.Fail;
			CoreMaintenanceSubplan second = (CoreMaintenanceSubplan)plan.MakeNew();
			CorePlanTask shrink = (CorePlanTask)second.MakeNew(typeof(ShrinkTask));
			CorePlanLink onCompletion = (CorePlanLink)shrink.MakeNew();
			onCompletion.ToTask = (CorePlanTask)second.MakeNew(typeof(NotifyOperatorTask));
			onCompletion.Value = CompletionType.Complete;

			Assert.Equal(WorkCompleteResult.Ok, Run(new SavePlanWorker(plan)).Result);

			// Action codes: 1 quits with success, 2 quits with failure, 3 goes to the next step,
			// and 4 goes to the step id beside it.
			const string sql = "SELECT s.on_success_action, s.on_success_step_id, s.on_fail_action, s.on_fail_step_id FROM msdb.dbo.sysjobsteps AS s " +
				"JOIN msdb.dbo.sysjobs AS j ON j.job_id = s.job_id WHERE j.name = @name ORDER BY s.step_id";
			// Steps are backup, notify, check: backup fails to the next step (notify, id 2) and
			// succeeds by jumping to step 3 (check); notify and check then quit with success or
			// failure.
			Assert.Equal(new[] { "4|3|3|2", "1|0|2|0", "1|0|2|0" }, Query(sql, "Link outcome test." + first.Name).Select(r => string.Join("|", r)));
			// The Completion link sends shrink's success and failure alike to the next step, the
			// notify step, which then quits.
			Assert.Equal(new[] { "3|2|3|2", "1|0|2|0" }, Query(sql, "Link outcome test." + second.Name).Select(r => string.Join("|", r)));
		}

		/// <summary>
		/// OK on a pattern that matches no database is refused with a warning, and the dialog
		/// stays open with its patterns until a pattern matches.
		/// </summary>
		[Fact]
		public void WildcardDialogStaysOpenAfterARefusedOk()
		{
			// The timer below fires inside the dialog's modal loop, since EditWildcard does not
			// return until the dialog closes.
			CoreSQLTask task = (CoreSQLTask)NewPlan("Wildcard test").SubPlanList[0].MakeNew(typeof(ShrinkTask));
			var warnings = new List<string>();
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
				// Tag marks a fill already queued, so later ticks don't queue a second one before
				// it runs.
				if (top is UI.Dialogs.WildCardEditUI && top.Tag == null)
				{
					// Runs in the dialog's loop; the second time it comes back after the warning.
					top.Tag = warnings.Count == 0 ? "x*" : "s*";
					// BeginInvoke lets the tick return first, so the timer keeps ticking while
					// OK's warning box blocks inside PerformClick.
					top.BeginInvoke((Action)(() =>
					{
						top.Controls.Find("cbxHistory", true)[0].Text = (string)top.Tag;
						((IButtonControl)top.Controls.Find("btAdd", true)[0]).PerformClick();
						((IButtonControl)top.Controls.Find("btnOK", true)[0]).PerformClick();
						// Cleared only after OK returns, so if the refused OK left the dialog
						// open, the next tick fills it again with "s*".
						top.Tag = null;
					}));
				}
				else if (top != null && !(top is UI.Dialogs.WildCardEditUI))
				{
					// Any other visible form is taken as the refusal warning: its title is
					// recorded and it is closed, which resumes the blocked OK click.
					warnings.Add(top.Text);
					top.Close();
				}
			};
			timer.Start();
			bool ok = task.DatabasesSelectedList.EditWildcard(WildcardSelectedType.IncludeWildcard);
			timer.Dispose();
			Assert.True(ok);
			Assert.Single(warnings);
			// The refused pattern is kept beside the matching one, in the order they were added.
			Assert.Equal(new[] { "x*", "s*" }, task.DatabasesSelectedList.IncludeWildcard.Array.Cast<string>());
		}

		[Fact]
		public void ValidationFailureStopsTheSave()
		{
			// The link made by task.MakeNew() below gets no ToTask, which leaves the plan invalid.
			CoreMaintenancePlan plan = NewPlan("Broken plan");
			CorePlanTask task = (CorePlanTask)plan.SubPlanList[0].MakeNew(typeof(ShrinkTask));
			task.MakeNew();

			NotifyWorkCompleteArgs result = Run(new SavePlanWorker(plan));

			Assert.Equal(WorkCompleteResult.Failed, result.Result);
			Assert.IsType<MaintenancePlanException>(result.Exception);
			// Neither the plan nor any job named with its prefix exists afterwards, so the failure
			// happens before anything is written.
			Assert.Null(plan.LocalServerConnection.QueryHelper.LoadPlan("Broken plan"));
			Assert.DoesNotContain(plan.LocalServerConnection.QueryHelper.GetJobs(), j => j.Name.StartsWith("Broken plan."));
		}

		/// <summary>
		/// Conversion needs the backup engine licensed; the configured server refuses it, so the
		/// worker fails and the task's engine setting stays off.
		/// </summary>
		[Fact]
		public void ConversionIsRefusedWhileTheEngineLicenceIsRefused()
		{
			CoreMaintenancePlan plan = NewPlan("Convert test");
			CoreSQLTask backup = (CoreSQLTask)plan.SubPlanList[0].MakeNew(typeof(LiteSpeedBackupTask));

			NotifyWorkCompleteArgs result = Run(new ConvertPlanWorker(plan));

			Assert.Equal(WorkCompleteResult.Failed, result.Result);
			Assert.Contains("not licensed", result.Exception.Message);
			Assert.False(backup.LiteSpeedEnabled);
		}

		[Fact]
		public void PlansOfAnEarlierVersionAreUpgradedOnce()
		{
			// "Weekly checks" and "Legacy cleanup" must already be on the server: the first is
			// current enough not to be flagged MakeOld yet still holds an old task.
			MaintenanceServer server = new MaintenanceServer(ConfigurationManager.AppSettings["ServerName"]);
			MaintenanceDescription weekly = server.MaintenancePlans.Cast<MaintenanceDescription>().Single(p => p.Name == "Weekly checks");
			Assert.True(server.MaintenancePlans.Cast<MaintenanceDescription>().Single(p => p.Name == "Legacy cleanup").MakeOld);
			Assert.False(weekly.MakeOld);
			Assert.True(server.LoadPlan("Weekly checks").HaveOldMaintenanceTask);

			// Returns true when an upgrade happens; once the version equals
			// QueryHelper.PlanVersion a second call returns false.
			Assert.True(server.UpgradePlanToLastVersion(weekly));

			MaintenanceDescription upgraded = server.MaintenancePlans.Cast<MaintenanceDescription>().Single(p => p.Name == "Weekly checks");
			Assert.Equal(QueryHelper.PlanVersion, upgraded.Version);
			Assert.False(server.UpgradePlanToLastVersion(upgraded));
			Assert.False(server.LoadPlan("Weekly checks").HaveOldMaintenanceTask);
			// After the upgrade the subplan's job holds one step, the integrity check.
			Assert.Equal(new[] { "Check Database Integrity Task" }, Steps("Weekly checks.Subplan_1").Select(r => r[0]));
		}

		[Fact]
		public void ConnectionsAreAddedUnderNewNamesAndFollowTheirServer()
		{
			// The task follows its connection by name, and the connection's accessibility is
			// worked out again each time its ServerName changes.
			CoreMaintenancePlan plan = NewPlan("Connections test");
			CoreSQLTask task = (CoreSQLTask)plan.SubPlanList[0].MakeNew(typeof(ShrinkTask));
			CoreConnection added = plan.MakeNewConnection();
			added.ServerName = "NOSUCHSERVER";
			added.Parent = plan;
			task.TaskConnectionName = added.Name;
			Assert.Same(added, task.TaskConnection);
			Assert.False(added.ServerInfo.IsAccessible);

			added.ServerName = ConfigurationManager.AppSettings["ServerName"];
			Assert.True(added.ServerInfo.IsAccessible);
			CoreConnection twin = plan.MakeNewConnection();
			// MakeNewConnection picks an unused name; renaming the twin to a taken one makes
			// attaching it throw, so the list keeps only the local connection and the added one.
			Assert.NotEqual(added.Name, twin.Name);
			twin.Name = added.Name;
			Assert.Throws<MaintenancePlanException>(() => twin.Parent = plan);
			Assert.Equal(2, plan.ConnectionList.Count);

			// Deleting the connection a task names moves that task back to the plan's local
			// connection.
			added.Delete();
			Assert.Same(plan.LocalServerConnection, task.TaskConnection);
		}
	}
}
