namespace Quest.MaintenancePlan.UI.Components.Backup
{
    partial class BackupFileFormat
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Quest.MaintenancePlan.UI.Components.Alias.Button btReset;
        private Quest.MaintenancePlan.UI.Components.Alias.IntelliSenseTextBox txtValue;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupFileFormat));
            this.btReset = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.txtValue = new Quest.MaintenancePlan.UI.Components.Alias.IntelliSenseTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btReset
            // 
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btReset.Appearance.Options.UseFont = true;
            this.btReset.Name = "btReset";
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.AutoCompleteToken = '%';
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtValue.Properties.Appearance.Options.UseFont = true;
            this.txtValue.Properties.CloseOnLostFocus = false;
            this.txtValue.Properties.HideSelection = false;
            this.txtValue.Properties.Items.AddRange(new object[] {
            "%a|Abbreviated weekday name",
            "%A|Full weekday name",
            "%b|Abbreviated month name",
            "%B|Full month name",
            "%d|Day of the month (01-31)",
            "%H|Hour in 24h format (00-23)",
            "%I|Hour in 12h format (01-12)",
            "%j|Day of the year (001-366)",
            "%m|Month as a decimal number",
            "%M|Minute (00-59)",
            "%p|AM or PM designation",
            "%S|Second (00-59)",
            "%U|Week number with the first Sunday as the first day of week one (00-53)",
            "%w|Weekday as a decimal number with Sunday as 0 (0-6)",
            "%W|Week number with the first Monday as the first day of week one (00-53)",
            "%y|Year, last two digits (00-99)",
            "%Y|Year",
            "%Z|Timezone name or abbreviation",
            "%z|Timestamp",
            "%D|Backup database name",
            "%T|Backup type (Full, Diff, TLog)",
            "%DATE%|Short alias for %Y%m%d",
            "%TIME%|Short alias for %H%M%S",
            "%DATETIME%|Short alias for %Y%m%d%H%M%S",
            "%DEFAULTDIR%|Default backup folder for MSSQL",
            "%SERVER%|MSSQL Server name",
            "%INSTANCE%|MSSQL Instance name",
            "%EXT%|Backup file extension"});
            this.txtValue.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.txtValue.Properties.ShowPopupCloseButton = false;
            this.txtValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // BackupFileFormat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.txtValue);
            this.Name = "BackupFileFormat";
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
