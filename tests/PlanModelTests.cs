/*
 * Checks the plan model without any window: subplan and task rules, validation before save,
 * schedule descriptions, XML copy and paste, and how links follow their tasks. NewPlan gives each
 * test a plan with one local connection and one subplan, and tasks and links are then added
 * through MakeNew on their parent. Copies go through Copy or SaveAs into a Transfer, and Paste
 * applies that Transfer to a plan or subplan of the matching kind.
 */
using System;
using System.Linq;
using System.Xml;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	public class PlanModelTests
	{
		/// <summary>
		/// Setting Parent attaches the connection to the plan, and the copy test shows it is named
		/// Connection_1. MakeNew on the plan then adds the first subplan, which is returned through
		/// the out parameter.
		/// </summary>
		private static CoreMaintenancePlan NewPlan(out CoreMaintenanceSubplan subplan)
		{
			CoreMaintenancePlan plan = new CoreMaintenancePlan();
			CoreConnection connection = plan.MakeNewConnection();
			connection.ServerName = "(local)";
			connection.Parent = plan;
			subplan = (CoreMaintenanceSubplan)plan.MakeNew();
			return plan;
		}

		[Fact]
		public void OldStylePlanHoldsEachTaskTypeOnceAndTheBackupPairAsOne()
		{
			CoreMaintenanceSubplan subplan;
			CoreMaintenancePlan plan = NewPlan(out subplan);
			plan.CreateOldStyle = true;
			subplan.MakeNew(typeof(LiteSpeedBackupTask));
			subplan.MakeNew(typeof(CheckIntegrityTask));
			// A second task of a type already present throws, and so does SmartDiff after
			// LiteSpeed, since the backup pair counts as one type. Neither refused call adds an
			// item.
			Assert.Throws<MaintenancePlanException>(() => subplan.MakeNew(typeof(CheckIntegrityTask)));
			Assert.Throws<MaintenancePlanException>(() => subplan.MakeNew(typeof(SmartDiffTask)));
			Assert.Equal(2, subplan.AllowedItems.Count);

			// Without old style the subplan allows steps, and a second CheckIntegrityTask is
			// accepted under a name that differs from the first one's.
			plan.CreateOldStyle = false;
			Assert.True(subplan.SubplanAllowesSteps);
			ElementNamed second = subplan.MakeNew(typeof(CheckIntegrityTask));
			Assert.NotEqual(0, second.CompareByName(subplan.AllowedItems[1].ToString()));
		}

		[Fact]
		public void SubplanNamesAreUnique()
		{
			CoreMaintenanceSubplan subplan;
			CoreMaintenancePlan plan = NewPlan(out subplan);
			CoreMaintenanceSubplan other = (CoreMaintenanceSubplan)plan.MakeNew();
			Assert.NotEqual(0, other.CompareByName(subplan.Name));

			// An upper-cased copy of an existing name still clashes, so names compare without
			// regard to case. The refused Parent leaves the plan with two subplans.
			CoreMaintenanceSubplan clash = new CoreMaintenanceSubplan { Name = subplan.Name.ToUpper() };
			Assert.Throws<MaintenancePlanException>(() => clash.Parent = plan);
			Assert.Equal(2, plan.SubPlanList.Count);

			// Renaming into a clash does not throw at once, but validation before save catches it.
			other.Name = subplan.Name;
			Assert.Throws<MaintenancePlanException>(() => plan.CheckValidateBeforeSave());
		}

		[Fact]
		public void ValidationBeforeSaveRefusesBrokenPlans()
		{
			CoreMaintenanceSubplan subplan;
			CoreMaintenancePlan plan = NewPlan(out subplan);
			plan.CheckValidateBeforeSave();

			// A name made only of white space fails validation.
			plan.Name = " ";
			Assert.Throws<MaintenancePlanException>(() => plan.CheckValidateBeforeSave());
			plan.Name = "Nightly";

			CorePlanTask task = (CorePlanTask)subplan.MakeNew(typeof(ShrinkTask));
			// A link with no target makes the plan invalid, and pointing a link back at its own
			// task throws. Deleting the link makes the plan valid again.
			CorePlanLink link = (CorePlanLink)task.MakeNew();
			Assert.Throws<MaintenancePlanException>(() => plan.CheckValidateBeforeSave());
			Assert.Throws<MaintenancePlanException>(() => link.ToTask = task);
			link.Delete();
			plan.CheckValidateBeforeSave();

			new CoreMaintenancePlan { Name = "Empty" }.MakeNew();
			// A plan with no subplan and no connection fails validation.
			Assert.Throws<MaintenancePlanException>(() => new CoreMaintenancePlan().CheckValidateBeforeSave());
		}

		[Fact]
		public void ScheduleDescriptionFollowsItsType()
		{
			CoreSchedule schedule = new CoreSchedule();
			string changed = null;
			// Keeps only the last property name raised, which after the weekly day change is
			// Description.
			schedule.PropertyChanged += (s, e) => changed = e.PropertyName;

			schedule.ScheduleTypeValue = ScheduleType.AutoStart;
			Assert.Contains("automatically", schedule.Description);
			schedule.ScheduleTypeValue = ScheduleType.OnIdle;
			Assert.Contains("idle", schedule.Description);
			schedule.ScheduleTypeValue = ScheduleType.OneTime;
			schedule.OneTime.ActiveStartDate = new DateTime(2027, 3, 4);
			// The date appears in the current culture's short date format.
			Assert.Contains(new DateTime(2027, 3, 4).ToString("d"), schedule.Description);

			schedule.ScheduleTypeValue = ScheduleType.Recurring;
			schedule.ScheduleSubTypeValue = ScheduleSubType.Weekly;
			schedule.Weekly.DaysOfWeekSelector.Sunday = false;
			schedule.Weekly.DaysOfWeekSelector.Friday = true;
			Assert.Equal("Description", changed);
			// Day names come from the current culture, so the check holds in whatever language the
			// machine uses.
			Assert.Contains(DayName(DayOfWeek.Friday), schedule.Description);
			Assert.DoesNotContain(DayName(DayOfWeek.Sunday), schedule.Description);
			Assert.Equal(32, schedule.Weekly.DaysOfWeekSelector.Mask);

			schedule.ScheduleSubTypeValue = ScheduleSubType.Monthly;
			// A day of 40 shows as day 31 in the description.
			schedule.Monthly.Day = 40;
			Assert.Contains("day 31 of", schedule.Description);
			schedule.Monthly.OfDay = false;
			schedule.Monthly.DaysOfMonth = RelativeDay.Weekday;
			// With relative days selected, the description reads First Weekday although no ordinal
			// is set here.
			Assert.Contains("First Weekday", schedule.Description);

			schedule.ScheduleSubTypeValue = ScheduleSubType.Daily;
			schedule.DailyFrequency.OnceAt = false;
			schedule.DailyFrequency.FreqSubDayTypes = FreqSubDayType.Minutes;
			schedule.DailyFrequency.RecursEvery = 15;
			// The day interval is left at its default and shows as every 1 day(s).
			Assert.Contains("every 1 day(s) every 15 minutes", schedule.Description);
		}

		private static string DayName(DayOfWeek day)
		{
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day);
		}

		[Fact]
		public void PlanSurvivesItsXmlForm()
		{
			CoreMaintenanceSubplan subplan;
			CoreMaintenancePlan plan = NewPlan(out subplan);
			plan.Description = "weekly checks";
			subplan.Schedule.ScheduleTypeValue = ScheduleType.OneTime;
			subplan.NotifyEmail.Operator = "dba";
			CorePlanTask backup = (CorePlanTask)subplan.MakeNew(typeof(LiteSpeedBackupTask));
			CorePlanTask check = (CorePlanTask)subplan.MakeNew(typeof(CheckIntegrityTask));
			check.Position = new System.Drawing.Rectangle(300, 10, 170, 125);
			check.Disabled = true;
			CorePlanLink link = (CorePlanLink)backup.MakeNew();
			link.ToTask = check;
			link.Value = Quest.MaintenancePlan.Interfaces.Enumerations.CompletionType.Fail;
			plan.ReportOptions.TextFile.FileName = @"C:\reports";

			Transfer transfer = new Transfer(TransferID.TransferPlan);
			// Copy then SaveAs gives the plan as XML, and loading that XML into a Transfer and
			// pasting it into an empty plan rebuilds the plan.
			transfer.LoadFrom(plan.Copy().SaveAs());
			CoreMaintenancePlan copy = new CoreMaintenancePlan();
			string signal = null;
			copy.PropertyChanged += (s, e) => signal = e.PropertyName;
			copy.Paste(transfer);

			// Paste raises RefreshPlan as its last property change.
			Assert.Equal("RefreshPlan", signal);
			Assert.True(copy.CanPaste(transfer));
			Assert.Equal("weekly checks", copy.Description);
			Assert.Equal("Connection_1", copy.LocalServerConnectionName);
			Assert.Equal("(local)", copy.LocalServerConnection.ServerName);
			Assert.Equal(@"C:\reports", copy.ReportOptions.TextFile.FileName);
			CoreMaintenanceSubplan sub = copy.SubPlanList.Single();
			Assert.Equal(ScheduleType.OneTime, sub.Schedule.ScheduleTypeValue);
			Assert.Equal("dba", sub.NotifyEmail.Operator);
			// Tasks keep their order and position. A task set to disabled reads back as not
			// enabled.
			CorePlanTask[] tasks = sub.AllowedItems.Cast<CorePlanTask>().ToArray();
			Assert.IsType<LiteSpeedBackupTask>(tasks[0]);
			Assert.Equal(check.Position, tasks[1].Position);
			Assert.False(tasks[1].Enabled);
			CorePlanLink copied = (CorePlanLink)tasks[0].AllowedItems.Single();
			// The copied link points at the copied task, not the original one, so links are
			// resolved within the pasted subplan.
			Assert.Same(tasks[1], copied.ToTask);
			Assert.Equal(link.Value, copied.Value);

			// A subplan transfer refuses the XML of a plan transfer.
			Assert.Throws<MaintenancePlanException>(() => new Transfer(TransferID.TransferSubplan).LoadFrom(transfer.SaveAs()));

			CoreMaintenanceSubplan target = (CoreMaintenanceSubplan)plan.MakeNew();
			string targetName = target.Name;
			Transfer subplanTransfer = subplan.Copy();
			target.Paste(subplanTransfer);
			Assert.True(target.CanPaste(subplanTransfer));
			// A pasted subplan keeps the target's own name but takes the copied notification,
			// tasks and links. A plan refuses a subplan transfer.
			Assert.Equal(targetName, target.Name);
			Assert.Equal("dba", target.NotifyEmail.Operator);
			Assert.Same(target.AllowedItems[1], ((CorePlanLink)target.AllowedItems[0].AllowedItems.Single()).ToTask);
			Assert.Throws<MaintenancePlanException>(() => plan.Paste(subplanTransfer));
		}

		/// <summary>
		/// A plan saved with the engine's flags set loads with them off while the server refuses
		/// the engine: the backup's T-SQL stays native and the reporting offers no engine choice.
		/// </summary>
		[Fact]
		public void EngineFlagsOfALoadedPlanStayOffWhileTheEngineIsRefused()
		{
			CoreMaintenanceSubplan subplan;
			CoreMaintenancePlan plan = NewPlan(out subplan);
			LiteSpeedBackupTask backup = (LiteSpeedBackupTask)subplan.MakeNew(typeof(LiteSpeedBackupTask));
			backup.DatabasesSelectedList.DatabaseSelectionType = DatabaseSelectionType.System;
			backup.DestinationAutoFolderPath = @"C:\Backup";
			backup.RemoveOlderThan = true;
			// The backup's T-SQL is captured before the flags change, as the value expected after
			// loading.
			string sql = backup.SqlBatchCommands;
			XmlDocument saved = plan.Copy().SaveAs();
			// The engine flags are switched on in the saved XML itself, on the root element and on
			// every element that carries LiteSpeedEnabled.
			saved.DocumentElement.SetAttribute("ExtendEngine", "True");
			foreach (XmlElement element in saved.SelectNodes("//*[@LiteSpeedEnabled]"))
				element.SetAttribute("LiteSpeedEnabled", "True");
			Transfer transfer = new Transfer(TransferID.TransferPlan);
			transfer.LoadFrom(saved);
			CoreMaintenancePlan loaded = new CoreMaintenancePlan();
			loaded.Paste(transfer);

			// The plan-level flag survives, yet the backup SQL and the reporting options load with
			// the engine off.
			Assert.True(loaded.ExtendEngine);
			Assert.Equal(sql, ((CorePlanTask)loaded.SubPlanList.Single().AllowedItems.Single()).SqlBatchCommands);
			Assert.False(loaded.ReportOptions.ExtendEngine);
			Assert.False(loaded.ReportOptions.IsLoggingEngineEnabled);
		}

		[Fact]
		public void LinkLaysItselfOutBetweenItsTasks()
		{
			CoreMaintenanceSubplan subplan;
			NewPlan(out subplan);
			CorePlanTask a = (CorePlanTask)subplan.MakeNew(typeof(ReindexTask));
			CorePlanTask b = (CorePlanTask)subplan.MakeNew(typeof(ShrinkTask));
			a.Position = new System.Drawing.Rectangle(10, 10, 170, 125);
			b.Position = new System.Drawing.Rectangle(300, 10, 170, 125);
			CorePlanLink link = (CorePlanLink)a.MakeNew();
			link.ToTask = b;
			Assert.Equal(Quest.MaintenancePlan.Interfaces.Enumerations.LinkOrientation.VERTICAL, link.Orientation);
			// Side by side, the link spans from a's right edge at 10+170=180 to b's left edge at
			// 300, giving x 180, width 120 and height 16.
			Assert.Equal(new System.Drawing.Rectangle(180, 68, 120, 16), link.Position);
			Assert.False(link.ToLeft);

			string changed = null;
			// The ?? operator keeps the first property name raised after the move, not the last.
			link.PropertyChanged += (s, e) => changed = changed ?? e.PropertyName;
			b.Location = new System.Drawing.Point(10, 300);
			Assert.Equal("Location", changed);
			Assert.Equal(Quest.MaintenancePlan.Interfaces.Enumerations.LinkOrientation.HORIZONTAL, link.Orientation);
			// Once b sits below a, the link runs from a's bottom edge at 10+125=135 down to b's
			// top edge at 300, giving height 165 and width 16.
			Assert.Equal(new System.Drawing.Rectangle(91, 135, 16, 165), link.Position);
			// A second link between the same two tasks throws.
			Assert.Throws<MaintenancePlanException>(() => ((CorePlanLink)a.MakeNew()).ToTask = b);
		}

		[Fact]
		public void DeletingATaskDeletesItsLinks()
		{
			CoreMaintenanceSubplan subplan;
			NewPlan(out subplan);
			CorePlanTask a = (CorePlanTask)subplan.MakeNew(typeof(ReindexTask));
			CorePlanTask b = (CorePlanTask)subplan.MakeNew(typeof(UpdateStatisticsTask));
			CorePlanTask c = (CorePlanTask)subplan.MakeNew(typeof(NotifyOperatorTask));
			CorePlanLink ab = (CorePlanLink)a.MakeNew();
			ab.ToTask = b;
			CorePlanLink bc = (CorePlanLink)b.MakeNew();
			bc.ToTask = c;
			bool deleted = false;
			ab.OnDelete += (s, e) => deleted = true;

			// Deleting b also deletes both of its links: the incoming link raises OnDelete and
			// leaves a, and the outgoing link loses its parent.
			b.Delete();

			Assert.True(deleted);
			Assert.Empty(a.AllowedItems);
			Assert.Null(bc.Parent);
			// The remaining tasks keep their order.
			Assert.Equal(new Element[] { a, c }, subplan.AllowedItems);
		}
	}
}
