/*
 * Edits a backup task's file-name template in a text box bound to the task's BackupFileTemplate
 * property, with %-prefixed tokens offered for completion. Once Instance exists,
 * OnInitializeInstance binds the text and ties Enabled to the task's CanChangeTimeStamp. Later
 * LiteSpeed or connection changes re-read Enabled, and a change of BackupFileTemplate is passed on
 * as FormatChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Components.Backup
{
    public partial class BackupFileFormat : Alias.AbstractBackupFileFormat
    {
        /// <summary>
        /// Raised only when OnPropertyChanged sees BackupFileTemplate; other property names pass
        /// through without raising it.
        /// </summary>
        public event EventHandler FormatChanged;

        public BackupFileFormat()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DefaultValue(false)]
        public bool EnabledAlways
        {
            // True exactly when Enabled has no data binding, so the control keeps whatever Enabled
            // value it was last given.
            get { return object.ReferenceEquals(this.DataBindings["Enabled"], null); }
            set
            {
                if (value)
                {
                    var binding = this.DataBindings["Enabled"];
                    if (binding != null)
                        this.DataBindings.Remove(binding);
                }
                else
                {
                    var binding = this.DataBindings["Enabled"];
                    // The binding is added only if none exists, so setting false twice never
                    // duplicates it, and only when Instance is present; with a null Instance the
                    // getter still reports true.
                    if (object.ReferenceEquals(binding, null) && !object.ReferenceEquals(this.Instance, null))
                    {
                       BindingUtils.Bind(this, "Enabled", this.Instance, "CanChangeTimeStamp");
                    }
                }
            }
        }

        private void RefreshEnabled()
        {
            BindingUtils.SafeReadValue(this, "Enabled");
        }

        protected override void LiteSpeedEnabledChanged()
        {
            base.LiteSpeedEnabledChanged();
            RefreshEnabled();
        }

        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            RefreshEnabled();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            BindingUtils.Bind(txtValue, "Text", this.Instance, "BackupFileTemplate");
            // Done here rather than in the constructor because the Enabled binding is only made
            // when Instance is non-null.
            EnabledAlways = false;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if ("BackupFileTemplate".Equals(property))
            {
                if (FormatChanged != null)
                    FormatChanged(this, EventArgs.Empty);
                
            }
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // Copies the task's BackupFileFormatTemplate into the text box, which is bound to a
            // different property, BackupFileTemplate.
            txtValue.Text = Instance.BackupFileFormatTemplate;
        }
    }
}
