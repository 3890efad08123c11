using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Dialogs.ProgressForm
{
    public partial class ProgressForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerProcess;
        private Panel pnlMsg;
        private System.Windows.Forms.PictureBox pbImage;
        private Components.Alias.Label lblMessage;
        private Panel pnlBtn;
        private Button sbClose;
        private Panel pnlExtend;
        private System.Windows.Forms.RichTextBox rtxtErrors;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.timerProcess = new System.Windows.Forms.Timer(components);
            this.pnlMsg = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.lblMessage = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.pnlBtn = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.sbClose = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.pnlExtend = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.rtxtErrors = new System.Windows.Forms.RichTextBox();
            this.pnlMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.pnlBtn.SuspendLayout();
            this.pnlExtend.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerProcess
            // 
            this.timerProcess.Interval = 200;
            this.timerProcess.Tick += new System.EventHandler(this.MessageTimer_Tick);
            // 
            // pnlMsg
            // 
            this.pnlMsg.Controls.Add(this.pbImage);
            this.pnlMsg.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.pnlMsg, "pnlMsg");
            this.pnlMsg.Name = "pnlMsg";
            // 
            // pbImage
            // 
            resources.ApplyResources(this.pbImage, "pbImage");
            this.pbImage.Name = "pbImage";
            this.pbImage.TabStop = false;
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.sbClose);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // sbClose
            // 
            resources.ApplyResources(this.sbClose, "sbClose");
            this.sbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbClose.Name = "sbClose";
            this.sbClose.UseVisualStyleBackColor = true;
            // 
            // pnlExtend
            // 
            this.pnlExtend.Controls.Add(this.rtxtErrors);
            resources.ApplyResources(this.pnlExtend, "pnlExtend");
            this.pnlExtend.Name = "pnlExtend";
            // 
            // rtxtErrors
            // 
            resources.ApplyResources(this.rtxtErrors, "rtxtErrors");
            this.rtxtErrors.Name = "rtxtErrors";
            this.rtxtErrors.ReadOnly = true;
            // 
            // ProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.pnlExtend);
            this.Controls.Add(this.pnlBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.pnlMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.pnlBtn.ResumeLayout(false);
            this.pnlExtend.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
