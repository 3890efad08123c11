using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    /// <summary>
    /// Base of the program's forms: the program's font, centred on its owner, not in the taskbar.
    /// </summary>
    public class CoreForm : Form
    {
        public CoreForm()
        {
            this.Font = CacheFont.Font;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
