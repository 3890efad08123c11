using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    /// <summary>
    /// Base of the program's user controls: the program's font.
    /// </summary>
    public class CoreControl : UserControl
    {
        public CoreControl()
        {
            this.Font = CacheFont.Font;
        }
    }
}
