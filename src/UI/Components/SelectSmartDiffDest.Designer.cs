using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components
{
    partial class SelectSmartDiffDest
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSmartDiffDest));
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.lblDestination = new Alias.Label();
            this.backupDevType = new SelectItemControl();
            this.lbBackupto = new Alias.Label();
            this.tabCntrl = new DevExpress.XtraTab.XtraTabControl();
            this.pgDev = new Alias.TabPage();
            this.icBackupSet = new SelectItemControl();
            this.selectAltFolder = new SelectFolderOrFile();
            this.chkCheckForFull = new Alias.CheckBox();
            this.chkVerifyFullBackup = new Alias.CheckBox();
            this.checkCreateSubDirectory = new Alias.CheckBox();
            this.bEdit = new Alias.Button();
            this.lbFiles = new DevExpress.XtraEditors.ListBoxControl();
            this.bRemove = new Alias.Button();
            this.bContents = new Alias.Button();
            this.bAdd = new Alias.Button();
            this.pgTSM = new Alias.TabPage();
            this.selectTsmDestinationCtrl = new Quest.MaintenancePlan.UI.Components.Backup.SelectTsmDestinationCtrl();
            this.pgSmardDiff = new Alias.TabPage();
            this.selectSmardDiskDestinationCtrl = new Quest.MaintenancePlan.UI.Components.Backup.SelectSmardDiskDestinationCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupDevType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCntrl)).BeginInit();
            this.tabCntrl.SuspendLayout();
            this.pgDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icBackupSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckForFull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVerifyFullBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCreateSubDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFiles)).BeginInit();
            this.pgTSM.SuspendLayout();
            this.pgSmardDiff.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemRadioGroup1.Appearance.BackColor")));
            this.repositoryItemRadioGroup1.Appearance.Options.UseBackColor = true;
            this.repositoryItemRadioGroup1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // repositoryItemRadioGroup2
            // 
            this.repositoryItemRadioGroup2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemRadioGroup2.Appearance.BackColor")));
            this.repositoryItemRadioGroup2.Appearance.Options.UseBackColor = true;
            this.repositoryItemRadioGroup2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemRadioGroup2.Name = "repositoryItemRadioGroup2";
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblDestination.Appearance.Font")));
            this.lblDestination.Name = "lblDestination";
            // 
            // backupDevType
            // 
            this.backupDevType.Items = this.repositoryItemRadioGroup1.Items;
            resources.ApplyResources(this.backupDevType, "backupDevType");
            this.backupDevType.Name = "backupDevType";
            this.backupDevType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("backupDevType.Properties.Appearance.BackColor")));
            this.backupDevType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("backupDevType.Properties.Appearance.Font")));
            this.backupDevType.Properties.Appearance.Options.UseBackColor = true;
            this.backupDevType.Properties.Appearance.Options.UseFont = true;
            this.backupDevType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // lbBackupto
            // 
            this.lbBackupto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbBackupto.Appearance.Font")));
            resources.ApplyResources(this.lbBackupto, "lbBackupto");
            this.lbBackupto.Name = "lbBackupto";
            // 
            // tabCntrl
            // 
            resources.ApplyResources(this.tabCntrl, "tabCntrl");
            this.tabCntrl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tabCntrl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabCntrl.Name = "tabCntrl";
            this.tabCntrl.SelectedTabPage = this.pgDev;
            this.tabCntrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgDev,
            this.pgTSM,
            this.pgSmardDiff});
            // 
            // pgDev
            // 
            this.pgDev.Controls.Add(this.icBackupSet);
            this.pgDev.Controls.Add(this.selectAltFolder);
            this.pgDev.Controls.Add(this.chkCheckForFull);
            this.pgDev.Controls.Add(this.chkVerifyFullBackup);
            this.pgDev.Controls.Add(this.checkCreateSubDirectory);
            this.pgDev.Controls.Add(this.bEdit);
            this.pgDev.Controls.Add(this.lbFiles);
            this.pgDev.Controls.Add(this.bRemove);
            this.pgDev.Controls.Add(this.bContents);
            this.pgDev.Controls.Add(this.bAdd);
            resources.ApplyResources(this.pgDev, "pgDev");
            this.pgDev.Name = "pgDev";
            // 
            // icBackupSet
            // 
            this.icBackupSet.Items = this.repositoryItemRadioGroup2.Items;
            resources.ApplyResources(this.icBackupSet, "icBackupSet");
            this.icBackupSet.Name = "icBackupSet";
            this.icBackupSet.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("icBackupSet.Properties.Appearance.BackColor")));
            this.icBackupSet.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icBackupSet.Properties.Appearance.Font")));
            this.icBackupSet.Properties.Appearance.Options.UseBackColor = true;
            this.icBackupSet.Properties.Appearance.Options.UseFont = true;
            this.icBackupSet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            // 
            // selectAltFolder
            // 
            resources.ApplyResources(this.selectAltFolder, "selectAltFolder");
            this.selectAltFolder.Name = "selectAltFolder";

            // 
            // chkCheckForFull
            // 
            resources.ApplyResources(this.chkCheckForFull, "chkCheckForFull");
            this.chkCheckForFull.Name = "chkCheckForFull";
            this.chkCheckForFull.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkCheckForFull.Properties.Appearance.Font")));
            this.chkCheckForFull.Properties.Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)this.chkCheckForFull.Properties).Caption = resources.GetString("chkCheckForFull.Properties.Caption");
            // 
            // chkVerifyFullBackup
            // 
            resources.ApplyResources(this.chkVerifyFullBackup, "chkVerifyFullBackup");
            this.chkVerifyFullBackup.Name = "chkVerifyFullBackup";
            this.chkVerifyFullBackup.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkVerifyFullBackup.Properties.Appearance.Font")));
            this.chkVerifyFullBackup.Properties.Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)this.chkVerifyFullBackup.Properties).Caption = resources.GetString("chkVerifyFullBackup.Properties.Caption");
            // 
            // checkCreateSubDirectory
            // 
            resources.ApplyResources(this.checkCreateSubDirectory, "checkCreateSubDirectory");
            this.checkCreateSubDirectory.Name = "checkCreateSubDirectory";
            this.checkCreateSubDirectory.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkCreateSubDirectory.Properties.Appearance.Font")));
            this.checkCreateSubDirectory.Properties.Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)this.checkCreateSubDirectory.Properties).Caption = resources.GetString("checkCreateSubDirectory.Properties.Caption");
            // 
            // bEdit
            // 
            resources.ApplyResources(this.bEdit, "bEdit");
            this.bEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bEdit.Appearance.Font")));
            this.bEdit.Appearance.Options.UseFont = true;
            this.bEdit.Name = "bEdit";
            this.bEdit.UseVisualStyleBackColor = true;
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // lbFiles
            // 
            resources.ApplyResources(this.lbFiles, "lbFiles");
            this.lbFiles.HorizontalScrollbar = true;
            this.lbFiles.Name = "lbFiles";
            // 
            // bRemove
            // 
            resources.ApplyResources(this.bRemove, "bRemove");
            this.bRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bRemove.Appearance.Font")));
            this.bRemove.Appearance.Options.UseFont = true;
            this.bRemove.Name = "bRemove";
            this.bRemove.UseVisualStyleBackColor = true;
            // 
            // bContents
            // 
            resources.ApplyResources(this.bContents, "bContents");
            this.bContents.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bContents.Appearance.Font")));
            this.bContents.Appearance.Options.UseFont = true;
            this.bContents.Name = "bContents";
            this.bContents.UseVisualStyleBackColor = true;
            // 
            // bAdd
            // 
            resources.ApplyResources(this.bAdd, "bAdd");
            this.bAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bAdd.Appearance.Font")));
            this.bAdd.Appearance.Options.UseFont = true;
            this.bAdd.Name = "bAdd";
            this.bAdd.UseVisualStyleBackColor = true;
            // 
            // pgTSM
            // 
            this.pgTSM.Controls.Add(this.selectTsmDestinationCtrl);
            resources.ApplyResources(this.pgTSM, "pgTSM");
            this.pgTSM.Name = "pgTSM";
            // 
            // selectTsmDestinationCtrl
            // 
            resources.ApplyResources(this.selectTsmDestinationCtrl, "selectTsmDestinationCtrl");
            this.selectTsmDestinationCtrl.Name = "selectTsmDestinationCtrl";
            this.selectTsmDestinationCtrl.TsmButtonCaption = "TSM Filespaces";
            // 
            // pgSmardDiff
            // 
            this.pgSmardDiff.Controls.Add(this.selectSmardDiskDestinationCtrl);
            resources.ApplyResources(this.pgSmardDiff, "pgSmardDiff");
            this.pgSmardDiff.Name = "pgSmardDiff";
            // 
            // selectSmardDiskDestinationCtrl
            // 
            resources.ApplyResources(this.selectSmardDiskDestinationCtrl, "selectSmardDiskDestinationCtrl");
            this.selectSmardDiskDestinationCtrl.Name = "selectSmardDiskDestinationCtrl";
            // 
            // SelectSmartDiffDest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCntrl);
            this.Controls.Add(this.backupDevType);
            this.Controls.Add(this.lbBackupto);
            this.Controls.Add(this.lblDestination);
            this.Name = "SelectSmartDiffDest";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupDevType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCntrl)).EndInit();
            this.tabCntrl.ResumeLayout(false);
            this.pgDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icBackupSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckForFull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVerifyFullBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCreateSubDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFiles)).EndInit();
            this.pgTSM.ResumeLayout(false);
            this.pgSmardDiff.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Label lblDestination;
        private SelectItemControl backupDevType;
        private Label lbBackupto;
        private DevExpress.XtraTab.XtraTabControl tabCntrl;
        private TabPage pgDev;
        private DevExpress.XtraEditors.ListBoxControl lbFiles;
        private Button bRemove;
        private Button bContents;
        private Button bAdd;
        private TabPage pgTSM;
        private Button bEdit;
        private Alias.CheckBox checkCreateSubDirectory;
        private TabPage pgSmardDiff;
        private Backup.SelectSmardDiskDestinationCtrl selectSmardDiskDestinationCtrl;
        private SelectItemControl icBackupSet;
        private SelectFolderOrFile selectAltFolder;
        private Alias.CheckBox chkCheckForFull;
        private Alias.CheckBox chkVerifyFullBackup;
        private Backup.SelectTsmDestinationCtrl selectTsmDestinationCtrl;
    }
}
