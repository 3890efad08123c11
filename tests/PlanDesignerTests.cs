/*
 * Drives the plan designer through a real, shown main window and checks that plan, subplan,
 * schedule, task and link state follow each edit. Private fields and handlers are reached by
 * reflection through Get, Call, Menu and Key, so a test acts as a click or key press would,
 * without focus or mouse input. A modal dialog blocks the call that shows it, so each test arms
 * OnDialog first, and its timer fills in and closes the dialog from inside that modal loop. xUnit
 * builds a fresh instance, and so a fresh window, for each test and disposes it afterwards.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.UI.PlanControls;
using Quest.MaintenancePlan.UI.TaskControls;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	/// <summary>
	/// The plan designer as the main window shows it: the plan's fields, the subplan list and
	/// dialogs, the surface with its task and link boxes, copy and paste, files.
	/// </summary>
	public class PlanDesignerTests : IDisposable
	{
		/// <summary>
		/// Instance members of any visibility; Get, Call and Menu use it, and so does the reflected
		/// BrowserHelperCollection lookup.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		private readonly MainForm main;
		private readonly PlanControl planControl;

		public PlanDesignerTests()
		{
			// With no plan name the window starts on a new plan, and the server name comes from
			// the test project's app settings. Showing the form creates the control handles that
			// the drag, key and dialog tests need.
			main = new MainForm(ConfigurationManager.AppSettings["ServerName"], null);
			main.Show();
			planControl = Get<PlanControl>(main, "planControl");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		#region Helpers
		private static T Get<T>(object owner, string name)
		{
			// GetField with DeclaredOnly sees the fields of one type only, so the loop climbs from
			// the runtime type through each base type. A private field declared on a base form is
			// still found this way. If no type in the chain has the field, MissingFieldException
			// names it.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(name);
		}

		private static object Call(object owner, string name, params object[] args)
		{
			// Methods are matched on name and argument count only, not on parameter types, and the
			// first match is invoked, so a null argument still matches. An exception thrown by the
			// target reaches the test wrapped in TargetInvocationException.
			return owner.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
		}

		/// <summary>
		/// Acts on the next dialog of type T once it shows, from inside its modal loop.
		/// </summary>
		private static void OnDialog<T>(Action<T> act) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread, so it keeps ticking while ShowDialog
			// pumps messages for the dialog. Arm it before the call that opens the dialog, because
			// that call does not return until act has closed it.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				// The main window is excluded so that OnDialog<Form> waits for an actual dialog.
				// LastOrDefault takes the most recently opened visible form, which matters when a
				// warning opens over another dialog.
				T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !(f is MainForm));
				if (form == null)
					return;
				// The timer is disposed before act runs, so the handler fires only once. A nested
				// OnDialog armed inside act then gets its own timer and does not pick up this
				// dialog again.
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}

		private CoreMaintenancePlan Plan
		{
			get { return planControl.MaintenancePlan; }
		}

		private BoxConteiner Surface
		{
			get { return Get<BoxConteiner>(planControl, "SubplanArea"); }
		}

		private MoveResize Drop(Type taskType)
		{
			// The task type travels in a DefinedUtilizeTask. OnDragDrop is called directly at
			// point (20, 20), with Copy allowed and no keys held.
			DataObject data = new DataObject(new DefinedUtilizeTask(taskType));
			Call(Surface, "OnDragDrop", new DragEventArgs(data, 0, 20, 20, DragDropEffects.Copy, DragDropEffects.Copy));
			// Returns null when the surface refused the drop, which the old-style test relies on.
			return Surface.Controls.OfType<MoveResize>().FirstOrDefault(b => b.Element.GetType() == taskType);
		}

		private static void Menu(Control box, Type owner, string text)
		{
			// The property is read as declared on the given type, not on the box's runtime type.
			// Task boxes therefore pass CoreTaskControl<CorePlanTask> and link lines pass
			// CoreTaskControl<CorePlanLink>. The menu item is picked by its displayed text, and
			// First throws if no item has that text.
			PropertyInfo menu = owner.GetProperty("ContextMenu", Any | BindingFlags.DeclaredOnly);
			((ContextMenuStrip)menu.GetValue(box, null)).Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
		}

		private static void Key(Control box, Keys keys)
		{
			// Calls the protected OnKeyDown directly, so the box needs no focus.
			Call(box, "OnKeyDown", new KeyEventArgs(keys));
		}
		#endregion

		[Fact]
		public void NewPlanShowsWithItsFirstSubplan()
		{
			// Single proves the new plan starts with exactly one subplan, and that subplan must be
			// both the edited one and the one the surface draws.
			CoreMaintenanceSubplan first = Plan.SubPlanList.Single();
			Assert.Same(first, planControl.EditSubPlan);
			Assert.Same(first, Surface.Subplan);
			Assert.Equal(Plan.Name, Get<Control>(planControl, "textName").Text);
			// The task palette lists one entry per defined task type.
			Assert.Equal(Plan.UtilizeTasks.Length, Get<TaskDefinition>(planControl, "taskDefinition").Items.Count);
			Assert.Equal("(local)", Plan.LocalServerConnection.ServerName);
		}

		[Fact]
		public void PlanSavedOnTheServerOpensByName()
		{
			// Needs a plan with this name saved on the configured server. The using block disposes
			// this second window without ever showing it.
			using (MainForm opened = new MainForm(ConfigurationManager.AppSettings["ServerName"], "Legacy cleanup"))
			{
				CoreMaintenancePlan plan = Get<PlanControl>(opened, "planControl").MaintenancePlan;
				Assert.Equal("Legacy cleanup", plan.Name);
				Assert.True(plan.CreateOldStyle);
				Assert.False(plan.IsNew);
			}
		}

		[Fact]
		public void UnknownPlanNameShowsTheServersWarningAndANewPlan()
		{
			string warned = null;
			// Armed before the constructor, because loading an unknown name shows its warning from
			// inside the constructor.
			OnDialog<Form>(box =>
			{
				warned = box.Text;
				box.Close();
			});
			using (MainForm opened = new MainForm(ConfigurationManager.AppSettings["ServerName"], "No such plan"))
			{
				CoreMaintenancePlan plan = Get<PlanControl>(opened, "planControl").MaintenancePlan;
				Assert.Equal(UI.ResourcesUI.InformationDesc, warned);
				Assert.True(plan.IsNew);
				Assert.Equal("(local)", plan.LocalServerConnection.ServerName);
			}
		}

		[Fact]
		public void PlanNameDescriptionAndOwnerAreEditedInPlace()
		{
			// Writing to the controls must update the plan, and setting the plan's name afterwards
			// must update the text box, so the binding is checked in both directions.
			Get<Control>(planControl, "textName").Text = "Nightly";
			Get<Control>(planControl, "textDescription").Text = "Checks every night";
			Get<ListControl>(planControl, "txtOwner").SelectedValue = "sa";
			Assert.Equal("Nightly", Plan.Name);
			Assert.Equal("Checks every night", Plan.Description);
			Assert.Equal("sa", Plan.Owner);
			Plan.Name = "Weekly";
			Assert.Equal("Weekly", Get<Control>(planControl, "textName").Text);
		}

		[Fact]
		public void SubplanIsAddedEditedWithItsNotificationsAndRemoved()
		{
			// Fills in the name, description and email notification and then presses OK, once the
			// add click below opens the dialog.
			OnDialog<SubplanForm>(form =>
			{
				UI.EditControls.SubplanCtrl ctrl = Get<UI.EditControls.SubplanCtrl>(form, "subplanCtrl");
				Get<Control>(ctrl, "textName").Text = "Nightly";
				Get<Control>(ctrl, "textDescription").Text = "Night work";
				UI.Components.SendNotifyOperationCtrl email = Get<UI.Components.SendNotifyOperationCtrl>(ctrl, "EmailOperator");
				Get<CheckBox>(email, "chEnabled").Checked = true;
				Get<ListControl>(email, "cbOperator").SelectedValue = "DBA Team";
				Get<Button>(form, "btnOK").PerformClick();
			});
			Call(planControl, "btnAddSubplan_Click", null, EventArgs.Empty);
			CoreMaintenanceSubplan added = Plan.SubPlanList.Last();
			// The first subplan keeps its name, and the new one is appended after it and becomes
			// the edited subplan.
			Assert.Equal(new[] { "Subplan_1", "Nightly" }, Plan.SubPlanList.Select(s => s.Name));
			Assert.Equal("Night work", added.Description);
			Assert.True(added.NotifyEmail.Enabled);
			Assert.Equal("DBA Team", added.NotifyEmail.Operator);
			Assert.Same(added, planControl.EditSubPlan);

			// Setting DialogResult on a modal form closes it, so this answers the removal
			// confirmation with Yes.
			OnDialog<Form>(box => box.DialogResult = DialogResult.Yes);
			Call(planControl, "btnRemoveSubplan_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "Subplan_1" }, Plan.SubPlanList.Select(s => s.Name));
			Assert.False(Get<ToolStripButton>(planControl, "btnRemoveSubplan").Enabled);
		}

		[Fact]
		public void SubplanDialogRefusesAnotherSubplansNameAndCancelPutsBackTheEdits()
		{
			// MakeNew adds a second subplan named Subplan_2, which the dialog below tries to
			// rename to the first subplan's name.
			CoreMaintenanceSubplan second = (CoreMaintenanceSubplan)Plan.MakeNew();
			string refused = null;
			OnDialog<SubplanForm>(form =>
			{
				Get<Control>(Get<UI.EditControls.SubplanCtrl>(form, "subplanCtrl"), "textName").Text = "Subplan_1";
				// Armed inside the subplan dialog's handler, so it catches the warning that the OK
				// click raises over the still-open dialog.
				OnDialog<Form>(box =>
				{
					refused = box.Text;
					box.Close();
				});
				Get<Button>(form, "btnOK").PerformClick();
				// The refused OK leaves the dialog open. Cancelling must then restore the name, so
				// EditGUI returns false and the name is Subplan_2 again.
				form.DialogResult = DialogResult.Cancel;
			});
			Assert.False(second.EditGUI());
			Assert.NotNull(refused);
			Assert.Equal("Subplan_2", second.Name);
		}

		[Fact]
		public void ScheduleIsEditedInItsDialogAndEnabledFromTheList()
		{
			CoreSchedule schedule = planControl.EditSubPlan.Schedule;
			OnDialog<ScheduleEditUI>(form =>
			{
				UI.EditControls.ScheduleCtrl ctrl = Get<UI.EditControls.ScheduleCtrl>(form, "scheduleCtrl");
				Get<ListControl>(ctrl, "cbSchedType").SelectedValue = ScheduleType.OneTime;
				Get<Button>(form, "btnOK").PerformClick();
			});
			// EditGUI returns true when the dialog closes with OK, and the description is rebuilt
			// for the new schedule type.
			Assert.True(schedule.EditGUI());
			Assert.Equal(ScheduleType.OneTime, schedule.ScheduleTypeValue);
			Assert.StartsWith("Occurs on", schedule.Description);

			// The handler takes the checked state from its sender, so a fresh CheckEdit carrying
			// the wanted state stands in for the grid cell.
			Call(planControl, "repScheduleEnabled_CheckedChanged", new DevExpress.XtraEditors.CheckEdit { Checked = false }, EventArgs.Empty);
			Assert.False(schedule.IsEnabled);
			Call(planControl, "repScheduleEnabled_CheckedChanged", new DevExpress.XtraEditors.CheckEdit { Checked = true }, EventArgs.Empty);
			Assert.True(schedule.IsEnabled);
		}

		[Fact]
		public void EachTaskTypeDropsOntoTheSurfaceAsABox()
		{
			foreach (DefinedUtilizeTask defined in Plan.UtilizeTasks)
			{
				MoveResize box = Drop(defined.CoreClass);
				// Drawing each box into a bitmap runs its paint code for every task type, so a box
				// that fails to paint fails the test.
				using (Bitmap image = new Bitmap(box.Width, box.Height))
					box.DrawToBitmap(image, new Rectangle(Point.Empty, box.Size));
			}
			// Tasks are added to the subplan in drop order, which here is the palette's order.
			Assert.Equal(Plan.UtilizeTasks.Select(d => d.CoreClass), planControl.EditSubPlan.AllowedItems.Select(t => t.GetType()));
		}

		[Fact]
		public void OldStylePlanRefusesASecondBoxOfATypeOrOfTheBackupPair()
		{
			// An old-style plan treats the LiteSpeed and SmartDiff backups as one type, so
			// SmartDiff is refused once LiteSpeed is present.
			Plan.CreateOldStyle = true;
			Drop(typeof(LiteSpeedBackupTask));
			string refused = null;
			OnDialog<Form>(box =>
			{
				refused = box.Text;
				box.Close();
			});
			Drop(typeof(SmartDiffTask));
			// The refusal shows an information dialog and adds neither a box nor a task.
			Assert.Equal(UI.ResourcesUI.InformationDesc, refused);
			Assert.Single(Surface.Controls.OfType<MoveResize>());
			Assert.Single(planControl.EditSubPlan.AllowedItems);
		}

		[Fact]
		public void BoxMovesResizesIsDisabledAndDeleted()
		{
			MoveResize box = Drop(typeof(CheckIntegrityTask));
			CorePlanTask task = (CorePlanTask)box.Element;
			Rectangle start = task.Position;
			// Control with an arrow key moves the box and Alt with an arrow key resizes it.
			// Afterwards the box bounds and the task position must still agree.
			Key(box, Keys.Control | Keys.Right);
			Key(box, Keys.Alt | Keys.Down);
			Assert.True(task.Position.X > start.X);
			Assert.True(task.Position.Height > start.Height);
			Assert.Equal(box.Bounds, task.Position);

			Menu(box, typeof(CoreTaskControl<CorePlanTask>), Properties.Resources.strDisable);
			Assert.True(task.Disabled);

			// Delete on a box removes its task from the subplan as well as the box from the
			// surface.
			Key(box, Keys.Delete);
			Assert.Empty(planControl.EditSubPlan.AllowedItems);
			Assert.Empty(Surface.Controls.OfType<MoveResize>());
		}

		[Fact]
		public void TwoTasksAreLinkedAndTheLinkEditedAndDeleted()
		{
			MoveResize from = Drop(typeof(CheckIntegrityTask));
			MoveResize to = Drop(typeof(ReindexTask));
			// Adding a constraint from one box and releasing the left button over another
			// completes the link. The link belongs to the source task, not to the subplan.
			Menu(from, typeof(CoreTaskControl<CorePlanTask>), Properties.Resources.strAddConstraint);
			Call(to, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			CorePlanLink link = (CorePlanLink)from.Element.AllowedItems.Single();
			Assert.Same(to.Element, link.ToTask);
			LinkControl line = Surface.Controls.OfType<LinkControl>().Single();

			// Failure sets the link's completion value to Fail.
			Menu(line, typeof(CoreTaskControl<CorePlanLink>), "Failure");
			Assert.Equal(CompletionType.Fail, link.Value);

			Key(line, Keys.Delete);
			Assert.Empty(from.Element.AllowedItems);
			Assert.Empty(Surface.Controls.OfType<LinkControl>());
		}

		[Fact]
		public void PlanAndSubplanAreCopiedAndPasted()
		{
			Drop(typeof(CheckIntegrityTask));
			// Copying takes a snapshot of the whole plan, and the paste below undoes the name
			// change and the task deletion made after it.
			Call(planControl, "btnCopyPlan_Click", null, EventArgs.Empty);
			Plan.Name = "Changed";
			planControl.EditSubPlan.AllowedItems.Single().Delete();

			Call(planControl, "btnPastePlan_Click", null, EventArgs.Empty);
			// The paste restores the name held at copy time, an empty owner and the single task
			// box.
			Assert.Equal("MaintenancePlan", Plan.Name);
			Assert.Equal(string.Empty, Plan.Owner);
			Assert.Single(Surface.Controls.OfType<MoveResize>());

			Call(planControl, "btnCopySubplan_Click", null, EventArgs.Empty);
			// The subplan copied just above is pasted into this second, empty subplan.
			CoreMaintenanceSubplan second = (CoreMaintenanceSubplan)Plan.MakeNew();
			Call(planControl, "UpdateSubplanList");
			planControl.EditSubPlan = second;
			Call(planControl, "btnPasteSubplan_Click", null, EventArgs.Empty);
			// Pasting a subplan keeps the target's own name and gives it the copied task.
			Assert.Equal("Subplan_2", second.Name);
			Assert.IsType<CheckIntegrityTask>(second.AllowedItems.Single());
		}

		[Fact]
		public void PlanAndSubplanAreSavedToFilesAndLoadedBack()
		{
			// A temp base name without an extension. The plan and subplan saves produce .mpp and
			// .mps files, the names the loads below read and the finally block deletes.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Drop(typeof(CheckIntegrityTask));
			Call(planControl, "SaveTo", Plan, file);
			Call(planControl, "SaveTo", planControl.EditSubPlan, file);
			try
			{
				Plan.Name = "Changed";
				planControl.EditSubPlan.AllowedItems.Single().Delete();
				Call(planControl, "LoadFrom", TransferID.TransferPlan, Plan, file + ".mpp");
				Assert.Equal("MaintenancePlan", Plan.Name);
				Assert.Single(Surface.Controls.OfType<MoveResize>());

				CoreMaintenanceSubplan second = (CoreMaintenanceSubplan)Plan.MakeNew();
				Call(planControl, "LoadFrom", TransferID.TransferSubplan, second, file + ".mps");
				Assert.IsType<CheckIntegrityTask>(second.AllowedItems.Single());

				// The file dialog's tree holds the file system and the network once each.
				int sources = 0;
				OnDialog<Components.FolderBrowser.FolderBrowserForm>(f =>
				{
					// The tree is reached through its private field, and its helper collection is
					// counted by reflection.
					object tree = Get<object>(f, "m_browserTreeView");
					sources = ((System.Collections.ICollection)tree.GetType().GetProperty("BrowserHelperCollection", Any).GetValue(tree, null)).Count;
					// Closed once the file system's roots are in, so no load is left running.
					Timer loaded = new Timer { Interval = 50 };
					loaded.Tick += delegate
					{
						// The dialog stays open until the tree has root nodes and the picture box
						// no longer shows the animated image.
						if (Get<TreeView>(tree, "treeView").Nodes.Count == 0 || Get<PictureBox>(tree, "pictureBox").Image == Get<Image>(tree, "m_animatedImage"))
							return;
						loaded.Dispose();
						f.DialogResult = DialogResult.Cancel;
					};
					loaded.Start();
				});
				// A cancelled dialog makes OpenSelectFileDlg return false.
				Assert.False(PlanControl.OpenSelectFileDlg(false, true, ref file));
				Assert.Equal(2, sources);
			}
			finally
			{
				// Runs even when an assertion fails, so the temp folder is cleared of both saved
				// files.
				File.Delete(file + ".mpp");
				File.Delete(file + ".mps");
			}
		}

		[Fact]
		public void ReportingOptionsAreEditedInTheirDialog()
		{
			// Each control set here maps to one ReportOptions field that is checked after OK.
			OnDialog<ReportingFormEditUI>(form =>
			{
				UI.EditControls.ReportingCtrl ctrl = Get<UI.EditControls.ReportingCtrl>(form, "reportingCtrl");
				Get<RadioButton>(ctrl, "rbAppend").Checked = true;
				Get<CheckBox>(ctrl, "checkSendEmail").Checked = true;
				Get<ListControl>(ctrl, "cbOperator").SelectedValue = "Night Shift";
				Get<CheckBox>(ctrl, "checkLogExtendedInformation").Checked = false;
				Get<Button>(form, "btnOK").PerformClick();
			});
			Call(planControl, "btnReporingAndLogging_Click", null, EventArgs.Empty);
			ReportOptions options = Plan.ReportOptions;
			Assert.True(options.AppendToFile);
			Assert.True(options.SendEmail);
			Assert.Equal("Night Shift", options.AgentOperator);
			Assert.False(options.LogExtendedInfo);
		}

		[Fact]
		public void RemoteLogConnectionIsPickedInTheReportingDialog()
		{
			// A second connection parented to the plan, offered in the dialog for remote logging.
			CoreConnection remote = Plan.MakeNewConnection();
			remote.ServerName = "localhost";
			remote.Parent = Plan;
			Exception picking = null;
			OnDialog<ReportingFormEditUI>(form =>
			{
				UI.EditControls.ReportingCtrl ctrl = Get<UI.EditControls.ReportingCtrl>(form, "reportingCtrl");
				Get<CheckBox>(ctrl, "checkLogRemote").Checked = true;
				ListControl combo = Get<ListControl>(Get<Control>(ctrl, "selectRemoteConnection"), "connectionId");
				// Record.Exception holds any error raised while selecting the connection, so it is
				// asserted after the dialog closes instead of being thrown inside the timer tick.
				picking = Record.Exception(() => combo.SelectedValue = remote.Name);
				Get<Button>(form, "btnOK").PerformClick();
			});
			Call(planControl, "btnReporingAndLogging_Click", null, EventArgs.Empty);
			Assert.Null(picking);
			Assert.True(Plan.ReportOptions.LogRemote);
			Assert.Equal(remote.Name, Plan.ReportOptions.RemoteConnectionName);
		}
	}
}
