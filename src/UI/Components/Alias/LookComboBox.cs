using System.ComponentModel;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    /// <summary>
    /// A drop-down list of named values in the program's font.
    /// </summary>
    public class LookComboBox : DevExpress.XtraEditors.LookUpEdit
    {
        public LookComboBox()
        {
            this.Font = CacheFont.Font;
        }

        public LookComboBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Raised as the list drops down, so that its items can be read then.
        /// </summary>
        public event System.EventHandler FillDataSource;

        protected override void OnDropDown(System.EventArgs e)
        {
            if (FillDataSource != null)
                FillDataSource(this, e);
            base.OnDropDown(e);
        }
    }
}
