/*
 * A label that draws an etched horizontal line beside its text, leaving a gap of Space pixels.
 * OnPaint draws the line first through PaintLine, then the base label paints the text. PaintLine
 * measures the text, takes the line's horizontal span from the alignment (mirrored for
 * right-to-left) and its height from TextAlign, and draws a line on both sides when the text is
 * centered.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
	[ToolboxItem(true)]
	public class LabeledLine : System.Windows.Forms.Label
	{
		private int space;

    /// <summary>
		/// Constructor
    /// </summary>
		public LabeledLine()
		{		
			// workaround - in .NET 2 it's null for Form Designer as default
			this.Font = CacheFont.Font;
			// Anchoring left and right with AutoSize off lets the label, and so the line, stretch
			// with the parent's width.
			Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			AutoSize = false;
		}

		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int Space
		{
			get { return space; }
			set 
			{ 
				this.space = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			PaintLine(e.Graphics);
			base.OnPaint (e);
		}

		protected void PaintLine(Graphics g)
		{
			SizeF size = g.MeasureString(Text, Font);

			int x1 = 0, x2 = this.Width;

			switch (GetHorizontalAlignment())
			{
				case HorizontalAlignment.Left:
					// Left text: the line runs from the text's right edge plus the gap to the
					// control's right edge.
					x1 = (int)size.Width + space;
					break;
				case HorizontalAlignment.Right:
					x2 = this.Width - (int)size.Width - space;
					break;
				case HorizontalAlignment.Center:
					// Centered text, e.g. Width 200 and text 60 wide: the first segment ends at 70
					// - space, and the second starts at 130 + space.
					x2 = (this.Width - (int)size.Width) / 2 - space;
					break;
			}

			// Top alignments keep this value, the middle of the measured text.
			int y = (int)size.Height / 2;

			switch (this.TextAlign)
			{
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					y = this.Height / 2;
					break;

				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					// For example, Height 30 and text height 14 give y = 30 - 7 - 2 = 21.
					y = this.Height - (int)(size.Height / 2) - 2;
					break;
			}

			Draw3DLine(g, x1, y, x2, y);

			if (this.TextAlign == ContentAlignment.TopCenter ||
				this.TextAlign == ContentAlignment.MiddleCenter ||
				this.TextAlign == ContentAlignment.BottomCenter)
			{
				x1 = (this.Width + (int)size.Width) / 2 + space;
				x2 = this.Width;
				Draw3DLine(g, x1, y, x2, y);
			}
		}
			
		protected HorizontalAlignment GetHorizontalAlignment()
		{
			switch (this.TextAlign)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					// Right-to-left mirrors the text side, so the line goes on the opposite side.
					if (this.RightToLeft != RightToLeft.Yes)
					  return HorizontalAlignment.Left;
					else
              return HorizontalAlignment.Right;

				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					if (this.RightToLeft != RightToLeft.Yes)
					  return HorizontalAlignment.Right;
					else
              return HorizontalAlignment.Left;
			}
			return HorizontalAlignment.Center;
		}
			
		protected void Draw3DLine(Graphics g, int x1, int y1, int x2, int y2)
		{
			g.DrawLine(SystemPens.ControlDark, x1, y1, x2 , y2);
			// A light row one pixel below the dark row gives the etched look.
			g.DrawLine(SystemPens.ControlLightLight, x1, y1 + 1, x2, y2 + 1);
		}
	}
}
