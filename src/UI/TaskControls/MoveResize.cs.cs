/*
 * Draws a task as a box on a plan surface and lets the user select, move and resize it with the
 * mouse or the keyboard. While no button is held, SetOperation reads where the pointer sits in the
 * box's border and picks the edge, corner or Move. Once the left button is down, each mouse move
 * passes the pointer to SetPosition, which applies that operation to the size and location. Ctrl
 * and Alt arrow keys set a temporary operation and call SetPosition with a made-up point. Painting
 * draws a hatched frame with eight handles when the box is selected, then the fill, the icon, the
 * name and the description.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.UI.PlanControls;
using DevExpress.XtraEditors;
namespace Quest.MaintenancePlan.UI.TaskControls
{
    /// <summary>
    /// Summary description for MoveResize.
    /// </summary>
    public class MoveResize : AbstractTaskControl
    {
        /// <summary>
        /// The part of the box a drag changes: one edge, one corner, or Move for the whole box.
        /// SetOperation sets it from the pointer position and SetPosition reads it. Each name pairs
        /// a horizontal and a vertical side, so RightUp is the top-right corner.
        /// </summary>
        private enum Operation
        {
            None,
            UpLeft,
            DownLeft,
            MiddleLeft,
            RightUp,
            MiddleUp,
            RightDown,
            RightMiddle,
            MiddleDown,
            Move
        }
        // From gdi32.dll
        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr CreateBitmap(int nWidth, int nHeight, int nPlanes, int nBitsPerPixel,
        [MarshalAs(UnmanagedType.LPArray)] short[] lpvBits);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Row pattern for the selection frame's texture: each of the eight entries gives one row
        /// of the eight-by-eight bitmap built by CreateBitmapFromPattern.
        /// </summary>
        private static readonly short[] mask = new short[] { 85, 170, 85, 170, 85, 170,
            85, 170 };
        // Create a bitmap using mask - helper function
        private static Bitmap CreateBitmapFromPattern(short[] pattern)
        {
            // Eight by eight, one bit per pixel, matching the eight entries of the mask; drawn
            // pixel by pixel, since gdi32 is not there under Mono: a set bit (high bit first) is
            // white, a clear one black, as a monochrome GDI bitmap shows them.
            Bitmap bitmap = new Bitmap(8, 8);
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 8; x++)
                    bitmap.SetPixel(x, y, (pattern[y] & (0x80 >> x)) != 0 ? Color.White : Color.Black);
            return bitmap;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing delegate for OnAddConstraint. AddConstraint raises it from the context menu,
        /// with this control as the sender.
        /// </summary>
        private EventHandler addConstraint;
        public event EventHandler OnAddConstraint
        {
            add
            {
                addConstraint += value;
            }
            remove
            {
                addConstraint-= value;
            }
        }


        private static readonly Pen drawPen = new Pen(Color.Black, 1);
        /// <summary>
        /// Hatch brush shared by every instance. The first constructor to run builds it, and later
        /// instances reuse it.
        /// </summary>
        private static TextureBrush brush = null;
        /// <summary>
        /// Width in pixels of the border band that serves as a resize grip. It is also the keyboard
        /// step, and twice this value is the smallest size SetPosition accepts.
        /// </summary>
        private static readonly int boxSize = 8;
        private static readonly Brush whiteBrush = new SolidBrush(Color.White);
        private static readonly Font fontName = new Font("Tahoma", 8, FontStyle.Bold);
        private static readonly Font fontDesc = new Font("Tahoma", 8);
        // Each text line is drawn unwrapped into a one-line rectangle, so what doesn't fit is cut at
        // the box's edge rather than showing as fragments under the line.
        private static readonly StringFormat lineFormat = new StringFormat(StringFormatFlags.LineLimit | StringFormatFlags.NoWrap);
        /// <summary>
        /// True while the left button is held. OnMouseMove then moves or resizes the box instead of
        /// choosing a new operation.
        /// </summary>
        private bool capture = false;
        private Operation operation = Operation.None;
        /// <summary>
        /// Mouse-down point, negated. Move adds it so the grabbed spot stays under the cursor.
        /// Example: press at (20,15) gives (-20,-15); a move to (25,18) then shifts the box by
        /// (5,3).
        /// </summary>
        private Point offset = new Point(0, 0);
        /// <summary>
        /// Set by focus or a left click. It makes PaintBox draw the hatched frame and the handles.
        /// </summary>
        private bool selected = false;
        #region Constructor & Destructor
        public MoveResize()
		{
			InitializeComponent();
            // The control must take focus to receive the arrow keys handled in OnKeyDown.
            TabStop = true;

            // Only the first instance builds the shared brush, from the mask pattern, at the
            // bitmap's own size.
            if (MoveResize.brush == null)
            {
                Bitmap HatchBitmap = CreateBitmapFromPattern(mask);
                MoveResize.brush = new TextureBrush((Image)HatchBitmap,
                    new Rectangle(new Point(0, 0),
                    HatchBitmap.PhysicalDimension.ToSize()));
                HatchBitmap.Dispose();
            }
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MoveResize";
            this.Size = new System.Drawing.Size(163, 121);
            this.ResumeLayout(false);
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Edit and Delete are always added. Enable or Disable and Add constraint appear only when
        /// the task's parent is a CoreMaintenanceSubplan with SubplanAllowesSteps set. The toggle's
        /// label follows the task's current Enabled state.
        /// </summary>
        protected override void OnContextMenu(ContextMenuStrip contextMenu)
        {
            base.OnContextMenu(contextMenu);
            CoreMaintenanceSubplan subplan = this.InnerObject.Parent as CoreMaintenanceSubplan;         
            contextMenu.Items.Add(Quest.MaintenancePlan.Properties.Resources.strEdit, null, this.Edit);
            if (subplan != null && subplan.SubplanAllowesSteps)
            {
                contextMenu.Items.Add(this.InnerObject.Enabled ? Quest.MaintenancePlan.Properties.Resources.strDisable : Quest.MaintenancePlan.Properties.Resources.strEnable, null, this.Enable);
            }
            contextMenu.Items.Add(new ToolStripSeparator());
            if (subplan != null && subplan.SubplanAllowesSteps)
            {
                contextMenu.Items.Add(Quest.MaintenancePlan.Properties.Resources.strAddConstraint, null, this.AddConstraint);
                contextMenu.Items.Add(new ToolStripSeparator());
            }
            contextMenu.Items.Add(Quest.MaintenancePlan.Properties.Resources.strDelete, null, this.Delete);
        }

        /// <summary>
        /// A new brush on each read: light grey for a disabled task, otherwise white.
        /// </summary>
        private SolidBrush FillBrush
        {
            get
            {
                // Disabled tasks are drawn with a grey fill; a box whose task is gone, white.
                if (this.InnerObject != null && !this.InnerObject.Enabled)
                {
                    return new SolidBrush(Color.LightGray);
                }
                return new SolidBrush(Color.White);
            }
        }
        /// <summary>
        /// Flips the task's state: an enabled task gets Disabled set, any other gets Enabled set.
        /// Repainting then shows the new fill from FillBrush. Nothing happens when there is no
        /// task.
        /// </summary>
        private void Enable(object sender, EventArgs e)
        {
            CorePlanTask task = InnerObject;
            if (task == null)
            {
                return;
            }
            if (task.Enabled)
            {
                task.Disabled = true;
            }
            else
            {
                task.Enabled = true;
            }
            Invalidate();
        }
        private void AddConstraint(object sender, EventArgs e)
        {
            if (addConstraint != null)
            {
                addConstraint(this, EventArgs.Empty);
            }
        }
        private void Edit(object sender, EventArgs e)
        {
            InnerObject.EditGUI();
        }

        /// <summary>
        /// Moving the control to child index 0 puts it first in z-order, so it paints above
        /// overlapping sibling boxes.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            selected = true;
            if (Parent != null)
            {
                Parent.Controls.SetChildIndex(this, 0);
            }
            Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            selected = false;
            Invalidate();
        }
        /// <summary>
        /// The SizeAll cursor is set only for an interior press. On an edge, SetOperation has
        /// already set a resize cursor. The offset is recorded on every left press so that Move can
        /// use it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                if (!selected)
                {
                    selected = true;
                    Invalidate();
                }
                if (!capture && operation == Operation.Move)
                {
                    this.Cursor = Cursors.SizeAll;
                }
                capture = true;
                this.offset = new Point(-e.X, -e.Y);
            }
        }
        /// <summary>
        /// Releasing the left button ends the drag and restores the cursor. A right click opens the
        /// control's ContextMenu at the click point.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                capture = false;
                this.Cursor = Cursors.Default;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.ContextMenu.Show(this, e.Location);
            }
            base.OnMouseUp(e);
        }
        /// <summary>
        /// e.X and e.Y are client coordinates, which move with the control. That is why SetPosition
        /// treats them as relative to the box's current bounds.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (capture)
            {
                SetPosition(new Point(e.X, e.Y));
            }
            else
            {
                SetOperation(new Point(e.X, e.Y));
            }
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            if (this.InnerObject != null)
            {
                this.InnerObject.EditGUI();
            }
            else
            {
                base.OnDoubleClick(e);
            }
        }
        /// <summary>
        /// Alt+arrows resize from the right or bottom edge by boxSize. For example, Width 163 with
        /// Alt+Left passes (155,0) under RightMiddle, giving width 155. Ctrl+arrows move the box by
        /// boxSize. Any other key combined with Alt or Ctrl is still marked handled.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Operation op = this.operation;
            try
            {
                if (e.Alt)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            this.operation = Operation.RightMiddle;
                            SetPosition(new Point(this.Width - MoveResize.boxSize, 0));
                            break;
                        case Keys.Right:
                            this.operation = Operation.RightMiddle;
                            SetPosition(new Point(this.Width + MoveResize.boxSize, 0));
                            break;
                        case Keys.Up:
                            this.operation = Operation.MiddleDown;
                            SetPosition(new Point(0, this.Height - MoveResize.boxSize));
                            break;
                        case Keys.Down:
                            this.operation = Operation.MiddleDown;
                            SetPosition(new Point(0, this.Height + MoveResize.boxSize));
                            break;
                    }
                    e.Handled = true;
                }
                else if (e.Control)
                {
                    // With a zero offset, Move shifts the location by exactly the point passed in.
                    this.operation = Operation.Move;
                    this.offset = new Point(0, 0);
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            SetPosition(new Point(-MoveResize.boxSize, 0));
                            break;
                        case Keys.Right:
                            SetPosition(new Point(MoveResize.boxSize, 0));
                            break;
                        case Keys.Up:
                            SetPosition(new Point(0, -MoveResize.boxSize));
                            break;
                        case Keys.Down:
                            SetPosition(new Point(0, MoveResize.boxSize));
                            break;
                    }
                    e.Handled = true;
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
            finally
            {
                // Restores the operation chosen by hovering, so a later mouse drag is not affected
                // by the key's temporary one.
                this.operation = op;
            }
        }
        #endregion
        #region Helpers
        /// <summary>
        /// Set mouse cursor by moved point
        /// </summary>
        /// <param name="point"></param>
        private void SetOperation(Point point)
        {
            // Points within boxSize of the left or top, or at or beyond Width-boxSize or
            // Height-boxSize, fall in a grip band. The left column is tested first, then the top
            // row, so the top-left overlap is UpLeft. Example on a 163x121 box: (160,5) is
            // RightUp, (5,60) is MiddleLeft, and (80,60) is Move.
            int boxSize = MoveResize.boxSize;
            int width = this.Width - MoveResize.boxSize;
            int height = this.Height - MoveResize.boxSize;
            if (point.X <= boxSize)
            {
                if (point.Y <= boxSize)
                {
                    operation = Operation.UpLeft;
                }
                else if (point.Y >= height)
                {
                    operation = Operation.DownLeft;
                }
                else
                {
                    operation = Operation.MiddleLeft;
                }
            }
            else if (point.Y <= boxSize)
            {
                if (point.X >= width)
                {
                    operation = Operation.RightUp;
                }
                else
                {
                    operation = Operation.MiddleUp;
                }
            }
            else if (point.X >= width)
            {
                if (point.Y >= height)
                {
                    operation = Operation.RightDown;
                }
                else
                {
                    operation = Operation.RightMiddle;
                }
            }
            else if (point.Y >= height)
            {
                operation = Operation.MiddleDown;
            }
            else
            {
                operation = Operation.Move;
            }
            // Each corner pair gets its diagonal cursor and each edge pair its straight one. Move
            // gets the default cursor until a press sets SizeAll.
            switch(operation)
            {
                case Operation.UpLeft:
                case Operation.RightDown:
                    this.Cursor = Cursors.SizeNWSE;
                    break;
                case Operation.DownLeft:
                case Operation.RightUp:
                    this.Cursor = Cursors.SizeNESW;
                    break;
                case Operation.RightMiddle:
                case Operation.MiddleLeft:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case Operation.MiddleUp:
                case Operation.MiddleDown:
                    this.Cursor = Cursors.SizeNS;
                    break;
                default:
                    this.Cursor = Cursors.Default;
                    break;
            }
        }
        /// <summary>
        /// Modify control's position and dimension
        /// </summary>
        /// <param name="point">Cursor new position</param>
        private void SetPosition(Point point)
        {
            // For a right or bottom edge the point becomes the new width or height. For a left or
            // top edge it is how far that edge moved: it is subtracted from the size and added to
            // the location. Example: UpLeft with (-10,5) on a 163x121 box at (40,40) gives 173x116
            // at (30,45).
            Size newSize = new Size(this.Width, this.Height);
            Point newPosition = this.Location;
            switch (operation)
            {
                case Operation.RightDown:
                    newSize = new Size(point.X, point.Y);
                    break;
                case Operation.UpLeft:
                    newSize = new Size(this.Width - point.X, this.Height - point.Y);
                    newPosition = new Point(this.Location.X + point.X, this.Location.Y + point.Y);
                    break;
                case Operation.RightUp:
                    newSize = new Size(point.X, this.Height - point.Y);
                    newPosition = new Point(this.Location.X, this.Location.Y + point.Y);
                    break;
                case Operation.DownLeft:
                    newSize = new Size(this.Width - point.X, point.Y);
                    newPosition = new Point(this.Location.X + point.X, this.Location.Y);
                    break;
                case Operation.RightMiddle:
                    newSize = new Size(point.X, this.Height);
                    break;
                case Operation.MiddleLeft:
                    newSize = new Size(this.Width - point.X, this.Height);
                    newPosition = new Point(this.Location.X + point.X, this.Location.Y);
                    break;
                case Operation.MiddleUp:
                    newSize = new Size(this.Width, this.Height - point.Y);
                    newPosition = new Point(this.Location.X, this.Location.Y + point.Y);
                    break;
                case Operation.MiddleDown:
                    newSize = new Size(this.Width, point.Y);
                    break;
                case Operation.Move:
                    newPosition = new Point(this.Location.X + point.X + this.offset.X, this.Location.Y + point.Y + this.offset.Y);
                    break;
            }
            // Without a BoxConteiner parent the computed bounds are dropped and the control stays
            // as it is.
            BoxConteiner container = this.Parent as BoxConteiner;
            if (Object.ReferenceEquals(container, null))
            {
                return;
            }
            var horizontalScroll = container.HorizontalScroll;
            var verticalScroll = container.VerticalScroll;
            int x = horizontalScroll.Value;
            int y = verticalScroll.Value;
            // A position left of or above zero scrolls the container back by the overshoot,
            // clamped to the scroll minimum. For a resize, the overshoot is also taken off the
            // size, so the opposite edge stays put. Example: MiddleLeft giving X -5 and width 170
            // ends as X 0 with width 165. A Move keeps its size and is only pinned to zero.
            if (newPosition.X < 0 || newPosition.Y < 0)
            {
                if (x > 0 && newPosition.X < 0)
                {
                    x = Math.Max(x + newPosition.X, horizontalScroll.Minimum);
                }
                if (y > 0 && newPosition.Y < 0)
                {
                    y = Math.Max(y + newPosition.Y, verticalScroll.Minimum);
                }
                if (operation != Operation.Move)
                {
                    if (newPosition.X < 0)
                    {
                        newSize.Width += newPosition.X;
                    }
                    if (newPosition.Y < 0)
                    {
                        newSize.Height += newPosition.Y;
                    }
                }
                if (newPosition.X < 0)
                {
                    newPosition.X = 0;
                }
                if (newPosition.Y < 0)
                {
                    newPosition.Y = 0;
                }
            }
            // Layout stays suspended while the scroll values and bounds change. The finally block
            // resumes it with a layout pass even if a setter throws.
            container.SuspendLayout();
            try
            {
                container.HorizontalScroll.Value = x;
                container.VerticalScroll.Value = y;
                // Size and location change together, and only when both sides exceed 2*boxSize
                // (16). A smaller result drops the whole update, but the scroll values set above
                // remain.
                int minWidthHeightXY = MoveResize.boxSize * 2;
                if (newSize.Width > minWidthHeightXY && newSize.Height > minWidthHeightXY)
                {
                    this.Size = newSize;
                    this.Location = newPosition;
                    this.Invalidate();
                }
            }
            finally
            {
                container.ResumeLayout(true);
            }
        }
        #endregion
        #region Painting
        /// <summary>
        /// Left empty because PaintBox covers every pixel itself: either the fill alone, or the
        /// frame bands plus the inner fill.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            PaintBox(e.Graphics);
            
        }
        /// <summary>
        /// Draws the selection border, the task icon, its name and description
        /// </summary>
        /// <param name="graphics"></param>
        private void PaintBox(Graphics graphics)
        {  
            // When selected, four boxSize bands of hatch line the edges. Seven-pixel handles go on
            // the corners and edge midpoints; for example, Width 163 gives right 155 and a
            // top-middle handle at X 77. The drawing area then shrinks by boxSize on every side.
            int size = MoveResize.boxSize;
            Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
            if (selected)
            {
                graphics.FillRectangle(MoveResize.brush, new Rectangle(0, 0, size, bounds.Height));
                graphics.FillRectangle(MoveResize.brush, new Rectangle(bounds.Width - size, 0, size, bounds.Height));
                graphics.FillRectangle(MoveResize.brush, new Rectangle(0, 0, bounds.Width, size));
                graphics.FillRectangle(MoveResize.brush, new Rectangle(0, bounds.Height - size, bounds.Width, size));

                int handleSize = size - 1;
                int right = bounds.Width - handleSize - 1;
                int bottom = bounds.Height - handleSize - 1;
                Point[] handles = new Point[]
                {
                    new Point(right / 2, 0),
                    new Point(right / 2, bottom),
                    new Point(0, bottom / 2),
                    new Point(right, bottom / 2),
                    new Point(0, 0),
                    new Point(right, 0),
                    new Point(0, bottom),
                    new Point(right, bottom)
                };
                foreach (Point handle in handles)
                {
                    Rectangle handleRect = new Rectangle(handle.X, handle.Y, handleSize, handleSize);
                    graphics.FillRectangle(whiteBrush, handleRect);
                    graphics.DrawRectangle(drawPen, handleRect);
                }
                bounds.Inflate(-size, -size);
            }
            graphics.FillRectangle(FillBrush, bounds);
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the
            // outline inside the filled area.
            bounds.Width -= 1;
            bounds.Height -= 1;
            graphics.DrawRectangle(drawPen, bounds);

            CorePlanTask task = InnerObject;
            if (task == null)
            {
                return;
            }
            // Three pixels of padding inside the outline. Text is drawn only when a task exists.
            bounds.Inflate(-3, -3);
            Rectangle drawRect = new Rectangle(bounds.Location, bounds.Size);
            Bitmap icon = task.DefinitionBitmap(true);
            if (icon != null)
            {
                // The icon's top comes from the height difference, is raised to at least bounds.Y,
                // and is clipped to the padded area in both directions.
                int top = (bounds.Height - icon.Height) / 2;
                if (top < bounds.Y)
                {
                    top = bounds.Y;
                }
                drawRect = new Rectangle(bounds.X, top, icon.Width, icon.Height);
                if (drawRect.Width > bounds.Width)
                {
                    drawRect.Width = bounds.Width;
                }
                if (drawRect.Height > bounds.Height)
                {
                    drawRect.Height = bounds.Height;
                }
                graphics.DrawImage(icon, drawRect);
            }
            // When there is no icon, drawRect still equals bounds, so this returns and no text is
            // drawn. When the icon fills the whole width, no text is drawn either.
            if (bounds.Width <= drawRect.Width)
            {
                return;
            }
            // The text column starts three pixels right of the icon and three pixels down, and is
            // narrowed by the icon's width.
            bounds.Offset(new Point(drawRect.Width + 3, 3));
            bounds.Width -= drawRect.Width;
            bounds.Height -= 3;
            drawRect = new Rectangle(bounds.X, bounds.Y, bounds.Width, fontName.Height + 3);
            CoreMaintenanceSubplan subplan = task.Parent as CoreMaintenanceSubplan;
            // The bold name row, one font height plus three pixels tall, is drawn only for
            // subplans that allow steps. The description lines begin below it.
            if (subplan != null && subplan.SubplanAllowesSteps)
            {
                graphics.DrawString(((CoreSQLTask)task).TaskName, fontName, Brushes.Black, drawRect, lineFormat);
                drawRect.Offset(new Point(0, fontName.Height + 3));
            }
            int limit = bounds.Height + bounds.Y;
            int lineHeight = fontDesc.Height + 3;
            // Each description line takes fontDesc.Height+3 pixels. Drawing stops at the first
            // line whose bottom would reach the area's lower limit, so lines that do not fit are
            // never drawn.
            foreach (string line in task.Description)
            {
                if (drawRect.Y + lineHeight >= limit)
                {
                    return;
                }
                graphics.DrawString(line, fontDesc, Brushes.Black, drawRect, lineFormat);
                drawRect.Offset(new Point(0, lineHeight));
            }
        }
        #endregion
    }
}
