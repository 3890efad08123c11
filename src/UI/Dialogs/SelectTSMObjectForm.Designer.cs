namespace Quest.MaintenancePlan.UI.Dialogs
{
    partial class SelectTSMObjectForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTSMObjectForm));
            this.TsmSelectTab = new Quest.MaintenancePlan.UI.Components.Alias.TabControl();
            this.pgTsmFileSpace = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.labeledLine4 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.btRemoveFS = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.lbObjectsFS = new Quest.MaintenancePlan.UI.Components.Alias.ListBox();
            this.lblLocationFS = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtLocationFS = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.rbNewPathFS = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rbUseExistsFS = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.btAddFS = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.cmbFilespaceFS = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox();
            this.lblFilespaceFS = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.labeledLine3 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.pgTsmObject = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.backupFileFormat = new Quest.MaintenancePlan.UI.Components.Backup.BackupFileFormat();
            this.lbFileFormat = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.checkCreateSubDirectory = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.txtTemplate = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.label2 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.btRemove = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.lbObjects = new Quest.MaintenancePlan.UI.Components.Alias.ListBox();
            this.lblLocation = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtLocation = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.rbNewPath = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rbUseExists = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.btAdd = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.cmbHighLevel = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox();
            this.cmbFilespace = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox();
            this.lblFilespace = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lblHighLevel = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TsmSelectTab)).BeginInit();
            this.TsmSelectTab.SuspendLayout();
            this.pgTsmFileSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbObjectsFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilespaceFS.Properties)).BeginInit();
            this.pgTsmObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkCreateSubDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHighLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilespace.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelBottom.Appearance.BackColor")));
            this.panelBottom.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            // 
            // dnLine
            // 
            resources.ApplyResources(this.dnLine, "dnLine");
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.btnOK.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.btnCancel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // TsmSelectTab
            // 
            resources.ApplyResources(this.TsmSelectTab, "TsmSelectTab");
            this.TsmSelectTab.Name = "TsmSelectTab";
            this.TsmSelectTab.SelectedTabPage = this.pgTsmFileSpace;
            this.TsmSelectTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgTsmObject,
            this.pgTsmFileSpace});
            // 
            // pgTsmFileSpace
            // 
            this.pgTsmFileSpace.Controls.Add(this.labeledLine4);
            this.pgTsmFileSpace.Controls.Add(this.btRemoveFS);
            this.pgTsmFileSpace.Controls.Add(this.lbObjectsFS);
            this.pgTsmFileSpace.Controls.Add(this.lblLocationFS);
            this.pgTsmFileSpace.Controls.Add(this.txtLocationFS);
            this.pgTsmFileSpace.Controls.Add(this.rbNewPathFS);
            this.pgTsmFileSpace.Controls.Add(this.rbUseExistsFS);
            this.pgTsmFileSpace.Controls.Add(this.btAddFS);
            this.pgTsmFileSpace.Controls.Add(this.cmbFilespaceFS);
            this.pgTsmFileSpace.Controls.Add(this.lblFilespaceFS);
            this.pgTsmFileSpace.Controls.Add(this.labeledLine3);
            resources.ApplyResources(this.pgTsmFileSpace, "pgTsmFileSpace");
            this.pgTsmFileSpace.Name = "pgTsmFileSpace";
            // 
            // labeledLine4
            // 
            resources.ApplyResources(this.labeledLine4, "labeledLine4");
            this.labeledLine4.Name = "labeledLine4";
            // 
            // btRemoveFS
            // 
            resources.ApplyResources(this.btRemoveFS, "btRemoveFS");
            this.btRemoveFS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btRemoveFS.Appearance.Font")));
            this.btRemoveFS.Appearance.Options.UseFont = true;
            this.btRemoveFS.Name = "btRemoveFS";
            this.btRemoveFS.UseVisualStyleBackColor = true;
            this.btRemoveFS.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // lbObjectsFS
            // 
            resources.ApplyResources(this.lbObjectsFS, "lbObjectsFS");
            this.lbObjectsFS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbObjectsFS.Appearance.Font")));
            this.lbObjectsFS.Appearance.Options.UseFont = true;
            this.lbObjectsFS.Name = "lbObjectsFS";
            // 
            // lblLocationFS
            // 
            this.lblLocationFS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLocationFS.Appearance.Font")));
            resources.ApplyResources(this.lblLocationFS, "lblLocationFS");
            this.lblLocationFS.Name = "lblLocationFS";
            // 
            // txtLocationFS
            // 
            resources.ApplyResources(this.txtLocationFS, "txtLocationFS");
            this.txtLocationFS.MaxLength = 0;
            this.txtLocationFS.Name = "txtLocationFS";
            this.txtLocationFS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtLocationFS.Properties.Appearance.Font")));
            this.txtLocationFS.Properties.Appearance.Options.UseFont = true;
            this.txtLocationFS.ReadOnly = false;
            this.txtLocationFS.TextChanged += new System.EventHandler(this.txtLocation_TextChanged);
            // 
            // rbNewPathFS
            // 
            resources.ApplyResources(this.rbNewPathFS, "rbNewPathFS");
            this.rbNewPathFS.Name = "rbNewPathFS";
            this.rbNewPathFS.UseVisualStyleBackColor = true;
            // 
            // rbUseExistsFS
            // 
            resources.ApplyResources(this.rbUseExistsFS, "rbUseExistsFS");
            this.rbUseExistsFS.Checked = true;
            this.rbUseExistsFS.Name = "rbUseExistsFS";
            this.rbUseExistsFS.TabStop = true;
            this.rbUseExistsFS.UseVisualStyleBackColor = true;
            // 
            // btAddFS
            // 
            resources.ApplyResources(this.btAddFS, "btAddFS");
            this.btAddFS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btAddFS.Appearance.Font")));
            this.btAddFS.Appearance.Options.UseFont = true;
            this.btAddFS.Name = "btAddFS";
            this.btAddFS.UseVisualStyleBackColor = true;
            this.btAddFS.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // cmbFilespaceFS
            // 
            resources.ApplyResources(this.cmbFilespaceFS, "cmbFilespaceFS");
            this.cmbFilespaceFS.Name = "cmbFilespaceFS";
            this.cmbFilespaceFS.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbFilespaceFS.Properties.Appearance.Font")));
            this.cmbFilespaceFS.Properties.Appearance.Options.UseFont = true;
            this.cmbFilespaceFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFilespaceFS.Properties.Buttons"))))});
            this.cmbFilespaceFS.Properties.NullText = resources.GetString("cmbFilespaceFS.Properties.NullText");
            this.cmbFilespaceFS.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbFilespaceFS.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cmbFilespaceFS.Properties.ShowFooter = false;
            this.cmbFilespaceFS.Properties.ShowHeader = false;
            // 
            // lblFilespaceFS
            // 
            this.lblFilespaceFS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblFilespaceFS.Appearance.Font")));
            resources.ApplyResources(this.lblFilespaceFS, "lblFilespaceFS");
            this.lblFilespaceFS.Name = "lblFilespaceFS";
            // 
            // labeledLine3
            // 
            resources.ApplyResources(this.labeledLine3, "labeledLine3");
            this.labeledLine3.Name = "labeledLine3";
            // 
            // pgTsmObject
            // 
            this.pgTsmObject.Controls.Add(this.backupFileFormat);
            this.pgTsmObject.Controls.Add(this.lbFileFormat);
            this.pgTsmObject.Controls.Add(this.checkCreateSubDirectory);
            this.pgTsmObject.Controls.Add(this.txtTemplate);
            this.pgTsmObject.Controls.Add(this.label2);
            this.pgTsmObject.Controls.Add(this.label1);
            this.pgTsmObject.Controls.Add(this.labeledLine2);
            this.pgTsmObject.Controls.Add(this.btRemove);
            this.pgTsmObject.Controls.Add(this.lbObjects);
            this.pgTsmObject.Controls.Add(this.lblLocation);
            this.pgTsmObject.Controls.Add(this.txtLocation);
            this.pgTsmObject.Controls.Add(this.rbNewPath);
            this.pgTsmObject.Controls.Add(this.rbUseExists);
            this.pgTsmObject.Controls.Add(this.labeledLine1);
            this.pgTsmObject.Controls.Add(this.btAdd);
            this.pgTsmObject.Controls.Add(this.cmbHighLevel);
            this.pgTsmObject.Controls.Add(this.cmbFilespace);
            this.pgTsmObject.Controls.Add(this.lblFilespace);
            this.pgTsmObject.Controls.Add(this.lblHighLevel);
            resources.ApplyResources(this.pgTsmObject, "pgTsmObject");
            this.pgTsmObject.Name = "pgTsmObject";
            // 
            // backupFileFormat
            // 
            resources.ApplyResources(this.backupFileFormat, "backupFileFormat");
            this.backupFileFormat.Name = "backupFileFormat";
            this.backupFileFormat.FormatChanged += new System.EventHandler(this.backupFileFormat_FormatChanged);
            // 
            // lbFileFormat
            // 
            resources.ApplyResources(this.lbFileFormat, "lbFileFormat");
            this.lbFileFormat.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbFileFormat.Appearance.Font")));
            this.lbFileFormat.Name = "lbFileFormat";
            // 
            // checkCreateSubDirectory
            // 
            resources.ApplyResources(this.checkCreateSubDirectory, "checkCreateSubDirectory");
            this.checkCreateSubDirectory.Name = "checkCreateSubDirectory";
            this.checkCreateSubDirectory.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkCreateSubDirectory.Properties.Appearance.Font")));
            this.checkCreateSubDirectory.Properties.Appearance.Options.UseFont = true;
            this.checkCreateSubDirectory.Properties.Caption = resources.GetString("checkCreateSubDirectory.Properties.Caption");
            // 
            // txtTemplate
            // 
            resources.ApplyResources(this.txtTemplate, "txtTemplate");
            this.txtTemplate.MaxLength = 0;
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtTemplate.Properties.Appearance.Font")));
            this.txtTemplate.Properties.Appearance.Options.UseFont = true;
            this.txtTemplate.Properties.ReadOnly = true;
            this.txtTemplate.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Name = "label1";
            // 
            // labeledLine2
            // 
            resources.ApplyResources(this.labeledLine2, "labeledLine2");
            this.labeledLine2.Name = "labeledLine2";
            // 
            // btRemove
            // 
            resources.ApplyResources(this.btRemove, "btRemove");
            this.btRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btRemove.Appearance.Font")));
            this.btRemove.Appearance.Options.UseFont = true;
            this.btRemove.Name = "btRemove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // lbObjects
            // 
            resources.ApplyResources(this.lbObjects, "lbObjects");
            this.lbObjects.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbObjects.Appearance.Font")));
            this.lbObjects.Appearance.Options.UseFont = true;
            this.lbObjects.Name = "lbObjects";
            // 
            // lblLocation
            // 
            this.lblLocation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLocation.Appearance.Font")));
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.MaxLength = 0;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtLocation.Properties.Appearance.Font")));
            this.txtLocation.Properties.Appearance.Options.UseFont = true;
            this.txtLocation.ReadOnly = false;
            this.txtLocation.TextChanged += new System.EventHandler(this.txtLocation_TextChanged);
            // 
            // rbNewPath
            // 
            resources.ApplyResources(this.rbNewPath, "rbNewPath");
            this.rbNewPath.Name = "rbNewPath";
            this.rbNewPath.UseVisualStyleBackColor = true;
            // 
            // rbUseExists
            // 
            resources.ApplyResources(this.rbUseExists, "rbUseExists");
            this.rbUseExists.Checked = true;
            this.rbUseExists.Name = "rbUseExists";
            this.rbUseExists.TabStop = true;
            this.rbUseExists.UseVisualStyleBackColor = true;
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // btAdd
            // 
            resources.ApplyResources(this.btAdd, "btAdd");
            this.btAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btAdd.Appearance.Font")));
            this.btAdd.Appearance.Options.UseFont = true;
            this.btAdd.Name = "btAdd";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // cmbHighLevel
            // 
            resources.ApplyResources(this.cmbHighLevel, "cmbHighLevel");
            this.cmbHighLevel.Name = "cmbHighLevel";
            this.cmbHighLevel.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbHighLevel.Properties.Appearance.Font")));
            this.cmbHighLevel.Properties.Appearance.Options.UseFont = true;
            this.cmbHighLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbHighLevel.Properties.Buttons"))))});
            this.cmbHighLevel.Properties.NullText = resources.GetString("cmbHighLevel.Properties.NullText");
            this.cmbHighLevel.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbHighLevel.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cmbHighLevel.Properties.ShowFooter = false;
            this.cmbHighLevel.Properties.ShowHeader = false;
            // 
            // cmbFilespace
            // 
            resources.ApplyResources(this.cmbFilespace, "cmbFilespace");
            this.cmbFilespace.Name = "cmbFilespace";
            this.cmbFilespace.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbFilespace.Properties.Appearance.Font")));
            this.cmbFilespace.Properties.Appearance.Options.UseFont = true;
            this.cmbFilespace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFilespace.Properties.Buttons"))))});
            this.cmbFilespace.Properties.NullText = resources.GetString("cmbFilespace.Properties.NullText");
            this.cmbFilespace.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbFilespace.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cmbFilespace.Properties.ShowFooter = false;
            this.cmbFilespace.Properties.ShowHeader = false;
            // 
            // lblFilespace
            // 
            this.lblFilespace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblFilespace.Appearance.Font")));
            resources.ApplyResources(this.lblFilespace, "lblFilespace");
            this.lblFilespace.Name = "lblFilespace";
            // 
            // lblHighLevel
            // 
            this.lblHighLevel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHighLevel.Appearance.Font")));
            resources.ApplyResources(this.lblHighLevel, "lblHighLevel");
            this.lblHighLevel.Name = "lblHighLevel";
            // 
            // SelectTSMObjectForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TsmSelectTab);
            this.Name = "SelectTSMObjectForm";
            this.Controls.SetChildIndex(this.TsmSelectTab, 0);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TsmSelectTab)).EndInit();
            this.TsmSelectTab.ResumeLayout(false);
            this.pgTsmFileSpace.ResumeLayout(false);
            this.pgTsmFileSpace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbObjectsFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilespaceFS.Properties)).EndInit();
            this.pgTsmObject.ResumeLayout(false);
            this.pgTsmObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkCreateSubDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHighLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFilespace.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private Quest.MaintenancePlan.UI.Components.Alias.TabControl TsmSelectTab;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgTsmObject;
        private Quest.MaintenancePlan.UI.Components.Backup.BackupFileFormat backupFileFormat;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbFileFormat;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox checkCreateSubDirectory;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtTemplate;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label2;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine2;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btRemove;
        private Quest.MaintenancePlan.UI.Components.Alias.ListBox lbObjects;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblLocation;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtLocation;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbNewPath;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbUseExists;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine1;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btAdd;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox cmbHighLevel;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox cmbFilespace;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblFilespace;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblHighLevel;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgTsmFileSpace;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine4;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btRemoveFS;
        private Quest.MaintenancePlan.UI.Components.Alias.ListBox lbObjectsFS;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblLocationFS;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtLocationFS;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbNewPathFS;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbUseExistsFS;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btAddFS;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox cmbFilespaceFS;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblFilespaceFS;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine3;
    }
}
