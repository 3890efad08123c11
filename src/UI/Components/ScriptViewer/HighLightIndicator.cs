using System.Drawing;
using ActiproSoftware.SyntaxEditor;

namespace Quest.MaintenancePlan.UI.Components.ScriptViewer
{
	/// <summary>
	/// An indicator that highlights a span of text.
	/// </summary>
	public class HighLightIndicator : SpanIndicator
	{
        /// <summary>
        /// The constructor always overwrites these defaults with its arguments, so they never reach
        /// a shown instance.
        /// </summary>
        public static Color m_s_DefaultForeground = Color.Black;
        public static Color m_s_DefaultBackground = Color.LightBlue;
        public const int c_nDisplayPriority = 15;

        private Color m_clrForeground = m_s_DefaultForeground;
        private Color m_clrBackground = m_s_DefaultBackground;

        /// <summary>
        /// HighLight
        /// </summary>
        /// <param name="pBackgroundColor">Background color</param>
        /// <param name="pForegroundColor">Foreground color</param>
        public HighLightIndicator(Color pBackgroundColor, Color pForegroundColor)
            : base("HighLight")
        {
            m_clrBackground = pBackgroundColor;
            m_clrForeground = pForegroundColor;
        }

        /// <summary>
        /// No change font
        /// </summary>
        public override bool HasFontChange
        {
            // Only colors change; the font is reported as unchanged.
            get { return false; }
        }
    }
}
