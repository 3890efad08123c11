/*
 * Draws a label whose background is a horizontal gradient from BackColor on the left to BackColor2
 * on the right.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
    class AdvancedLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Starts as the system control color, but the constructor overwrites it with BackColor. A
        /// later BackColor change does not update it, so the label shows a gradient only once the
        /// two colors differ.
        /// </summary>
        Color mBcolor2 = System.Drawing.SystemColors.Control;
        public Color BackColor2
        {
            get { return mBcolor2; }
            set { mBcolor2 = value; }
        }

        public AdvancedLabel()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;                      
            BackColor2 = BackColor;            
            Font = CacheFont.Font;         
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {                        
            // The brush spans the whole client area while only the clip rectangle is filled, so a
            // partial repaint matches the colors of the full gradient. The base background is not
            // painted.
            Rectangle r = ClientRectangle;         
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(r.Left,
                                                                                ClientRectangle.Top,
                                                                                ClientRectangle.Width,
                                                                                ClientRectangle.Height),
                                                                                BackColor,
                                                                                mBcolor2,
                                                                                0f))
            {
                pevent.Graphics.FillRectangle(brush,
                                                pevent.ClipRectangle.Left,
                                                pevent.ClipRectangle.Top,
                                                pevent.ClipRectangle.Width,
                                                pevent.ClipRectangle.Height);
            }
        }
    }
}
