/*
 * Lays out a page with a 32-by-32 header image, a description label and a separator line above a
 * panel that holds one hosted control. The header properties write straight to the labels, and
 * CustomControl swaps the panel's content.
 */
using Quest.MaintenancePlan.UI.Components.Alias;
using System.Drawing;

namespace Quest.MaintenancePlan.Components
{
    public class PropertiesPage : CoreControl
    {
        private System.ComponentModel.IContainer components;
        public Quest.MaintenancePlan.UI.Components.Alias.Panel ControlContainer;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Label lblImage;

        public PropertiesPage()
        {
            this.InitializeComponent();
        }

        public System.Drawing.Image HeaderImage
        {
            set { this.lblImage.Image = value; }
            get { return this.lblImage.Image; }
        }

        public string HeaderDescription
        {
            set { this.lblDescr.Text = value; }
            get { return this.lblDescr.Text; }
        }

        public System.Windows.Forms.Control CustomControl
        {
            get
            {
                // The getter reports only the first child of the panel, or null when the panel is
                // empty.
                if (this.ControlContainer.Controls.Count > 0)
                    return this.ControlContainer.Controls[0];
                return (System.Windows.Forms.Control)null;
            }
            set
            {
                // Clearing first keeps the panel to a single hosted control. The removed control
                // is taken out of the panel, not disposed.
                this.ControlContainer.Controls.Clear();
                this.ControlContainer.Controls.Add(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblImage = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.ControlContainer = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.line1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lblImage.Location = new System.Drawing.Point(11, 11);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(32, 32);
            this.lblImage.TabIndex = 0;
            this.lblDescr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDescr.AutoSize = true;
            this.lblDescr.Location = new System.Drawing.Point(49, 20);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(44, 13);
            this.lblDescr.TabIndex = 1;
            this.lblDescr.Text = "any text";
            this.lblDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ControlContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ControlContainer.Location = new System.Drawing.Point(11, 59);
            this.ControlContainer.Name = "ControlContainer";
            this.ControlContainer.Size = new System.Drawing.Size(354, 327);
            this.ControlContainer.TabIndex = 3;
            this.line1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.line1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.line1.Location = new System.Drawing.Point(11, 50);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(354, 2);
            this.line1.TabIndex = 2;
            this.Controls.Add((System.Windows.Forms.Control)this.ControlContainer);
            this.Controls.Add((System.Windows.Forms.Control)this.line1);
            this.Controls.Add((System.Windows.Forms.Control)this.lblDescr);
            this.Controls.Add((System.Windows.Forms.Control)this.lblImage);
            this.Name = "PropertiesPage";
            this.Size = new System.Drawing.Size(376, 398);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
