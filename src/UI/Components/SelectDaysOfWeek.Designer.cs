namespace Quest.MaintenancePlan.UI.Components
{
    partial class SelectDaysOfWeek
    {
        private System.ComponentModel.IContainer components = null;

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
            this.daySelector = new Alias.TabControl();
            this.tpLong = new Alias.TabPage();
            this.Sunday = new Alias.CheckBox();
            this.Saturday = new Alias.CheckBox();
            this.Friday = new Alias.CheckBox();
            this.Thursday = new Alias.CheckBox();
            this.Wednesday = new Alias.CheckBox();
            this.Tuesday = new Alias.CheckBox();
            this.Monday = new Alias.CheckBox();
            this.tpShort = new Alias.TabPage();
            this.shortFriday = new Alias.CheckBox();
            this.shortThursday = new Alias.CheckBox();
            this.shortWednesday = new Alias.CheckBox();
            this.shortSunday = new Alias.CheckBox();
            this.shortTuesday = new Alias.CheckBox();
            this.shortSaturday = new Alias.CheckBox();
            this.shortMonday = new Alias.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.daySelector)).BeginInit();
            this.daySelector.SuspendLayout();
            this.tpLong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Sunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Saturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Friday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Thursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Wednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Monday.Properties)).BeginInit();
            this.tpShort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortWednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortSunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortTuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortSaturday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortMonday.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // daySelector
            // 
            this.daySelector.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.daySelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daySelector.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.daySelector.LookAndFeel.UseDefaultLookAndFeel = false;
            this.daySelector.Location = new System.Drawing.Point(0, 0);
            this.daySelector.Name = "daySelector";
            this.daySelector.SelectedTabPage = this.tpLong;
            this.daySelector.Size = new System.Drawing.Size(429, 44);
            this.daySelector.TabIndex = 0;
            this.daySelector.TabPages.AddRange(new Alias.TabPage[] { this.tpLong, this.tpShort });
            this.daySelector.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // 
            // tpLong
            // 
            this.tpLong.Controls.Add(this.Sunday);
            this.tpLong.Controls.Add(this.Saturday);
            this.tpLong.Controls.Add(this.Friday);
            this.tpLong.Controls.Add(this.Thursday);
            this.tpLong.Controls.Add(this.Wednesday);
            this.tpLong.Controls.Add(this.Tuesday);
            this.tpLong.Controls.Add(this.Monday);
            this.tpLong.Name = "tpLong";
            this.tpLong.Size = new System.Drawing.Size(429, 44);
            // 
            // Sunday
            // 
            this.Sunday.Location = new System.Drawing.Point(324, 24);
            this.Sunday.Name = "Sunday";
            this.Sunday.Properties.Caption = "";
            this.Sunday.Size = new System.Drawing.Size(102, 19);
            this.Sunday.TabIndex = 6;
            // 
            // Saturday
            // 
            this.Saturday.Location = new System.Drawing.Point(324, 3);
            this.Saturday.Name = "Saturday";
            this.Saturday.Properties.Caption = "";
            this.Saturday.Size = new System.Drawing.Size(102, 19);
            this.Saturday.TabIndex = 5;
            // 
            // Friday
            // 
            this.Friday.Location = new System.Drawing.Point(214, 3);
            this.Friday.Name = "Friday";
            this.Friday.Properties.Caption = "";
            this.Friday.Size = new System.Drawing.Size(104, 19);
            this.Friday.TabIndex = 4;
            // 
            // Thursday
            // 
            this.Thursday.Location = new System.Drawing.Point(103, 24);
            this.Thursday.Name = "Thursday";
            this.Thursday.Properties.Caption = "";
            this.Thursday.Size = new System.Drawing.Size(105, 19);
            this.Thursday.TabIndex = 3;
            // 
            // Wednesday
            // 
            this.Wednesday.Location = new System.Drawing.Point(103, 3);
            this.Wednesday.Name = "Wednesday";
            this.Wednesday.Properties.Caption = "";
            this.Wednesday.Size = new System.Drawing.Size(105, 19);
            this.Wednesday.TabIndex = 2;
            // 
            // Tuesday
            // 
            this.Tuesday.Location = new System.Drawing.Point(3, 24);
            this.Tuesday.Name = "Tuesday";
            this.Tuesday.Properties.Caption = "";
            this.Tuesday.Size = new System.Drawing.Size(94, 19);
            this.Tuesday.TabIndex = 1;
            // 
            // Monday
            // 
            this.Monday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Monday.Location = new System.Drawing.Point(3, 3);
            this.Monday.Name = "Monday";
            this.Monday.Properties.Caption = "";
            this.Monday.Size = new System.Drawing.Size(94, 19);
            this.Monday.TabIndex = 0;
            // 
            // tpShort
            // 
            this.tpShort.Controls.Add(this.shortFriday);
            this.tpShort.Controls.Add(this.shortThursday);
            this.tpShort.Controls.Add(this.shortWednesday);
            this.tpShort.Controls.Add(this.shortSunday);
            this.tpShort.Controls.Add(this.shortTuesday);
            this.tpShort.Controls.Add(this.shortSaturday);
            this.tpShort.Controls.Add(this.shortMonday);
            this.tpShort.Name = "tpShort";
            this.tpShort.Size = new System.Drawing.Size(422, 41);
            // 
            // shortFriday
            // 
            this.shortFriday.Location = new System.Drawing.Point(231, 3);
            this.shortFriday.Name = "shortFriday";
            this.shortFriday.Properties.Caption = "";
            this.shortFriday.Size = new System.Drawing.Size(51, 19);
            this.shortFriday.TabIndex = 26;
            // 
            // shortThursday
            // 
            this.shortThursday.Location = new System.Drawing.Point(174, 3);
            this.shortThursday.Name = "shortThursday";
            this.shortThursday.Properties.Caption = "";
            this.shortThursday.Size = new System.Drawing.Size(59, 19);
            this.shortThursday.TabIndex = 25;
            // 
            // shortWednesday
            // 
            this.shortWednesday.Location = new System.Drawing.Point(117, 3);
            this.shortWednesday.Name = "shortWednesday";
            this.shortWednesday.Properties.Caption = "";
            this.shortWednesday.Size = new System.Drawing.Size(59, 19);
            this.shortWednesday.TabIndex = 24;
            // 
            // shortSunday
            // 
            this.shortSunday.Location = new System.Drawing.Point(345, 3);
            this.shortSunday.Name = "shortSunday";
            this.shortSunday.Properties.Caption = "";
            this.shortSunday.Size = new System.Drawing.Size(57, 19);
            this.shortSunday.TabIndex = 23;
            // 
            // shortTuesday
            // 
            this.shortTuesday.Location = new System.Drawing.Point(60, 3);
            this.shortTuesday.Name = "shortTuesday";
            this.shortTuesday.Properties.Caption = "";
            this.shortTuesday.Size = new System.Drawing.Size(58, 19);
            this.shortTuesday.TabIndex = 22;
            // 
            // shortSaturday
            // 
            this.shortSaturday.Location = new System.Drawing.Point(288, 3);
            this.shortSaturday.Name = "shortSaturday";
            this.shortSaturday.Properties.Caption = "";
            this.shortSaturday.Size = new System.Drawing.Size(57, 19);
            this.shortSaturday.TabIndex = 21;
            // 
            // shortMonday
            // 
            this.shortMonday.Location = new System.Drawing.Point(3, 3);
            this.shortMonday.Name = "shortMonday";
            this.shortMonday.Properties.Caption = "";
            this.shortMonday.Size = new System.Drawing.Size(57, 19);
            this.shortMonday.TabIndex = 20;
            // 
            // SelectDaysOfWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.daySelector);
            this.Name = "SelectDaysOfWeek";
            this.Size = new System.Drawing.Size(429, 44);
            ((System.ComponentModel.ISupportInitialize)(this.daySelector)).EndInit();
            this.daySelector.ResumeLayout(false);
            this.tpLong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Sunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Saturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Friday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Thursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Wednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Monday.Properties)).EndInit();
            this.tpShort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shortFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortWednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortSunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortTuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortSaturday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shortMonday.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Quest.MaintenancePlan.UI.Components.Alias.TabControl daySelector;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage tpLong;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage tpShort;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Sunday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Saturday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Friday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Thursday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Wednesday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Tuesday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox Monday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortFriday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortThursday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortWednesday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortSunday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortTuesday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortSaturday;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox shortMonday;

    }
}
