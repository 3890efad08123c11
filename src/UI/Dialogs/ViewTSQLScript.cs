/*
 * Dialog that shows a plan task's SQL batch text in a script viewer that the user cannot edit. The
 * caller assigns Task, and the setter copies SqlBatchCommands into the viewer and locks its
 * document. The form also holds a warning panel with an icon and a label whose text comes from the
 * form's resources.
 */
namespace Quest.MaintenancePlan.UI.Dialogs
{
    using DevExpress.XtraEditors.Controls;
    using Quest.MaintenancePlan.PL.MaintenanceTask;
    using Quest.MaintenancePlan.Properties;
    using Quest.MaintenancePlan.UI.Components.Alias;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ViewTSQLScript : CoreDialogEditUI
    {
        private CorePlanTask task;
        private IContainer components;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlMsg;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlView;
        private Quest.MaintenancePlan.UI.Components.ScriptViewer.Viewer SQLViwer;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlWarn;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
        private PictureBox pictureBox1;

        public ViewTSQLScript()
        {
            this.InitializeComponent();
            // The designed size becomes the minimum, so the user can enlarge the dialog but never
            // shrink it below its layout.
            this.MinimumSize = new Size(this.Width, this.Height);
            // The dialog only displays text, so the OK button is hidden.
            this.OkButton.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewTSQLScript));
            this.pnlMsg = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.pnlWarn = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.pictureBox1 = new PictureBox();
            this.pnlView = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.SQLViwer = new Quest.MaintenancePlan.UI.Components.ScriptViewer.Viewer();
            this.panelBottom.BeginInit();
            this.panelBottom.SuspendLayout();
            this.pnlMsg.BeginInit();
            this.pnlMsg.SuspendLayout();
            this.pnlWarn.BeginInit();
            this.pnlWarn.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.pnlView.BeginInit();
            this.pnlView.SuspendLayout();
            base.SuspendLayout();
            this.panelBottom.Appearance.BackColor = Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            resources.ApplyResources(this.dnLine, "dnLine");
            resources.ApplyResources(this.btnOK, "btnOK");
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.pnlMsg.Appearance.BackColor = Color.Transparent;
            this.pnlMsg.Appearance.Options.UseBackColor = true;
            this.pnlMsg.BorderStyle = BorderStyles.NoBorder;
            this.pnlMsg.Controls.Add(this.pnlWarn);
            resources.ApplyResources(this.pnlMsg, "pnlMsg");
            this.pnlMsg.Name = "pnlMsg";
            resources.ApplyResources(this.pnlWarn, "pnlWarn");
            this.pnlWarn.Appearance.BackColor = SystemColors.Info;
            this.pnlWarn.Appearance.Options.UseBackColor = true;
            this.pnlWarn.BorderStyle = BorderStyles.NoBorder;
            this.pnlWarn.Controls.Add(this.label1);
            this.pnlWarn.Controls.Add(this.pictureBox1);
            this.pnlWarn.Name = "pnlWarn";
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoEllipsis = true;
            this.label1.Name = "label1";
            this.pictureBox1.Image = Resources.warning;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pnlView.Appearance.BackColor = Color.Transparent;
            this.pnlView.Appearance.Options.UseBackColor = true;
            this.pnlView.BorderStyle = BorderStyles.NoBorder;
            this.pnlView.Controls.Add(this.SQLViwer);
            resources.ApplyResources(this.pnlView, "pnlView");
            this.pnlView.Name = "pnlView";
            resources.ApplyResources(this.SQLViwer, "SQLViwer");
            this.SQLViwer.ErrorHighlightingColor = Color.LightCoral;
            this.SQLViwer.HighLightForeColor = Color.LightYellow;
            this.SQLViwer.HighlightingBackColor = Color.DodgerBlue;
            this.SQLViwer.MemoryOptimizedMode = false;
            this.SQLViwer.Name = "SQLViwer";
            this.SQLViwer.ParentHighLightBackColor = Color.LightCyan;
            this.SQLViwer.ParentHighLightForeColor = Color.WhiteSmoke;
            this.SQLViwer.ShowPositionPanel = false;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.pnlView);
            base.Controls.Add(this.pnlMsg);
            base.Name = "ViewTSQLScript";
            base.Controls.SetChildIndex(this.panelBottom, 0);
            base.Controls.SetChildIndex(this.pnlMsg, 0);
            base.Controls.SetChildIndex(this.pnlView, 0);
            this.panelBottom.EndInit();
            this.panelBottom.ResumeLayout(false);
            this.pnlMsg.EndInit();
            this.pnlMsg.ResumeLayout(false);
            this.pnlWarn.EndInit();
            this.pnlWarn.ResumeLayout(false);
            this.pnlWarn.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.pnlView.EndInit();
            this.pnlView.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        [DefaultValue((string) null)]
        public CorePlanTask Task
        {
            get
            {
                return this.task;
            }
            set
            {
                this.task = value;
                if (this.task != null)
                {
                    // Loading a large script can take time, so a wait cursor is shown while it
                    // loads; the finally block restores the cursor even if the load throws.
                    base.Cursor = Cursors.WaitCursor;
                    try
                    {
                        this.SQLViwer.Text = this.task.SqlBatchCommands;
                        // The document is locked after the text is assigned, so the viewer stays
                        // read-only for each new task.
                        this.SQLViwer.syntaxEditor.Document.ReadOnly = true;
                    }
                    finally
                    {
                        base.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // Assigning null clears the viewer, so no script from an earlier task is left
                    // on screen.
                    this.SQLViwer.Text = string.Empty;
                }
            }
        }
    }
}
