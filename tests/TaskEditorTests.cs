/*
 * Tests drive maintenance-plan tasks, database selection lists and their editor dialogs, checking
 * the T-SQL and descriptions each task builds from its settings. Each test builds a fresh plan,
 * subplan and task through NewTask, so no state passes between tests through the task objects. The
 * server's databases, tables, jobs and operators are whatever the connection to "(local)" reports,
 * and the expected names below come from that. Editor tests open real forms and act on them from
 * the Shown event through EditAndClose, then read the task back. The backup-defaults test restores
 * saved defaults in a finally block.
 */
using System;
using System.Linq;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.UI.EditForms;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	/// <summary>
	/// xUnit does not run tests in the same collection in parallel, so the forms and the saved
	/// backup defaults are never touched by two tests at once.
	/// </summary>
	[Collection("WinForms")]
	public class TaskEditorTests
	{
		/// <summary>
		/// A task in a new plan on the local stand-in server, with the databases checked in the
		/// selection dialog's list.
		/// </summary>
		private static T NewTask<T>(params string[] databases) where T : CorePlanTask
		{
			// The plan name matters: the subplan job names checked later are built from it, as in
			// "Nightly.<subplan>".
			CoreMaintenancePlan plan = new CoreMaintenancePlan { Name = "Nightly" };
			CoreConnection connection = plan.MakeNewConnection();
			connection.ServerName = "(local)";
			// The connection's parent is set before any task is made, because the tasks read
			// server lists through their plan.
			connection.Parent = plan;
			// The plan's MakeNew yields a subplan, whose MakeNew(Type) creates the requested task
			// kind inside it.
			T task = (T)((CoreMaintenanceSubplan)plan.MakeNew()).MakeNew(typeof(T));
			if (databases.Length > 0)
			{
				// AtLeastOne makes the checked items, rather than a server-wide rule, decide which
				// databases the list yields.
				task.DatabasesSelectedList.DatabaseSelectionType = DatabaseSelectionType.AtLeastOne;
				// Only names the server reports can be checked; a name passed in that is not in
				// PermissibleDatabases is ignored silently. Items are checked in list order, not
				// argument order, so ("Sales", "Inventory") yields Inventory first.
				foreach (StateDescriptor item in task.DatabasesSelectedList.PermissibleDatabases.Where(d => databases.Contains(d.Name)))
					item.Checked = true;
			}
			// With no database names the selection is left at its default, which yields no
			// databases.
			return task;
		}

		private static string[] Names(DatabasesSelectedList list)
		{
			// Returns the names the list currently yields under all its rules, as an array so that
			// Assert.Equal compares them in order.
			return list.DatabaseNames.ToArray();
		}

		#region Each task's T-SQL follows its settings
		[Fact]
		public void IntegrityCheckRunsInEachDatabase()
		{
			var task = NewTask<CheckIntegrityTask>("Sales", "Inventory");
			// Each database gets its own USE line followed by the check, in the list's name order.
			Assert.Equal("USE [Inventory]\r\nDBCC CHECKDB WITH NO_INFOMSGS\r\nUSE [Sales]\r\nDBCC CHECKDB WITH NO_INFOMSGS\r\n", task.SqlBatchCommands);
			task.IncludeIndexes = false;
			Assert.Contains("DBCC CHECKDB(0, NOINDEX) WITH NO_INFOMSGS", task.SqlBatchCommands);
			Assert.Contains("Databases: Specific databases: Inventory, Sales", task.Description);
		}

		[Fact]
		public void RebuildUsesFillFactorAndOptionsOnEveryTable()
		{
			var task = NewTask<ReindexTask>("Sales", "Inventory");
			// With no options changed the rebuild carries no WITH clause at all.
			Assert.DoesNotContain("WITH", task.SqlBatchCommands);
			task.ChangeFreeSpacePerPage = true;
			task.ReindexPercentage = 20;
			task.AdvSortInTempdb = true;
			task.AdvKeepOnline = true;
			string sql = task.SqlBatchCommands;
			// Asking to change the free space per page turns the keep-original-amount option off.
			Assert.False(task.ReindexWithOriginalAmount);
			// Free space of 20 percent becomes FILLFACTOR = 80 (100 - 20), and every chosen option
			// appears in the same WITH list.
			Assert.Contains("USE [Sales]\r\nALTER INDEX ALL ON [dbo].[Customers] REBUILD WITH (FILLFACTOR = 80, SORT_IN_TEMPDB = ON, ONLINE = ON)\r\n", sql);
			// Tables in schemas other than dbo are rebuilt too.
			Assert.Contains("ALTER INDEX ALL ON [sales].[Regions] REBUILD", sql);
			Assert.Contains("USE [Inventory]\r\nALTER INDEX ALL ON ", sql);
		}

		[Fact]
		public void ReorganizeCompactsLargeObjectsOnlyWhenAsked()
		{
			var task = NewTask<DefragmentIndexTask>("Sales", "Inventory");
			// LOB compaction is on by default and is written out explicitly either way.
			Assert.Contains("ALTER INDEX ALL ON [dbo].[Orders] REORGANIZE WITH (LOB_COMPACTION = ON)", task.SqlBatchCommands);
			task.CompactLargeObjects = false;
			Assert.Contains("[dbo].[Orders] REORGANIZE WITH (LOB_COMPACTION = OFF)", task.SqlBatchCommands);
			Assert.Contains("USE [Inventory]", task.SqlBatchCommands);
		}

		[Fact]
		public void StatisticsUseTheScanAndTargetChosen()
		{
			var task = NewTask<UpdateStatisticsTask>("Sales", "Inventory");
			Assert.Contains("UPDATE STATISTICS [dbo].[Orders] WITH FULLSCAN, ALL", task.SqlBatchCommands);
			task.IsSampleBy = true;
			task.UpdateSampleValue = 30;
			task.UpdateType = UpdateTargetType.Columns;
			Assert.Contains("UPDATE STATISTICS [dbo].[Orders] WITH SAMPLE 30 PERCENT, COLUMNS", task.SqlBatchCommands);
			task.UpdateScanType = UpdateScanType.Rows;
			task.UpdateType = UpdateTargetType.Index;
			// In Rows mode the sample value is used as a row count unchanged.
			Assert.Contains("WITH SAMPLE 30 ROWS, INDEX", task.SqlBatchCommands);
			task.UpdateSampleValue = 5000;
			task.UpdateScanType = UpdateScanType.Percent;
			// In Percent mode a value above 100 is capped: 5000 becomes SAMPLE 100 PERCENT.
			Assert.Contains("WITH SAMPLE 100 PERCENT, INDEX", task.SqlBatchCommands);
		}

		[Fact]
		public void ShrinkChecksTheSizeAndKeepsTheFreeSpace()
		{
			var task = NewTask<ShrinkTask>("Sales", "Inventory");
			task.DatabaseSizeLimit = 100;
			task.PercentLimit = 15;
			// The size check sums the file sizes, counted in 8 KB pages, and turns them into
			// megabytes (pages * 8 / 1024), so the shrink runs only above the 100 MB limit,
			// leaving 15 percent free.
			Assert.Contains("USE [Sales]\r\nIF (SELECT SUM(CAST(size AS bigint)) * 8 / 1024 FROM sys.database_files) > 100\r\n    DBCC SHRINKDATABASE(0, 15)\r\n", task.SqlBatchCommands);
			task.ReturnFreedSpace = ReturnFreedSpace.Retain;
			// Retaining the freed space adds NOTRUNCATE; the size check and percentage stay the
			// same.
			Assert.Contains("DBCC SHRINKDATABASE(0, 15, NOTRUNCATE)", task.SqlBatchCommands);
		}

		[Fact]
		public void HistoryCleanupDeletesTheKindsChosen()
		{
			var task = NewTask<HistoryCleanupTask>();
			task.RemoveSqlAgentHistory = false;
			task.OlderThanTimeUnitType = TimeUnitType.Month;
			task.OlderThanTimeUnits = 3;
			string sql = task.SqlBatchCommands;
			// The cutoff is computed once into @oldest and shared by every delete call that
			// follows.
			Assert.StartsWith("DECLARE @oldest datetime\r\nSET @oldest = DATEADD(month, -3, GETDATE())\r\n", sql);
			Assert.Contains("sp_delete_backuphistory @oldest_date = @oldest", sql);
			Assert.Contains("sp_maintplan_delete_log NULL, NULL, @oldest", sql);
			// With agent history unticked, the job-history purge is left out entirely.
			Assert.DoesNotContain("sp_purge_jobhistory", sql);
			Assert.Contains("Older than 3 Month(s)", task.Description);
			task.OlderThanTimeUnits = 0;
			// Zero is not kept: the age is raised to at least one unit.
			Assert.Equal(1, task.OlderThanTimeUnits);
		}

		[Fact]
		public void FileCleanupQuotesThePathAndTakesTheAge()
		{
			var task = NewTask<FileCleanupTask>();
			task.FolderPath = @"C:\O'Brien";
			task.FileExtension = "*.trn";
			task.CleanSubFolders = true;
			// The single quote in the path is doubled, the "*." is removed from the extension, and
			// the trailing 1 comes from CleanSubFolders.
			Assert.Contains(@"xp_delete_file 0, N'C:\O''Brien', N'trn', @before, 1", task.SqlBatchCommands);
			// The default age, untouched here, is four weeks.
			Assert.Contains("DATEADD(week, -4, GETDATE())", task.SqlBatchCommands);
			task.DeleteSpecificFile = true;
			task.FilePath = @"C:\b.txt";
			task.FileTypeSelected = FileType.ReportFiles;
			task.AgeBased = false;
			// Deleting one specific report file switches the first argument to 1 and leaves the
			// extension empty.
			Assert.Contains(@"xp_delete_file 1, N'C:\b.txt', N'', @before", task.SqlBatchCommands);
			// With the age check off, the cutoff is the current time in ISO 8601 form (style 126),
			// so any file up to now qualifies.
			Assert.Contains("CONVERT(nvarchar(19), GETDATE(), 126)", task.SqlBatchCommands);
		}

		[Fact]
		public void AgentJobTaskStartsTheJobPicked()
		{
			var task = NewTask<ExecuteAgentJobTask>();
			// No job is picked yet, so the task produces no statement at all.
			Assert.Equal(string.Empty, task.SqlBatchCommands);
			task.AgentJobId = "Nightly ETL";
			// Setting the job id checks exactly one matching entry in the job list.
			Assert.Equal("Nightly ETL", task.JobList.Single(j => j.Checked).Name);
			Assert.Equal("EXECUTE msdb.dbo.sp_start_job @job_name = N'Nightly ETL'\r\n", task.SqlBatchCommands);
		}

		[Fact]
		public void NotifyOperatorWritesOneCallPerOperator()
		{
			var task = NewTask<NotifyOperatorTask>();
			Assert.Contains("Alerts", task.ProfileList.Select(p => p.Name));
			task.Profile = "Alerts";
			task.Subject = "Done";
			task.Message = "It's over";
			// Every operator the server lists is chosen; the expected batch shows one call each,
			// in list order.
			task.OperatorNotify = new System.Collections.ArrayList(task.OperatorList.Select(o => o.Name).ToArray());
			// Each call repeats the profile, subject and body, with the quote in the body doubled.
			Assert.Equal("EXECUTE msdb.dbo.sp_notify_operator @profile_name = N'Alerts', @name = N'DBA Team', @subject = N'Done', @body = N'It''s over'\r\n"
				+ "EXECUTE msdb.dbo.sp_notify_operator @profile_name = N'Alerts', @name = N'Night Shift', @subject = N'Done', @body = N'It''s over'\r\n", task.SqlBatchCommands);
		}

		[Fact]
		public void StatementRunsInItsDatabase()
		{
			var task = NewTask<TSQLExecuteTask>();
			task.SqlStatementSource = "SELECT 1";
			Assert.Equal("SELECT 1", task.SqlBatchCommands);
			task.Database = "Odd]Name";
			// A closing bracket inside the database name is doubled, so the name stays a single
			// bracketed identifier.
			Assert.Equal("USE [Odd]]Name]\r\nSELECT 1", task.SqlBatchCommands);
			task.SubSystemType = SubSystemType.CmdExec;
			Assert.True(task.IsExitCodeVsbl);
			// For CmdExec the exit-code field becomes visible and the USE line is dropped, because
			// a database only applies to T-SQL.
			Assert.Equal("SELECT 1", task.SqlBatchCommands);
		}

		[Fact]
		public void SubplanTaskStartsTheOtherSubplansJobAndWaits()
		{
			var task = NewTask<ExecuteSubplan>();
			var other = (CoreMaintenanceSubplan)task.Plan.MakeNew();
			// Only the second subplan is offered; the task's own subplan is not in the job list.
			Assert.Equal(new[] { other.Name }, task.JobList.Select(j => j.Name));
			task.AgentJobId = other.Name;
			// The job is looked up by the plan name and the subplan name joined with a dot.
			Assert.Contains("WHERE name = N'Nightly." + other.Name + "'", task.SqlBatchCommands);
			Assert.Contains("WHILE EXISTS", task.SqlBatchCommands);
			task.ExecuteInBackground = true;
			// Running in the background drops the loop that waits for the job to finish.
			Assert.DoesNotContain("WHILE", task.SqlBatchCommands);
		}
		#endregion

		#region Database and table selection
		[Fact]
		public void SelectionTypesTakeTheServersDatabases()
		{
			DatabasesSelectedList list = NewTask<CheckIntegrityTask>().DatabasesSelectedList;
			// A new list has no selection and yields no databases.
			Assert.Empty(Names(list));
			list.DatabaseSelectionType = DatabaseSelectionType.All;
			// The expected names are in alphabetical order regardless of case.
			Assert.Equal(new[] { "Archive", "Inventory", "master", "model", "msdb", "Reports", "Sales", "Staging" }, Names(list));
			list.DatabaseSelectionType = DatabaseSelectionType.System;
			Assert.Equal(new[] { "master", "model", "msdb" }, Names(list));
			list.DatabaseSelectionType = DatabaseSelectionType.User;
			Assert.Equal(new[] { "Archive", "Inventory", "Reports", "Sales", "Staging" }, Names(list));
			// Log shipping removes Reports but keeps Archive; only the online rule removes
			// Archive.
			list.LogShipping = true;
			Assert.DoesNotContain("Reports", Names(list));
			Assert.Contains("Archive", Names(list));
			list.AllowesOnline = true;
			Assert.Equal(new[] { "Inventory", "Sales", "Staging" }, Names(list));

			StateDescriptorList items = list.PermissibleDatabases;
			// Archive is the database flagged with the Error state, and the online rule drops it.
			Assert.Equal(StateDescriptor.States.Error, items.Single(i => i.Name == "Archive").State);
			Assert.Equal(RecoveryModel.SIMPLE, ((DatabaseDescription)items.Single(i => i.Name == "Inventory").Descriptor).RecoveryModel);
			// A rule-based selection without exclusions cannot be edited by hand, and master stays
			// unchecked even though the System rule would include it.
			Assert.True(list.IsListReadOnly);
			Assert.False(items.Single(i => i.Name == "master").Checked);
		}

		[Fact]
		public void CheckedDatabasesKeepTheirOrderAndDeletedOnesAreSkippedOnlyWhenAsked()
		{
			var task = NewTask<CheckIntegrityTask>("Sales", "Archive");
			DatabasesSelectedList list = task.DatabasesSelectedList;
			StateDescriptorList items = list.PermissibleDatabases;
			// MoveUp returns whether the item moved; Sales now sits above Archive.
			Assert.True(items.MoveUp(items.FindIndex(i => i.Name == "Sales")));
			list.Ordered = true;
			// Ordered keeps the manual order; turning it off goes back to name order.
			Assert.Equal(new[] { "Sales", "Archive" }, Names(list));
			list.Ordered = false;
			Assert.Equal(new[] { "Archive", "Sales" }, Names(list));

			int skipped = 0;
			var node = PL.Utils.XmlHelper.AppendElement(PL.Utils.XmlHelper.CreateXmlDocument(), "List");
			list.SaveTo(node);
			// The first saved Database element is renamed to a database the server does not have.
			node.SelectSingleNode("Database").InnerText = "Gone";
			list.LoadFrom(node, ref skipped);
			// The unknown name is still loaded, marked Deleted, and is still yielded until Deleted
			// is turned on.
			Assert.Equal(StateDescriptor.States.Deleted, list.PermissibleDatabases.Single(i => i.Name == "Gone").State);
			Assert.Contains("Gone", Names(list));
			list.Deleted = true;
			Assert.Equal(new[] { "Archive" }, Names(list));
		}

		[Fact]
		public void WildcardsAndRegularExpressionsMatchWithoutCase()
		{
			DatabasesSelectedList list = NewTask<CheckIntegrityTask>().DatabasesSelectedList;
			list.DatabaseSelectionType = DatabaseSelectionType.ByListOfBD;
			// Add returns true for a new pattern, and TestAdd returns false for one already
			// present, so duplicates are refused.
			Assert.True(list.IncludeWildcard.Add("s*"));
			Assert.False(list.IncludeWildcard.TestAdd("s*"));
			Assert.True(list.IncludeWildcard.Add("?nventory"));
			// Matching ignores case ("s*" takes Sales and Staging), and ? stands for one
			// character.
			Assert.Equal(new[] { "Inventory", "Sales", "Staging" }, Names(list));
			Assert.Empty(list.IncludeWildcard.ResultList("x*"));
			Assert.Equal(new object[] { "Inventory" }, list.IncludeWildcard.ResultList("?nventory").ToArray());
			// History lists the last pattern added first.
			Assert.Equal("?nventory", list.IncludeWildcard.History[0]);

			list.DatabaseSelectionType = DatabaseSelectionType.ByRegEx;
			// An invalid regular expression is rejected with the plan's own exception type instead
			// of being stored.
			Assert.Throws<MaintenancePlanException>(() => list.IncludeRegex.Add("("));
			list.IncludeRegex.Add("^(master|sales)$");
			// The regex matches "Sales" through "sales", so regex matching also ignores case.
			Assert.Equal(new[] { "master", "Sales" }, Names(list));

			list.Excluded = true;
			list.Regex = true;
			list.ExcludeRegex.Add("^m");
			Assert.Equal(new[] { "Sales" }, Names(list));
			// The description names the exclusion pattern after "except".
			Assert.Contains("except ^m", list.Description);
		}

		[Fact]
		public void ExclusionsUncheckedInTheListAreKeptUntilTheRuleIsDropped()
		{
			DatabasesSelectedList list = NewTask<CheckIntegrityTask>().DatabasesSelectedList;
			list.DatabaseSelectionType = DatabaseSelectionType.System;
			list.Excluded = true;
			// Turning exclusions on makes the list editable by hand.
			Assert.False(list.IsListReadOnly);
			list.PermissibleDatabases.Single(i => i.Name == "model").Checked = false;
			Assert.Equal(new[] { "master", "msdb" }, Names(list));
			list.DatabaseSelectionType = DatabaseSelectionType.AtLeastOne;
			// Switching to AtLeastOne and running CheckOptions clears the hand-made exclusion, so
			// going back to System yields model again.
			list.CheckOptions();
			list.DatabaseSelectionType = DatabaseSelectionType.System;
			Assert.Equal(new[] { "master", "model", "msdb" }, Names(list));
		}

		[Fact]
		public void TablesArePickedOnlyForOneDatabaseAndOneKind()
		{
			var task = NewTask<ReindexTask>("Sales");
			// Table picking needs one database and one object kind; neither table kind nor view
			// kind is chosen yet.
			Assert.False(task.CanSelectTableType);
			task.ObjectTypeSelection = ObjectType.Views;
			// Views are listed in the same bracketed schema.name form used in the SQL.
			Assert.Equal(new[] { "[dbo].[OrderTotals]" }, task.TableList.Select(t => t.Name));
			task.ObjectTypeSelection = ObjectType.Tables;
			Assert.True(task.CanSelectTableType);
			Assert.DoesNotContain("[dbo].[OrderTotals]", task.TableList.Select(t => t.Name));
			task.TableSelectionType = TableSelectionType.Specific;
			task.SelectedTables = new[] { "[dbo].[Orders]" };
			// With specific tables, only the chosen table is rebuilt.
			Assert.Equal("USE [Sales]\r\nALTER INDEX ALL ON [dbo].[Orders] REBUILD\r\n", task.SqlBatchCommands);
			Assert.True(task.TableList.Single(t => t.Name == "[dbo].[Orders]").Checked);

			task.DatabasesSelectedList.PermissibleDatabases.Single(i => i.Name == "Inventory").Checked = true;
			// Checking a second database turns table picking off, and the task falls back to every
			// object, shown as "All objects".
			Assert.False(task.CanSelectTableType);
			Assert.Contains("[dbo].[Customers]", task.SqlBatchCommands);
			Assert.Equal("All objects", task.TableTypeDescription);
		}

		[Fact]
		public void SettingsAndSelectionSurviveTheXmlForm()
		{
			var task = NewTask<ReindexTask>("Sales");
			task.ObjectTypeSelection = ObjectType.Tables;
			task.TableSelectionType = TableSelectionType.Specific;
			task.SelectedTables = new[] { "[dbo].[Orders]" };
			task.ReindexPercentage = 30;
			var node = PL.Utils.XmlHelper.AppendElement(PL.Utils.XmlHelper.CreateXmlDocument(), "Task");
			task.SaveTo(node);
			// The copy starts with no databases, so all of its selection and settings must come
			// from the XML.
			var copy = NewTask<ReindexTask>();
			int skipped = 0;
			copy.LoadFrom(node, ref skipped);
			Assert.Equal(task.SqlBatchCommands, copy.SqlBatchCommands);
			Assert.Equal(30, copy.ReindexPercentage);
		}
		#endregion

		#region Editors
		/// <summary>
		/// Opens a dialog on an object, lets the change act on its controls once shown, and
		/// closes it with OK or Cancel.
		/// </summary>
		private static bool EditAndClose(CoreDialogEditUI form, object instance, Action<System.Windows.Forms.Form> change, bool ok)
		{
			// The form is disposed once Edit returns, whichever button closed it.
			using (form)
			{
				form.Shown += delegate
				{
					// The change runs only after the form is shown, so its controls are loaded and
					// bound to the instance.
					change(form);
					form.DialogResult = ok ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
				};
				// The value returned is what the tests compare with OK (true) and Cancel (false).
				return form.Edit(instance, EditModeUI.Edit);
			}
		}

		private static T Find<T>(System.Windows.Forms.Control form, string name) where T : System.Windows.Forms.Control
		{
			// Searches nested containers too; Single throws if the name matches no control or more
			// than one.
			return (T)form.Controls.Find(name, true).Single();
		}

		[Fact]
		public void EditorWritesToTheTaskOnOkAndCancelLeavesIt()
		{
			var task = NewTask<CheckIntegrityTask>("Sales");
			Action<System.Windows.Forms.Form> uncheck = f => Find<DevExpress.XtraEditors.CheckEdit>(f, "chkIncludeIndex").Checked = false;
			// Cancel returns false and leaves the task unchanged even though the box was unticked.
			Assert.False(EditAndClose(new IntegrityEditUI(), task, uncheck, false));
			Assert.True(task.IncludeIndexes);
			Assert.True(EditAndClose(new IntegrityEditUI(), task, uncheck, true));
			Assert.False(task.IncludeIndexes);
			// After OK the description reflects the new setting.
			Assert.Contains("Exclude indexes", task.Description);
		}

		[Fact]
		public void ChangingTheSubsystemShowsItsFields()
		{
			var task = NewTask<TSQLExecuteTask>();
			task.Plan.CreateOldStyle = true;
			// The starting values are the opposite of the expected ones, so the asserts prove the
			// callback read the panels.
			bool exitCode = false, database = true;
			EditAndClose(new ExecuteStatmentEditUI(), task, f =>
			{
				Find<DevExpress.XtraEditors.LookUpEdit>(f, "cmbType").EditValue = SubSystemType.CmdExec;
				exitCode = Find<System.Windows.Forms.Control>(f, "panelExitCode").Visible;
				database = Find<System.Windows.Forms.Control>(f, "panelDatabase").Visible;
			}, false);
			Assert.True(exitCode);
			Assert.False(database);
		}

		[Fact]
		public void DatabaseDialogCancelPutsTheCheckedDatabasesBack()
		{
			var task = NewTask<CheckIntegrityTask>("Sales");
			DatabasesSelectedList list = task.DatabasesSelectedList;
			// This change acts on the list directly, not on a control, to show that Cancel undoes
			// changes made while the dialog is open.
			Action<System.Windows.Forms.Form> check = f => list.PermissibleDatabases.Single(i => i.Name == "Inventory").Checked = true;
			EditAndClose(new DatabaseSelectForm(), list, check, false);
			Assert.Equal(new[] { "Sales" }, Names(list));
			EditAndClose(new DatabaseSelectForm(), list, check, true);
			Assert.Equal(new[] { "Inventory", "Sales" }, Names(list));
		}

		[Fact]
		public void ShrinkLogTickedInTheOptionsShrinksTheLogAfterItsBackup()
		{
			// Created before the dialog, so it holds the defaults that were in force before this
			// test.
			var fresh = NewTask<LiteSpeedBackupTask>();
			var task = NewTask<LiteSpeedBackupTask>("Sales");
			task.PlanBackupType = PlanBackupType.TransactionLog;
			try
			{
				Assert.True(EditAndClose(new BackupEditUI(), task, f =>
				{
					Find<DevExpress.XtraTab.XtraTabControl>(f, "pages").SelectedTabPage = Find<DevExpress.XtraTab.XtraTabPage>(f, "pgOptions");
					Find<DevExpress.XtraEditors.CheckEdit>(f, "chShrinkLog").Checked = true;
				}, true));
			}
			finally
			{
				// OK kept the task's settings as the defaults of new backup tasks.
				fresh.SaveDefaultValues();
			}
			// The log shrink comes after the database's backup, in the same USE block.
			Assert.Contains("USE [Sales]\r\nDBCC SHRINKFILE(2)\r\n", task.SqlBatchCommands);
		}

		[Fact]
		public void ChoosingABackupDeviceOffersTheListAndNewDevice()
		{
			// Shown without a dialog loop, so the test can drive the controls directly before
			// disposing the form.
			using (var form = new SelectDestinationForm { Task = NewTask<LiteSpeedBackupTask>() })
			{
				form.Show();
				Find<System.Windows.Forms.RadioButton>(form, "rbBackupDevice").Checked = true;
				// Choosing a backup device enables both the device list and the new-device button.
				Assert.True(Find<System.Windows.Forms.Control>(form, "btnNewDevice").Enabled);
				Assert.True(Find<System.Windows.Forms.ListBox>(form, "backupDevices").Enabled);
				// Back to a file, the path typed after the toggles is the destination.
				Find<System.Windows.Forms.RadioButton>(form, "rbFileName").Checked = true;
				Find<UI.Components.SelectFolderOrFile>(form, "selectFile").Value = @"C:\Backup\Toggled.bak";
				// The destination follows the last choice: the path typed after switching back to
				// a file.
				Assert.Equal(@"C:\Backup\Toggled.bak", form.Destination.PhysicalLocation);
			}
		}
		#endregion
	}
}
