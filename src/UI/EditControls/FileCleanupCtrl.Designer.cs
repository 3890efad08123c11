using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.EditControls {
    partial class FileCleanupCtrl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel grDeleteFiles_;
        private SelectItemControl selectFileType;
        private LabeledLine labeledLine1;
        private Panel gbFileLocation;
        private CheckBox chDelEmptySubfolder;
        private SelectFolderOrFile selectFolder;
        private SelectFolderOrFile selectFile;
        private TextBox FileExtension;
        private Label lbFileExtension;
        private CheckBox chCleanSubFolders;
        private Label lbFolder;
        private Label lbFileName;
        private RadioButton rbSearchFolder;
        private RadioButton rbDeleteSpecificFile;
        private LabeledLine labeledLine2;
        private Panel panel1;
        private LabeledLine labeledLine3;
        private SelectThanTimeControl thanTimeControl;
        private UpDown nmThanTimeUnits;
        private LookComboBox cbThanTimeUnitType;
        private Label label4;
        private CheckBox chAgeBased;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCleanupCtrl));
            this.grDeleteFiles_ = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.selectFileType = new Quest.MaintenancePlan.UI.Components.SelectItemControl();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.gbFileLocation = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.chDelEmptySubfolder = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.selectFolder = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            this.selectFile = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            this.FileExtension = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.lbFileExtension = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.chCleanSubFolders = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lbFolder = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbFileName = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.rbSearchFolder = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rbDeleteSpecificFile = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.panel1 = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.thanTimeControl = new Quest.MaintenancePlan.UI.Components.SelectThanTimeControl();
            this.nmThanTimeUnits = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.cbThanTimeUnitType = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.label4 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.chAgeBased = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.labeledLine3 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            ((System.ComponentModel.ISupportInitialize)(this.grDeleteFiles_)).BeginInit();
            this.grDeleteFiles_.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectFileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFileLocation)).BeginInit();
            this.gbFileLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chDelEmptySubfolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileExtension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCleanSubFolders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.thanTimeControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThanTimeUnitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chAgeBased.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grDeleteFiles_
            // 
            this.grDeleteFiles_.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grDeleteFiles_.Appearance.Options.UseBackColor = true;
            this.grDeleteFiles_.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grDeleteFiles_.Controls.Add(this.selectFileType);
            this.grDeleteFiles_.Controls.Add(this.labeledLine1);
            resources.ApplyResources(this.grDeleteFiles_, "grDeleteFiles_");
            this.grDeleteFiles_.Name = "grDeleteFiles_";
            // 
            // selectFileType
            // 
            resources.ApplyResources(this.selectFileType, "selectFileType");
            this.selectFileType.Name = "selectFileType";
            this.selectFileType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.selectFileType.Properties.Appearance.Options.UseBackColor = true;
            this.selectFileType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // gbFileLocation
            // 
            this.gbFileLocation.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.gbFileLocation.Appearance.Options.UseBackColor = true;
            this.gbFileLocation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gbFileLocation.Controls.Add(this.chDelEmptySubfolder);
            this.gbFileLocation.Controls.Add(this.selectFolder);
            this.gbFileLocation.Controls.Add(this.selectFile);
            this.gbFileLocation.Controls.Add(this.FileExtension);
            this.gbFileLocation.Controls.Add(this.lbFileExtension);
            this.gbFileLocation.Controls.Add(this.chCleanSubFolders);
            this.gbFileLocation.Controls.Add(this.lbFolder);
            this.gbFileLocation.Controls.Add(this.lbFileName);
            this.gbFileLocation.Controls.Add(this.rbSearchFolder);
            this.gbFileLocation.Controls.Add(this.rbDeleteSpecificFile);
            this.gbFileLocation.Controls.Add(this.labeledLine2);
            resources.ApplyResources(this.gbFileLocation, "gbFileLocation");
            this.gbFileLocation.Name = "gbFileLocation";
            // 
            // chDelEmptySubfolder
            // 
            resources.ApplyResources(this.chDelEmptySubfolder, "chDelEmptySubfolder");
            this.chDelEmptySubfolder.Name = "chDelEmptySubfolder";
            this.chDelEmptySubfolder.Properties.Caption = resources.GetString("chDelEmptySubfolder.Properties.Caption");
            // 
            // selectFolder
            // 
            resources.ApplyResources(this.selectFolder, "selectFolder");
            this.selectFolder.Name = "selectFolder";
            // 
            // selectFile
            // 
            resources.ApplyResources(this.selectFile, "selectFile");
            this.selectFile.Name = "selectFile";
            // 
            // FileExtension
            // 
            resources.ApplyResources(this.FileExtension, "FileExtension");
            this.FileExtension.MaxLength = 0;
            this.FileExtension.Name = "FileExtension";
            this.FileExtension.ReadOnly = false;
            // 
            // lbFileExtension
            // 
            resources.ApplyResources(this.lbFileExtension, "lbFileExtension");
            this.lbFileExtension.Name = "lbFileExtension";
            // 
            // chCleanSubFolders
            // 
            resources.ApplyResources(this.chCleanSubFolders, "chCleanSubFolders");
            this.chCleanSubFolders.Name = "chCleanSubFolders";
            this.chCleanSubFolders.Properties.Caption = resources.GetString("chCleanSubFolders.Properties.Caption");
            // 
            // lbFolder
            // 
            resources.ApplyResources(this.lbFolder, "lbFolder");
            this.lbFolder.Name = "lbFolder";
            // 
            // lbFileName
            // 
            resources.ApplyResources(this.lbFileName, "lbFileName");
            this.lbFileName.Name = "lbFileName";
            // 
            // rbSearchFolder
            // 
            resources.ApplyResources(this.rbSearchFolder, "rbSearchFolder");
            this.rbSearchFolder.Name = "rbSearchFolder";
            this.rbSearchFolder.UseVisualStyleBackColor = true;
            // 
            // rbDeleteSpecificFile
            // 
            resources.ApplyResources(this.rbDeleteSpecificFile, "rbDeleteSpecificFile");
            this.rbDeleteSpecificFile.Checked = true;
            this.rbDeleteSpecificFile.Name = "rbDeleteSpecificFile";
            this.rbDeleteSpecificFile.TabStop = true;
            this.rbDeleteSpecificFile.UseVisualStyleBackColor = true;
            // 
            // labeledLine2
            // 
            resources.ApplyResources(this.labeledLine2, "labeledLine2");
            this.labeledLine2.Name = "labeledLine2";
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.thanTimeControl);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.chAgeBased);
            this.panel1.Controls.Add(this.labeledLine3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // thanTimeControl
            // 
            this.thanTimeControl.Controls.Add(this.nmThanTimeUnits);
            this.thanTimeControl.Controls.Add(this.cbThanTimeUnitType);
            resources.ApplyResources(this.thanTimeControl, "thanTimeControl");
            this.thanTimeControl.Name = "thanTimeControl";
            // 
            // nmThanTimeUnits
            // 
            resources.ApplyResources(this.nmThanTimeUnits, "nmThanTimeUnits");
            this.nmThanTimeUnits.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nmThanTimeUnits.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmThanTimeUnits.Name = "nmThanTimeUnits";
            this.nmThanTimeUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nmThanTimeUnits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nmThanTimeUnits.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nmThanTimeUnits.Properties.IsFloatValue = false;
            this.nmThanTimeUnits.Properties.Mask.EditMask = resources.GetString("nmThanTimeUnits.Properties.Mask.EditMask");
            this.nmThanTimeUnits.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nmThanTimeUnits.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbThanTimeUnitType
            // 
            resources.ApplyResources(this.cbThanTimeUnitType, "cbThanTimeUnitType");
            this.cbThanTimeUnitType.Name = "cbThanTimeUnitType";
            this.cbThanTimeUnitType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbThanTimeUnitType.Properties.Buttons"))))});
            this.cbThanTimeUnitType.Properties.NullText = resources.GetString("cbThanTimeUnitType.Properties.NullText");
            this.cbThanTimeUnitType.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cbThanTimeUnitType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cbThanTimeUnitType.Properties.ShowFooter = false;
            this.cbThanTimeUnitType.Properties.ShowHeader = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chAgeBased
            // 
            resources.ApplyResources(this.chAgeBased, "chAgeBased");
            this.chAgeBased.Name = "chAgeBased";
            this.chAgeBased.Properties.Caption = resources.GetString("chAgeBased.Properties.Caption");
            // 
            // labeledLine3
            // 
            resources.ApplyResources(this.labeledLine3, "labeledLine3");
            this.labeledLine3.Name = "labeledLine3";
            // 
            // FileCleanupCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbFileLocation);
            this.Controls.Add(this.grDeleteFiles_);
            this.Name = "FileCleanupCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.grDeleteFiles_)).EndInit();
            this.grDeleteFiles_.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectFileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbFileLocation)).EndInit();
            this.gbFileLocation.ResumeLayout(false);
            this.gbFileLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chDelEmptySubfolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileExtension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCleanSubFolders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.thanTimeControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThanTimeUnitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chAgeBased.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
