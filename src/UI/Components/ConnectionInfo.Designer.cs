using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components
{
    partial class ConnectionInfo
    {
        #region Instance Fields

        private Quest.MaintenancePlan.PL.MaintenanceHead.CoreConnection connection;
        private System.ComponentModel.IContainer components;
        private Quest.MaintenancePlan.UI.Components.Primitive.AdvancedLabel lbServerInfo;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSrvTxt;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbServer;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSrvVersionTxt;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSrvVersion;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbLiteSpeedTxt;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbLiteSpeed;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbLicenceText;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbLicense;
        #endregion//Instance Fields

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.lbServerInfo = new Quest.MaintenancePlan.UI.Components.Primitive.AdvancedLabel();
            this.lbSrvTxt = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbServer = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbSrvVersionTxt = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbSrvVersion = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbLiteSpeedTxt = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbLiteSpeed = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbLicenceText = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbLicense = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.SuspendLayout();
            // 
            // lbServerInfo
            // 
            this.lbServerInfo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lbServerInfo.BackColor2 = System.Drawing.Color.FromArgb(248, 238, 235);
            this.lbServerInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbServerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbServerInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbServerInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbServerInfo.Location = new System.Drawing.Point(0, 0);
            this.lbServerInfo.Name = "lbServerInfo";
            this.lbServerInfo.Size = new System.Drawing.Size(150, 20);
            this.lbServerInfo.TabIndex = 1;
            this.lbServerInfo.Tag = "localizable";
            this.lbServerInfo.Text = "Server info";
            this.lbServerInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSrvTxt
            // 
            this.lbSrvTxt.Location = new System.Drawing.Point(4, 33);
            this.lbSrvTxt.Name = "lbSrvTxt";
            this.lbSrvTxt.Size = new System.Drawing.Size(36, 13);
            this.lbSrvTxt.TabIndex = 2;
            this.lbSrvTxt.Text = "Server:";
            // 
            // lbServer
            // 
            this.lbServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbServer.Location = new System.Drawing.Point(68, 33);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(0, 13);
            this.lbServer.TabIndex = 3;
            // 
            // lbSrvVersionTxt
            // 
            this.lbSrvVersionTxt.Location = new System.Drawing.Point(4, 54);
            this.lbSrvVersionTxt.Name = "lbSrvVersionTxt";
            this.lbSrvVersionTxt.Size = new System.Drawing.Size(39, 13);
            this.lbSrvVersionTxt.TabIndex = 4;
            this.lbSrvVersionTxt.Text = "Version:";
            // 
            // lbSrvVersion
            // 
            this.lbSrvVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSrvVersion.Location = new System.Drawing.Point(68, 54);
            this.lbSrvVersion.Name = "lbSrvVersion";
            this.lbSrvVersion.Size = new System.Drawing.Size(0, 13);
            this.lbSrvVersion.TabIndex = 5;
            // 
            // lbLiteSpeedTxt
            // 
            this.lbLiteSpeedTxt.Location = new System.Drawing.Point(4, 76);
            this.lbLiteSpeedTxt.Name = "lbLiteSpeedTxt";
            this.lbLiteSpeedTxt.Size = new System.Drawing.Size(51, 13);
            this.lbLiteSpeedTxt.TabIndex = 6;
            this.lbLiteSpeedTxt.Text = "LiteSpeed:";
            // 
            // lbLiteSpeed
            // 
            this.lbLiteSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLiteSpeed.Location = new System.Drawing.Point(68, 76);
            this.lbLiteSpeed.Name = "lbLiteSpeed";
            this.lbLiteSpeed.Size = new System.Drawing.Size(0, 13);
            this.lbLiteSpeed.TabIndex = 7;
            // 
            // lbLicenceText
            // 
            this.lbLicenceText.Location = new System.Drawing.Point(4, 99);
            this.lbLicenceText.Name = "lbLicenceText";
            this.lbLicenceText.Size = new System.Drawing.Size(36, 13);
            this.lbLicenceText.TabIndex = 8;
            this.lbLicenceText.Text = "Edition:";
            // 
            // lbLicense
            // 
            this.lbLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLicense.Location = new System.Drawing.Point(68, 99);
            this.lbLicense.Name = "lbLicense";
            this.lbLicense.Size = new System.Drawing.Size(0, 13);
            this.lbLicense.TabIndex = 9;
            // 
            // ConnectionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbLicense);
            this.Controls.Add(this.lbLicenceText);
            this.Controls.Add(this.lbLiteSpeed);
            this.Controls.Add(this.lbLiteSpeedTxt);
            this.Controls.Add(this.lbSrvVersion);
            this.Controls.Add(this.lbSrvVersionTxt);
            this.Controls.Add(this.lbServer);
            this.Controls.Add(this.lbSrvTxt);
            this.Controls.Add(this.lbServerInfo);
            this.Name = "ConnectionInfo";
            this.Size = new System.Drawing.Size(150, 124);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
