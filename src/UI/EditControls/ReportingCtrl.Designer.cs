using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;
using DevExpress.XtraEditors.Controls;
using CheckBox = Quest.MaintenancePlan.UI.Components.Alias.CheckBox;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;
using RadioButton = Quest.MaintenancePlan.UI.Components.Alias.RadioButton;

namespace Quest.MaintenancePlan.UI.EditControls
{
    partial class ReportingCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportingCtrl));
            this.lblLogging = new LabeledLine();
            this.checkLogRemote = new CheckBox();
            this.checkLogExtendedInformation = new CheckBox();
            this.cbOperator = new LookComboBox(this.components);
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.btnOperator = new Button();
            this.lblOperator = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.checkSendEmail = new CheckBox();
            this.tabCntrl = new DevExpress.XtraTab.XtraTabControl();
            this.tbOldVersion = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.htmlThanTime = new Quest.MaintenancePlan.UI.Components.SelectThanTimeControl();
            this.textThanTime = new Quest.MaintenancePlan.UI.Components.SelectThanTimeControl();
            this.selectHTMLFolder = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            this.selectTextFolder = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            this.chDelHtml = new CheckBox();
            this.chDelText = new CheckBox();
            this.chHtmlFile = new CheckBox();
            this.chTextFile = new CheckBox();
            this.tbNewVersion = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.chGenHTML = new CheckBox();
            this.checkGenerateTextReport = new CheckBox();
            this.selectFile = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            this.selectFolder = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            this.lblFilename = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.rbAppend = new RadioButton();
            this.lblFolder = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.rbCreateFile = new RadioButton();
            this.lblInfo = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lblReporing = new LabeledLine();
            this.selectRemoteConnection = new SelectConnectionControl();
            this.cmbLogining = new LookComboBox(this.components);
            this.lblLogginingEngine = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.labeledLine1 = new LabeledLine();
            ((System.ComponentModel.ISupportInitialize)(this.checkLogRemote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLogExtendedInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOperator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSendEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCntrl)).BeginInit();
            this.tabCntrl.SuspendLayout();
            this.tbOldVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chDelHtml.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chDelText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chHtmlFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chTextFile.Properties)).BeginInit();
            this.tbNewVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chGenHTML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkGenerateTextReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLogining.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLogging
            // 
            resources.ApplyResources(this.lblLogging, "lblLogging");
            this.lblLogging.Name = "lblLogging";
            // 
            // checkLogRemote
            // 
            resources.ApplyResources(this.checkLogRemote, "checkLogRemote");
            this.checkLogRemote.Name = "checkLogRemote";
            this.checkLogRemote.Properties.Caption = resources.GetString("checkLogRemote.Properties.Caption");
            // 
            // checkLogExtendedInformation
            // 
            resources.ApplyResources(this.checkLogExtendedInformation, "checkLogExtendedInformation");
            this.checkLogExtendedInformation.Name = "checkLogExtendedInformation";
            this.checkLogExtendedInformation.Properties.Caption = resources.GetString("checkLogExtendedInformation.Properties.Caption");
            // 
            // cbOperator
            // 
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOperator.Properties.Buttons"))))});
            this.cbOperator.Properties.NullText = resources.GetString("cbOperator.Properties.NullText");
            this.cbOperator.Properties.PopupResizeMode = ResizeMode.LiveUpdate;
            this.cbOperator.Properties.SearchMode = SearchMode.AutoComplete;
            this.cbOperator.Properties.ShowFooter = false;
            this.cbOperator.Properties.ShowHeader = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoEllipsis = true;
            this.label1.Name = "label1";
            // 
            // btnOperator
            // 
            resources.ApplyResources(this.btnOperator, "btnOperator");
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.UseVisualStyleBackColor = true;
            // 
            // lblOperator
            // 
            resources.ApplyResources(this.lblOperator, "lblOperator");
            this.lblOperator.Name = "lblOperator";
            // 
            // checkSendEmail
            // 
            resources.ApplyResources(this.checkSendEmail, "checkSendEmail");
            this.checkSendEmail.Name = "checkSendEmail";
            this.checkSendEmail.Properties.Caption = resources.GetString("checkSendEmail.Properties.Caption");
            // 
            // tabCntrl
            // 
            resources.ApplyResources(this.tabCntrl, "tabCntrl");
            this.tabCntrl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tabCntrl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabCntrl.Name = "tabCntrl";
            this.tabCntrl.SelectedTabPage = this.tbOldVersion;
            this.tabCntrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbNewVersion,
            this.tbOldVersion});
            // 
            // tbOldVersion
            // 
            this.tbOldVersion.Controls.Add(this.htmlThanTime);
            this.tbOldVersion.Controls.Add(this.textThanTime);
            this.tbOldVersion.Controls.Add(this.selectHTMLFolder);
            this.tbOldVersion.Controls.Add(this.selectTextFolder);
            this.tbOldVersion.Controls.Add(this.chDelHtml);
            this.tbOldVersion.Controls.Add(this.chDelText);
            this.tbOldVersion.Controls.Add(this.chHtmlFile);
            this.tbOldVersion.Controls.Add(this.chTextFile);
            this.tbOldVersion.Name = "tbOldVersion";
            resources.ApplyResources(this.tbOldVersion, "tbOldVersion");
            // 
            // htmlThanTime
            // 
            resources.ApplyResources(this.htmlThanTime, "htmlThanTime");
            this.htmlThanTime.Name = "htmlThanTime";
            // 
            // textThanTime
            // 
            resources.ApplyResources(this.textThanTime, "textThanTime");
            this.textThanTime.Name = "textThanTime";
            // 
            // selectHTMLFolder
            // 
            resources.ApplyResources(this.selectHTMLFolder, "selectHTMLFolder");
            this.selectHTMLFolder.Name = "selectHTMLFolder";
            // 
            // selectTextFolder
            // 
            resources.ApplyResources(this.selectTextFolder, "selectTextFolder");
            this.selectTextFolder.Name = "selectTextFolder";
            // 
            // chDelHtml
            // 
            resources.ApplyResources(this.chDelHtml, "chDelHtml");
            this.chDelHtml.Name = "chDelHtml";
            this.chDelHtml.Properties.Caption = resources.GetString("chDelHtml.Properties.Caption");
            // 
            // chDelText
            // 
            resources.ApplyResources(this.chDelText, "chDelText");
            this.chDelText.Name = "chDelText";
            this.chDelText.Properties.Caption = resources.GetString("chDelText.Properties.Caption");
            // 
            // chHtmlFile
            // 
            resources.ApplyResources(this.chHtmlFile, "chHtmlFile");
            this.chHtmlFile.Name = "chHtmlFile";
            this.chHtmlFile.Properties.Caption = resources.GetString("chHtmlFile.Properties.Caption");
            // 
            // chTextFile
            // 
            resources.ApplyResources(this.chTextFile, "chTextFile");
            this.chTextFile.Name = "chTextFile";
            this.chTextFile.Properties.Caption = resources.GetString("chTextFile.Properties.Caption");
            // 
            // tbNewVersion
            // 
            this.tbNewVersion.Controls.Add(this.chGenHTML);
            this.tbNewVersion.Controls.Add(this.checkGenerateTextReport);
            this.tbNewVersion.Controls.Add(this.selectFile);
            this.tbNewVersion.Controls.Add(this.selectFolder);
            this.tbNewVersion.Controls.Add(this.lblFilename);
            this.tbNewVersion.Controls.Add(this.rbAppend);
            this.tbNewVersion.Controls.Add(this.lblFolder);
            this.tbNewVersion.Controls.Add(this.rbCreateFile);
            this.tbNewVersion.Name = "tbNewVersion";
            resources.ApplyResources(this.tbNewVersion, "tbNewVersion");
            // 
            // chGenHTML
            // 
            resources.ApplyResources(this.chGenHTML, "chGenHTML");
            this.chGenHTML.Name = "chGenHTML";
            this.chGenHTML.Properties.Caption = resources.GetString("chGenHTML.Properties.Caption");
            // 
            // checkGenerateTextReport
            // 
            resources.ApplyResources(this.checkGenerateTextReport, "checkGenerateTextReport");
            this.checkGenerateTextReport.Name = "checkGenerateTextReport";
            this.checkGenerateTextReport.Properties.Caption = resources.GetString("checkGenerateTextReport.Properties.Caption");
            // 
            // selectFile
            // 
            resources.ApplyResources(this.selectFile, "selectFile");
            this.selectFile.Name = "selectFile";
            // 
            // selectFolder
            // 
            resources.ApplyResources(this.selectFolder, "selectFolder");
            this.selectFolder.Name = "selectFolder";
            // 
            // lblFilename
            // 
            resources.ApplyResources(this.lblFilename, "lblFilename");
            this.lblFilename.Name = "lblFilename";
            // 
            // rbAppend
            // 
            resources.ApplyResources(this.rbAppend, "rbAppend");
            this.rbAppend.Name = "rbAppend";
            this.rbAppend.UseVisualStyleBackColor = true;
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, "lblFolder");
            this.lblFolder.Name = "lblFolder";
            // 
            // rbCreateFile
            // 
            resources.ApplyResources(this.rbCreateFile, "rbCreateFile");
            this.rbCreateFile.Checked = true;
            this.rbCreateFile.Name = "rbCreateFile";
            this.rbCreateFile.TabStop = true;
            this.rbCreateFile.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // lblReporing
            // 
            resources.ApplyResources(this.lblReporing, "lblReporing");
            this.lblReporing.Name = "lblReporing";
            // 
            // selectRemoteConnection
            // 
            resources.ApplyResources(this.selectRemoteConnection, "selectRemoteConnection");
            this.selectRemoteConnection.Name = "selectRemoteConnection";
            // 
            // cmbLogining
            // 
            resources.ApplyResources(this.cmbLogining, "cmbLogining");
            this.cmbLogining.Name = "cmbLogining";
            this.cmbLogining.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbLogining.Properties.Buttons"))))});
            this.cmbLogining.Properties.NullText = resources.GetString("cmbLogining.Properties.NullText");
            this.cmbLogining.Properties.PopupResizeMode = ResizeMode.LiveUpdate;
            this.cmbLogining.Properties.SearchMode = SearchMode.AutoComplete;
            this.cmbLogining.Properties.ShowFooter = false;
            this.cmbLogining.Properties.ShowHeader = false;
            // 
            // lblLogginingEngine
            // 
            resources.ApplyResources(this.lblLogginingEngine, "lblLogginingEngine");
            this.lblLogginingEngine.Name = "lblLogginingEngine";
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // ReportingCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labeledLine1);
            this.Controls.Add(this.cmbLogining);
            this.Controls.Add(this.lblLogginingEngine);
            this.Controls.Add(this.selectRemoteConnection);
            this.Controls.Add(this.lblLogging);
            this.Controls.Add(this.checkLogRemote);
            this.Controls.Add(this.checkLogExtendedInformation);
            this.Controls.Add(this.cbOperator);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOperator);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.checkSendEmail);
            this.Controls.Add(this.tabCntrl);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblReporing);
            this.Name = "ReportingCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.checkLogRemote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLogExtendedInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOperator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSendEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCntrl)).EndInit();
            this.tabCntrl.ResumeLayout(false);
            this.tbOldVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chDelHtml.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chDelText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chHtmlFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chTextFile.Properties)).EndInit();
            this.tbNewVersion.ResumeLayout(false);
            this.tbNewVersion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chGenHTML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkGenerateTextReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLogining.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LabeledLine lblLogging;
        private CheckBox checkLogRemote;
        private CheckBox checkLogExtendedInformation;
        private LookComboBox cbOperator;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
        private Button btnOperator;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblOperator;
        private CheckBox checkSendEmail;
        private XtraTabControl tabCntrl;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage tbOldVersion;
        private SelectFolderOrFile selectHTMLFolder;
        private SelectFolderOrFile selectTextFolder;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chDelHtml;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chDelText;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chHtmlFile;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chTextFile;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage tbNewVersion;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chGenHTML;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox checkGenerateTextReport;
        private SelectFolderOrFile selectFile;
        private SelectFolderOrFile selectFolder;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblFilename;
        private RadioButton rbAppend;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblFolder;
        private RadioButton rbCreateFile;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblInfo;
        private LabeledLine lblReporing;
        private SelectConnectionControl selectRemoteConnection;
        private SelectThanTimeControl textThanTime;
        private SelectThanTimeControl htmlThanTime;
        private LookComboBox cmbLogining;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblLogginingEngine;
        private LabeledLine labeledLine1;
    }
}
