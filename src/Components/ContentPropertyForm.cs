/*
 * Shows the properties of one backup media item in a two-tab dialog. The general tab's property
 * grid shows a UINativeContent built from the media set and the media. The content tab lists the
 * set's backup content in a drop-down, and the chosen entry is shown in a second property grid.
 * The constructor must run designer setup before MyInitializeComponent, because the latter writes
 * to controls the designer creates.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.MaintenancePlan.Components.Resources;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.Utils;
using Quest.MaintenancePlan.Utils.GlobalizedProperties;

namespace Quest.MaintenancePlan.Components
{
    #region Class ContentPropertyForm
    public class ContentPropertyForm : BasePropertyForm
    {
        #region Constructor

        public ContentPropertyForm(IBackupMediaSet mediaSet, IBackupMedia backupMedia)
        {
            InitializeComponent();
            MyInitializeComponent(mediaSet, backupMedia);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The title and header depend only on whether the media is the file device type; every
        /// other type gets the device strings.
        /// </summary>
        private void MyInitializeComponent(IBackupMediaSet backupMediaSet, IBackupMedia backupMedia)
        {
            if (backupMedia.Type == LiteSpeedBackupDeviceType.SQLLiteSpeed_Device_Type_File)
            {
                this.Text = ProjectStrings.MediaContentFile;
                propPageGeneral.HeaderDescription = ProjectStrings.MediaContentFileProperties;
            }
            else
            {
                this.Text = ProjectStrings.MediaContentDevice;
                propPageGeneral.HeaderDescription = ProjectStrings.MediaContentDeviceProperties;
            }

            UINativeContent uiContent = new UINativeContent(backupMediaSet, backupMedia);
            cmbBackupSets.DataSource = new UINativeBackupSetCollection(backupMediaSet.BackupContent);

            propGridGeneral.SelectedObject = uiContent;
        }

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Switching to the content tab shows the current combo selection, and does nothing
            // when no entry is selected.
            if (TabControl.SelectedTab == TabPageContent && cmbBackupSets.SelectedItem != null)
            {
                propGridBackupSets.SelectedObject = cmbBackupSets.SelectedItem;
            }
        }

        private void cmbBackupSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no entry is selected, the grid keeps whatever object it showed before.
            if (cmbBackupSets.SelectedItem != null)
            {
                propGridBackupSets.SelectedObject = cmbBackupSets.SelectedItem;
            }
        }

        #endregion

        #region Auto generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentPropertyForm));
            this.propGridGeneral = new System.Windows.Forms.PropertyGrid();
            this.propPageGeneral = new Quest.MaintenancePlan.Components.PropertiesPage();
            this.lblSelectSubscriber = new DevExpress.XtraEditors.LabelControl();
            this.TabPageContent = new System.Windows.Forms.TabPage();
            this.propPageBackupSets = new Quest.MaintenancePlan.Components.PropertiesPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbBackupSets = new Quest.MaintenancePlan.UI.Components.Alias.ComboBox();
            this.lblSelectBackupSet = new DevExpress.XtraEditors.LabelControl();
            this.propGridBackupSets = new System.Windows.Forms.PropertyGrid();
            this.TabControl.SuspendLayout();
            this.TabPage.SuspendLayout();
            this.TabPageContent.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.TabPageContent);
            this.TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
            this.TabControl.Controls.SetChildIndex(this.TabPageContent, 0);
            this.TabControl.Controls.SetChildIndex(this.TabPage, 0);
            // 
            // TabPage
            // 
            this.TabPage.Controls.Add(this.propGridGeneral);
            this.TabPage.Controls.Add(this.propPageGeneral);
            resources.ApplyResources(this.TabPage, "TabPage");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // propGridGeneral
            // 
            this.propGridGeneral.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.propGridGeneral, "propGridGeneral");
            this.propGridGeneral.Name = "propGridGeneral";
            this.propGridGeneral.TabStop = false;
            // 
            // propPageGeneral
            // 
            this.propPageGeneral.CustomControl = null;
            resources.ApplyResources(this.propPageGeneral, "propPageGeneral");
            this.propPageGeneral.HeaderDescription = "any text";
            this.propPageGeneral.HeaderImage = global::Quest.MaintenancePlan.Properties.Resources.backup_image_32;
            this.propPageGeneral.Name = "propPageGeneral";
            this.propPageGeneral.TabStop = false;
            // 
            // lblSelectSubscriber
            // 
            resources.ApplyResources(this.lblSelectSubscriber, "lblSelectSubscriber");
            this.lblSelectSubscriber.Name = "lblSelectSubscriber";
            // 
            // TabPageContent
            // 
            this.TabPageContent.Controls.Add(this.splitContainer1);
            this.TabPageContent.Controls.Add(this.propPageBackupSets);
            resources.ApplyResources(this.TabPageContent, "TabPageContent");
            this.TabPageContent.Name = "TabPageContent";
            this.TabPageContent.UseVisualStyleBackColor = true;
            // 
            // propPageBackupSets
            // 
            this.propPageBackupSets.CustomControl = null;
            resources.ApplyResources(this.propPageBackupSets, "propPageBackupSets");
            this.propPageBackupSets.HeaderDescription = "Backup sets properties";
            this.propPageBackupSets.HeaderImage = global::Quest.MaintenancePlan.Properties.Resources.backup_image_32;
            this.propPageBackupSets.Name = "propPageBackupSets";
            this.propPageBackupSets.TabStop = false;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbBackupSets);
            this.splitContainer1.Panel1.Controls.Add(this.lblSelectBackupSet);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propGridBackupSets);
            // 
            // cmbBackupSets
            // 
            this.cmbBackupSets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBackupSets, "cmbBackupSets");
            this.cmbBackupSets.Name = "cmbBackupSets";
            this.cmbBackupSets.SelectedIndexChanged += new System.EventHandler(this.cmbBackupSets_SelectedIndexChanged);
            // 
            // lblSelectBackupSet
            // 
            resources.ApplyResources(this.lblSelectBackupSet, "lblSelectBackupSet");
            this.lblSelectBackupSet.Name = "lblSelectBackupSet";
            // 
            // propGridBackupSets
            // 
            this.propGridBackupSets.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.propGridBackupSets, "propGridBackupSets");
            this.propGridBackupSets.Name = "propGridBackupSets";
            // 
            // ContentPropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ContentPropertyForm";
            this.TabControl.ResumeLayout(false);
            this.TabPage.ResumeLayout(false);
            this.TabPageContent.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private PropertyGrid propGridGeneral;
        private PropertiesPage propPageGeneral;
        private DevExpress.XtraEditors.LabelControl lblSelectSubscriber;
        private TabPage TabPageContent;
        private PropertiesPage propPageBackupSets;
        private SplitContainer splitContainer1;
        private Quest.MaintenancePlan.UI.Components.Alias.ComboBox cmbBackupSets;
        private DevExpress.XtraEditors.LabelControl lblSelectBackupSet;
        private PropertyGrid propGridBackupSets;

        #endregion
    }
    #endregion
}
