namespace Quest.MaintenancePlan.UI.EditControls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Designer part of the <see cref="SmartDiffGeneralCtrl"/> class.
    /// </summary>
    public partial class SmartDiffGeneralCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Database selection control.
        /// </summary>
        protected Components.SelectDatabasesControl selectDatabases;

        /// <summary>
        /// Destination selection control.
        /// </summary>
        private Components.SelectSmartDiffDest Destination;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectDatabases = new Components.SelectDatabasesControl();
            this.Destination = new Components.SelectSmartDiffDest();
            this.SuspendLayout();

            // selectDatabases
            this.selectDatabases.Dock = DockStyle.Top;
            this.selectDatabases.Font = new Font("Tahoma", 8.25F);
            this.selectDatabases.Location = new Point(0, 0);
            this.selectDatabases.Name = "selectDatabases";
            this.selectDatabases.Size = new Size(400, 25);
            this.selectDatabases.TabIndex = 10;

            // Destination
            this.Destination.Dock = DockStyle.Fill;
            this.Destination.Location = new Point(0, 25);
            this.Destination.Name = "Destination";
            this.Destination.Size = new Size(400, 337);
            this.Destination.TabIndex = 9;

            // SmartDiffGeneralCtrl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Destination);
            this.Controls.Add(this.selectDatabases);
            this.Name = "SmartDiffGeneralCtrl";
            this.Size = new Size(400, 362);
            this.ResumeLayout(false);
        }
    }
}
