/*
 * A borderless WinForms control draws one link of the maintenance plan from the CorePlanLink in
 * InnerObject, as a left, center and right segment plus an optional "f" marker. SetRegion copies
 * those rectangles from the link and clips the control's Region to them, so the control paints and
 * takes mouse input only there; it runs on resize, move and a "Position" change. OnPaint draws the
 * segments with colors from ColorOfLine, dashes when LogicalOr is set, and one arrowhead. The
 * mouse handlers set resize cursors, and a right click shows a menu built from the link's action
 * list, whose clicks go back to ClassAction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.UI.TaskControls
{
	public class LinkControl : AbstractLinkControl
	{
		#region Ctors

		public LinkControl()
		{
			InitializeComponent();
			this.BorderStyle = BorderStyle.None;
			TabStop = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Without a link the line is the faint ControlLight. A FUNCTION constraint is always blue;
		/// otherwise Pass is green, Fail is red and any other value is blue.
		/// </summary>
		protected Color ColorOfLine
		{
			get
			{
				if (InnerObject == null)
					return SystemColors.ControlLight;
				return InnerObject.EvalOp == LinkConstraintType.FUNCTION ? Color.Blue
							 : InnerObject.Value == CompletionType.Pass ? Color.Green
							 : InnerObject.Value == CompletionType.Fail ? Color.Red : Color.Blue;
			}
		}

		#endregion

		#region prepositories

		/// <summary>
		/// These cached rectangles are read by painting and cursor hit tests, so they show the
		/// link's layout only as of the last SetRegion call.
		/// </summary>
		Rectangle center = Rectangle.Empty;
		Rectangle function = Rectangle.Empty;
		Rectangle left = Rectangle.Empty;
		/// <summary>
		/// Holds the negated point of the last left-button press, e.g. a press at (5, 2) stores
		/// (-5, -2).
		/// </summary>
		Point offset = new Point(0, 0);
		Rectangle right = Rectangle.Empty;

		#endregion

		#region Private Methods

		/// <summary>
		/// Click handler for the context menu items built in OnContextMenu: the item's Tag holds
		/// the MenuDescription.Value, which goes to the link, and the repaint shows the result.
		/// </summary>
		private void Action(object sender, EventArgs e)
		{
			if ((InnerObject != null) && (sender is ToolStripMenuItem))
			{
				InnerObject.ClassAction(((ToolStripMenuItem)sender).Tag);
				Invalidate();
			}
		}

		private void SetRegion()
		{
			CorePlanLink info = InnerObject;
			if (info == null)
				return;

			//Поддерживаем связанность объекта и контрола
			foreach (Binding b in this.DataBindings)
			{
				// Bound properties must be refreshed before the link's rectangles are read below.
				b.ReadValue();
			}

			left = info.LeftSide;
			center = info.CenterSide;
			right = info.RigthSide;
			function = info.FunctionSide;


			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(left);
			gp.AddRectangle(center);
			gp.AddRectangle(right);
			// For LOGICAL links the function rectangle stays outside the region, so the "f" that
			// OnPaint always draws is clipped away.
			if (info.EvalOp != LinkConstraintType.LOGICAL)
				gp.AddRectangle(function);
			Region = new Region(gp);
		}

		#endregion

		#region overrides

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			SetRegion();
		}

		protected override void OnMove(EventArgs e)
		{
			base.OnMove(e);
			SetRegion();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// This flag only switches the 1px border pen between black and ControlDarkDark.
			selected = true;
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			selected = false;
			Invalidate();
		}

		private void DrawRect(Graphics canvas, Rectangle rect, bool vertical, bool drawCap)
		{
			CorePlanLink info = InnerObject;
			if (ReferenceEquals(info, null))
				return;

			int start = 0;
			int stop = 0;

			Color colorOfBorder = selected ? Color.Black : SystemColors.ControlDarkDark;

			using (Pen pond = new Pen(colorOfBorder, 1))
				using (Pen linea = new Pen(ColorOfLine, 3))
					using (Pen capper = new Pen(ColorOfLine, 4))
					{
						if (!info.Swap)
							capper.EndCap = LineCap.ArrowAnchor;
						else
							capper.StartCap = LineCap.ArrowAnchor;

						// OR links draw the border as 3-on-3 dashes and the main line dotted.
						if (info.LogicalOr)
						{
							pond.DashStyle = DashStyle.Custom;
							pond.DashOffset = 3;
							pond.DashPattern = new float[] { 3, 3 };

							linea.DashStyle = DashStyle.Dot;
							linea.DashOffset = 1;
						}

						if (drawCap)
						{
							if (!info.Swap)
								stop = 6;
							else
								start = 6;
						}

						Rectangle rectangle = new Rectangle(rect.Location, rect.Size);
						const int shift = 3;

						if (vertical)
						{
							int max = rectangle.Y + rectangle.Height;
							canvas.DrawLine(linea, rectangle.X + shift, rectangle.Y + start, rectangle.X + shift,
											max - stop);
							// The border line is skipped when 3px or less of line remains after
							// the cap.
							if ((max - stop - rectangle.Y - start) > 3)
								canvas.DrawLine(pond, rectangle.X + shift + 1, rectangle.Y + start, rectangle.X + shift + 1,
											max - stop);
							if (drawCap)
								if (!info.Swap)
									canvas.DrawLine(capper, rectangle.X + shift, max - stop, rectangle.X + shift, max);
								else
									canvas.DrawLine(capper, rectangle.X + shift, rectangle.Y, rectangle.X + shift,
											rectangle.Y + start);
						}
						else
						{
							int max = rectangle.X + rectangle.Width;
							canvas.DrawLine(linea, rectangle.X + start, rectangle.Y + shift, max - stop, rectangle.Y + shift);
							if ((max - stop - rectangle.X - start) > 3)
								canvas.DrawLine(pond, rectangle.X + start, rectangle.Y + shift + 1, max - stop,
											rectangle.Y + shift + 1);
							if (drawCap)
								if (!info.Swap)
									canvas.DrawLine(capper, max - stop, rectangle.Y + shift, max, rectangle.Y + shift);
								else
									canvas.DrawLine(capper, rectangle.X, rectangle.Y + shift, rectangle.X + start,
											rectangle.Y + shift);
						}
					}
		}

		/// <summary>
		/// Like DrawRect without arrows: the line sits 1px from the edge and stops 2px short of
		/// each end, the border 3px short of the far end.
		/// </summary>
		private void DrawCenterRect(Graphics canvas, Rectangle rect, bool vertical)
		{
			CorePlanLink info = InnerObject;
			if (ReferenceEquals(info, null))
				return;

			Color colorOfBorder = selected ? Color.Black : SystemColors.ControlDarkDark;

			using (Pen pond = new Pen(colorOfBorder, 1))
				using (Pen linea = new Pen(ColorOfLine, 3))
				{
					if (info.LogicalOr)
					{
						pond.DashStyle = DashStyle.Custom;
						pond.DashOffset = 3;
						pond.DashPattern = new float[] { 3, 3 };

						linea.DashStyle = DashStyle.Dot;
						linea.DashOffset = 1;
					}

					Rectangle rectangle = new Rectangle(rect.Location, rect.Size);

					const int shift = 1;
					if (vertical)
					{
						int max = rectangle.Y + rectangle.Height;
						canvas.DrawLine(linea, rectangle.X + shift, rectangle.Y + 2, rectangle.X + shift, max - 2);
						if ((max - rectangle.Y) > 3)
							canvas.DrawLine(pond, rectangle.X + shift + 1, rectangle.Y + 2, rectangle.X + shift + 1, max - 3);
					}
					else
					{
						int max = rectangle.X + rectangle.Width;
						canvas.DrawLine(linea, rectangle.X + 2, rectangle.Y + shift, max - 2, rectangle.Y + shift);
						if ((max - rectangle.X) > 3)
							canvas.DrawLine(pond, rectangle.X + 2, rectangle.Y + shift + 1, max - 3, rectangle.Y + shift + 1);
					}
				}
		}

		private void DrawFunction(Graphics canvas, Rectangle rect, bool vertical)
		{
			// The vertical flag is not used; the marker is the same either way.
			canvas.DrawString("f", new Font(new FontFamily("Tahoma"), 8), Brushes.Blue, rect);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			CorePlanLink info = InnerObject;
			if (!ReferenceEquals(info, null))
			{
				Graphics canvas = e.Graphics;
				// The side segments run across the link's orientation, so they get !vertical while
				// the center gets vertical.
				bool vertical = info.Orientation == LinkOrientation.VERTICAL;
				DrawFunction(canvas, function, !vertical);
				// Exactly one side carries the arrowhead: the left when ToLeft is set, otherwise
				// the right.
				DrawRect(canvas, left, !vertical, info.ToLeft);
				DrawCenterRect(canvas, center, vertical);
				DrawRect(canvas, right, !vertical, !info.ToLeft);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				// While this is set, OnMouseMove leaves the cursor unchanged.
				capture = true;
				offset = new Point(-e.X, -e.Y);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
				capture = false;
			else if (e.Button == MouseButtons.Right)
				ContextMenu.Show(this, e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (capture)
				return;

			Cursor newcur = Cursors.Default;
			// Side segments show a resize cursor along the link's orientation, the center one
			// across it, e.g. a HORIZONTAL link gives SizeWE on the sides and SizeNS on the
			// center.
			if (left.Contains(e.Location) || right.Contains(e.Location))
				newcur = InnerObject.Orientation == LinkOrientation.HORIZONTAL
											? Cursors.SizeWE
											: Cursors.SizeNS;
			else if (center.Contains(e.Location))
				newcur = InnerObject.Orientation == LinkOrientation.HORIZONTAL
											? Cursors.SizeNS
											: Cursors.SizeWE;
			Cursor = newcur;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (InnerObject != null)
				InnerObject.EditGUI();
		}

		protected override void OnPropertyChanged(string property)
		{
			base.OnPropertyChanged(property);
			// Property names are compared ignoring case; a position change rebuilds the region,
			// while an empty name or "LogicalAnd" only repaints.
			if (String.Compare(property, "Position", true) == 0)
				SetRegion();
			else if (string.IsNullOrEmpty(property) || (String.Compare(property, "LogicalAnd", true) == 0))
				Invalidate();
		}

		/// <summary>
		/// An entry with an empty name becomes a separator; otherwise the NDS_Check and NDS_Enabled
		/// bits of its State set the item's check and enabled state, and the Value rides in Tag for
		/// Action.
		/// </summary>
		protected override void OnContextMenu(ContextMenuStrip contextMenu)
		{
			base.OnContextMenu(contextMenu);
			MenuDescription[] list = (MenuDescription[])InnerObject.GetActionList();
			foreach (MenuDescription description in list)
			{
				string name = description.Name;
				if (String.IsNullOrEmpty(name))
				{
					contextMenu.Items.Add(new ToolStripSeparator());
				}
				else
				{
					ToolStripMenuItem newItem = new ToolStripMenuItem(description.Name, description.Bmp, Action);

					newItem.Checked = ((description.State & NamedDescriptionState.NDS_Check) != 0);
					newItem.Enabled = ((description.State & NamedDescriptionState.NDS_Enabled) != 0);

					newItem.CheckOnClick = true;
					newItem.Tag = description.Value;
					contextMenu.Items.Add(newItem);
				}
			}
		}

		/// <summary>
		/// Releases the designer container when disposing, then lets the base class finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		#endregion

		#region Component Designer generated code

		private bool capture;
		private bool selected;

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LinkControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "LinkControl";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
