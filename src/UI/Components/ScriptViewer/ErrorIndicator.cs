using System.Drawing;
using ActiproSoftware.SyntaxEditor;

namespace Quest.MaintenancePlan.UI.Components.ScriptViewer
{
	/// <summary>
	/// An indicator that marks a range of lines, such as those of an error or a warning.
	/// </summary>
	public class ErrorIndicator : SpanIndicator
	{
        private readonly int m_nStartLine;
        private readonly int m_nEndLine;
        private readonly Color m_clrBackground;
        private readonly Color m_clrForeground;

        /// <summary>
        /// Error
        /// </summary>
        /// <param name="pStartLine">Zero-based first line</param>
        /// <param name="pEndLine">Zero-based last line</param>
        /// <param name="pBackgroundColor">Background color</param>
        /// <param name="pForegroundColor">Foreground color</param>
        public ErrorIndicator(int pStartLine, int pEndLine, Color pBackgroundColor, Color pForegroundColor)
            : base("Error")
        {
            m_nStartLine = pStartLine;
            m_nEndLine = pEndLine;
            m_clrBackground = pBackgroundColor;
            m_clrForeground = pForegroundColor;
        }
    }
}
