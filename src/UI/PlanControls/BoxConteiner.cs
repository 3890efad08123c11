/*
 * Shows a maintenance subplan on a panel, with one child control per task and per link, and lets
 * the user drop new tasks in and draw links between tasks. Assigning Subplan rebuilds every child:
 * each allowed task becomes a MoveResize, and then each task's links become LinkControls. A link
 * starts when a task control raises OnAddConstraint, which records the source control. Mouse moves
 * then rubber-band a reversible line from the edge of that source, and MouseUp on a task control
 * creates the link. Clear cancels drawing and erases the line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.TaskControls;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.PlanControls
{
	public class BoxConteiner : Components.Alias.Panel
	{
		/// <summary>
		/// Per-type counter used to build unique child names, keyed by lower-cased type name;
		/// emptied whenever the children are cleared.
		/// </summary>
		private readonly Dictionary<string, int> mrComponents = new Dictionary<string, int>();
		/// <summary>
		/// Screen coordinates of the reversible line last drawn; an Empty beginPoint means no line
		/// is currently on screen.
		/// </summary>
		private Point beginPoint = Point.Empty;
		private Point endPoint = Point.Empty;
		/// <summary>
		/// Source task control while a link is being drawn; null otherwise.
		/// </summary>
		private Control constraintControl;
		private System.ComponentModel.IContainer components;
		private CoreMaintenanceSubplan subplan;

		public BoxConteiner()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Screen coordinate of the source control's centre, found by converting its client
		/// Location; Empty when no link is being drawn.
		/// </summary>
		protected Point ConstraintPoint
		{
			get
			{
				if (constraintControl == null)
				{
					return Point.Empty;
				}

				var pL = PointToScreen(constraintControl.Location);
				return new Point(pL.X + constraintControl.Width / 2, pL.Y + constraintControl.Height / 2);
			}
		}

		//constant primary node size
		private static Size defaultSize()
		{
			return new Size(170, 125);
		}

		#region Private Methods

		private void ClearControls()
		{
			Controls.Clear();
			mrComponents.Clear();
		}

		/// <summary>
		/// A first Foo task yields "foo1": TryGetValue fails, the key is added, the counter
		/// restarts at 0 and is incremented to 1; the next Foo yields "foo2".
		/// </summary>
		private string ControlName(object task)
		{
			var lcName = task.GetType().Name.ToLowerInvariant();
			int lnCount;
			if (!mrComponents.TryGetValue(lcName, out lnCount) )
			{
				mrComponents.Add(lcName,lnCount);
				lnCount = 0;
			}

			mrComponents[lcName] = ++lnCount;
			return string.Format("{0}{1}", lcName, lnCount);

		}

		/// <summary>
		/// Tasks without a stored Position go onto a grid of default-size boxes. Tracing from
		/// (10,10): after the first task x0 becomes 180 and y0 becomes 155; when y0 passes Width, a
		/// new column starts at x0 + 10. The grid advances even for tasks that keep their stored
		/// Position.
		/// </summary>
		private void UpdateControls()
		{
			SuspendLayout();
			try
			{
				ClearControls();

				if (subplan != null)
				{
					var x0 = 10;
					var y0 = 10;
					var loRectangle = new Rectangle(new Point(x0, y0), defaultSize());
					var loAllowedItems = subplan.AllowedItems;
					foreach (CorePlanTask task in loAllowedItems)
					{
						var loBounds = task.Position;
						if (loBounds == Rectangle.Empty)
						{
							loBounds = loRectangle;
						}

						MakeTaskControl(task, loBounds);

						x0 = Math.Max(x0, loRectangle.X + loRectangle.Width);
						y0 += loRectangle.Y + loRectangle.Height + 10;
						if (y0 > Width)
						{
							y0 = 10;
							loRectangle.X = x0 + 10;
						}
						loRectangle.Location = new Point(loRectangle.X, y0);
					}

					// Links are built in a second pass, after every task control has been added.
					foreach (CorePlanTask task in loAllowedItems)
					{
						foreach (CorePlanLink link in task.AllowedItems)
						{
							MakeLinkControl(link);
						}
					}
				}

				// Gives keyboard focus to the first child, so Delete and Escape reach
				// OnKeyDownEvent.
				if (Controls.Count > 0)
				{
					var loControl = Controls[0];
					if (loControl.CanFocus)
					{
						loControl.Focus();
					}
				}
			}
			finally
			{
				ResumeLayout(true);
			}
		}

		private LinkControl MakeLinkControl(CorePlanLink link)
		{
			var linkControl = new LinkControl {Name = ControlName(link)};
			// Both BeginInit calls are matched by EndInit in finally, so initialisation is closed
			// even if wiring or adding the control throws.
			var lcTask = linkControl as System.ComponentModel.ISupportInitialize;
			if (lcTask != null) lcTask.BeginInit();

			link.BeginInit();
			try
			{
				linkControl.KeyDown += OnKeyDownEvent;
				linkControl.OnDelete += DoDeleteControl;
				linkControl.InnerObject = link;
				link.OnChengedRef();
				Controls.Add(linkControl);
			}
			finally
			{
				link.EndInit();
				if (lcTask != null) lcTask.EndInit();
			}
			return linkControl;
		}

		private MoveResize MakeTaskControl(CorePlanTask task, Rectangle position)
		{
			var result = new MoveResize {Name = ControlName(task)};
			var lcTask = result as System.ComponentModel.ISupportInitialize;
			if (lcTask != null) lcTask.BeginInit();

			task.BeginInit();
			try
			{
				// The chosen rectangle is written back to the task, so grid or drop placements
				// become its stored Position.
				task.Position = position;
				result.KeyDown += OnKeyDownEvent;
				//add object to our control and populate with properties
				result.InnerObject = task;

				result.OnDelete += DoDeleteControl;

				result.OnAddConstraint += OnAddConstraint;
				result.MouseUp += result_MouseUp;
				result.MouseMove += BoxConteiner_MouseMove;
				Controls.Add(result);
			}
			finally
			{
				task.EndInit();
				if (lcTask != null) lcTask.EndInit();
			}
			return result;
		}

		#endregion

		#region Add/Delete children

		/// <summary>
		/// The line is erased by redrawing it before the points are reset; once the points are
		/// reset, it could no longer be removed.
		/// </summary>
		private void Clear()
		{
			Cursor = Cursors.Default;

			constraintControl = null;
			DrawLine();
			endPoint = Point.Empty;
			beginPoint = Point.Empty;
		}

		/// <summary>
		/// A reversible line drawn twice at the same points restores the screen, so each call
		/// toggles the line on or off.
		/// </summary>
		private void DrawLine()
		{
			if (beginPoint != Point.Empty)
			{
				ControlPaint.DrawReversibleLine(beginPoint, endPoint, Color.LightGray);
			}
		}

		/// <summary>
		/// Ends a link drawing on the released task control: a link made by the source task's
		/// MakeNew is pointed at the target. On failure, any partly made link is deleted, the error
		/// is shown and drawing is cancelled.
		/// </summary>
		private void result_MouseUp(object sender, MouseEventArgs e)
		{
			if (constraintControl != null)
			{
				var lcSource = ((MoveResize)constraintControl).InnerObject;
				var ldTarget = ((MoveResize)sender).InnerObject;
				CorePlanLink plLink = null;
				try
				{
					plLink = (CorePlanLink)lcSource.MakeNew();
					plLink.ToTask = ldTarget;
				}
				catch (Exception ex)
				{
					if (plLink != null)
					{
						plLink.Delete();
					}
					MsgBox.ShowError(this, ex);
					Clear();
					Invalidate();
					return;
				}
				Clear();
				((Control)sender).Invalidate();
				Invalidate();

				// The LinkControl is added only after a successful link and after the line is
				// erased.
				MakeLinkControl(plLink);
			}
		}

		private void OnAddConstraint(object sender, EventArgs e)
		{
			Cursor = Cursors.Cross;
			constraintControl = (Control)sender;
		}

		/// <summary>
		/// Delete removes the sending control and marks the key handled; Escape cancels link
		/// drawing.
		/// </summary>
		private void OnKeyDownEvent(object sender, KeyEventArgs e)
		{
			if (sender == null)
			{
				return;
			}

			switch (e.KeyCode)
			{
				case Keys.Delete:
					DoDeleteControl(sender, EventArgs.Empty);
					e.Handled = true;
					break;
				case Keys.Escape:
					Clear();
					break;
			}
		}

		/// <summary>
		/// Only senders implementing ICoreTaskControl are deleted, through their own Delete.
		/// </summary>
		private static void DoDeleteControl(object sender, EventArgs e)
		{
			var loTaskControl = sender as ICoreTaskControl;
			if (!ReferenceEquals(loTaskControl, null))
				loTaskControl.Delete(loTaskControl, e);
		}

		/// <summary>
		/// Erases the previous line, then starts the new line at the edge of the source box that
		/// faces the cursor. With the centre at (100,100), a box of 170x125 and the cursor at
		/// (300,110), x becomes 185 and y stays 100, which is the midpoint of the right edge.
		/// </summary>
		private void BoxConteiner_MouseMove(object sender, MouseEventArgs e)
		{
			if (ConstraintPoint.Equals(Point.Empty))
			{
				return;
			}
			DrawLine();
			endPoint = Cursor.Position;

			var x = ConstraintPoint.X + (ConstraintPoint.X - constraintControl.Width / 2 > endPoint.X
				? -constraintControl.Width / 2
				: ConstraintPoint.X + constraintControl.Width / 2 < endPoint.X ? constraintControl.Width / 2 : 0);
			var y = ConstraintPoint.Y + (ConstraintPoint.Y - constraintControl.Height / 2 > endPoint.Y
				? -constraintControl.Height / 2
				: ConstraintPoint.Y + constraintControl.Height / 2 < endPoint.Y ? constraintControl.Height / 2 : 0);
			// The cursor is inside the source box, so no line is drawn.
			if (x == ConstraintPoint.X && y == ConstraintPoint.Y)
			{
				beginPoint = Point.Empty;

				return;
			}

			beginPoint = new Point(x, y);
			DrawLine();
		}

		private void BoxConteiner_MouseLeave(object sender, EventArgs e)
		{
			DrawLine();
			endPoint = Point.Empty;
			beginPoint = Point.Empty;
		}

		private void BoxConteiner_MouseDown(object sender, MouseEventArgs e)
		{
			Clear();
		}

		#endregion

		/// <summary>
		/// Arrow keys, with or without Shift, are consumed here and not processed further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
				case Keys.Left | Keys.Shift:
				case Keys.Up | Keys.Shift:
				case Keys.Right | Keys.Shift:
				case Keys.Down | Keys.Shift:
					return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region Drag/Drop

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop(drgevent);

			if (subplan != null)
			{
				// Only data of type DefinedUtilizeTask is handled; other drops do nothing.
				var taskStep = (DefinedUtilizeTask)drgevent.Data.GetData(typeof(DefinedUtilizeTask));

				if (taskStep != null)
				{
					var coreTaskStep = taskStep.CoreClass;

					//a task type may appear only once; the two backup task types count as the same type
					var flag = subplan.SubplanAllowesSteps;

					if (!flag)
					{
						flag = true;
						var addSmarts = (coreTaskStep == typeof(LiteSpeedBackupTask) || coreTaskStep == typeof(SmartDiffTask));

						foreach (ElementNamed subPlan in subplan.AllowedItems)
						{
							var type = subPlan.GetType();
							var typeMode= type == typeof(LiteSpeedBackupTask) || type == typeof(SmartDiffTask);

							// Skips existing tasks of other types unless both the existing task
							// and the dropped task are backup types.
							if (type != coreTaskStep && !(typeMode && addSmarts))
							{
								continue;
							}

							MsgBox.ShowInformationOk(ResourcesUI.TaskAlreadyExistsDesc, ResourcesUI.InformationDesc);

							flag = false;

							break;
						}

					}

					if (flag)
					{
						SuspendLayout();
						try
						{
							// The new task is placed at the drop point, converted from screen to
							// client coordinates, with the default size.
							var loTask = (CorePlanTask) subplan.MakeNew(coreTaskStep);

							//add the control of tasks
							var loControl = MakeTaskControl(loTask, new Rectangle(PointToClient(new Point(drgevent.X, drgevent.Y)), defaultSize()));

							if (loControl.CanFocus)
							{
								loControl.Focus();
							}
						}
						catch (Exception  ex)
						{
							MessageBox.Show(ex.ToString());
						}
						finally
						{
							ResumeLayout(true);
						}

					}

				}
			}
			else
			{
				base.OnDragDrop(drgevent);
			}
		}

		protected override void OnDragEnter(DragEventArgs drgevent)
		{

			base.OnDragEnter(drgevent);

			// Only drags carrying DefinedUtilizeTask data show the Copy effect.
			drgevent.Effect = drgevent.Data.GetDataPresent(typeof(DefinedUtilizeTask)) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Assigning a subplan rebuilds all children and repaints them; assigning null just clears
		/// the panel.
		/// </summary>
		[DefaultValue(null)]
		public CoreMaintenanceSubplan Subplan
		{
			get
			{
				return subplan;
			}
			set
			{
				subplan = value;
				UpdateControls();

				Invalidate(true);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScrollMinSize = new Size(10, 10);
			BackColor = SystemColors.Info;
			Name = "BoxConteiner";
			Size = new Size(400, 273);
			MouseDown += BoxConteiner_MouseDown;
			MouseMove += BoxConteiner_MouseMove;
			MouseLeave += BoxConteiner_MouseLeave;
			ResumeLayout(false);

		}

	}
}
