/*
 * Provides the edit control for a statement-execution task: a script viewer plus panels for
 * language, exit code, database, server, run-as account and subsystem type. The constructor builds
 * the controls through InitializeComponent. OnInitializeInstance then ties each control to a
 * property of Instance by name, so the panels show or hide as Instance's flags change. When the
 * task's connection name changes, the subsystem combo reloads its list from Instance.
 */
namespace Quest.MaintenancePlan.UI.EditControls
{
    #region Imports

    using System.ComponentModel;
    using Quest.MaintenancePlan.PL.Enumerations;
    using Quest.MaintenancePlan.PL.Utils.Objects;
    using Quest.MaintenancePlan.UI.Components;
    using Quest.MaintenancePlan.UI.Components.Alias;

    #endregion

    /// <summary>
    /// Active scripting source
    /// </summary>
    public class ExecuteStatmentGeneral : ExecuteStatmentGeneralAbstractCtrl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecuteStatmentGeneral"/> class.
        /// </summary>
        public ExecuteStatmentGeneral()
        {
            // Creates every child control; the bindings in OnInitializeInstance use these fields,
            // so they would be null without this call.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Called when [initialize instance].
        /// </summary>
        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();

            // Fills the selector with the three fixed entries from description; its EditValue is
            // bound to ScriptingType below.
            selectItemControl.Items = description;

            // Each panel's Visible follows a boolean property on Instance. Property names are
            // passed as strings, so they must match Instance's members exactly.
            BindingUtils.Bind(panelExitCode, "Visible", Instance, "IsExitCodeVsbl");
            BindingUtils.Bind(panelDatabase, "Visible", Instance, "IsDatabaseVsbl");
            BindingUtils.Bind(panelLanguage, "Visible", Instance, "IsLanguageVsbl");
            BindingUtils.Bind(panelServer, "Visible", Instance, "IsServerVsbl");

            // The type combo is enabled or disabled by IsComboEnb, independently of its selected
            // value.
            BindingUtils.Bind(cmbType, "Enabled", Instance, "IsComboEnb");
            // The list passed here is AllowedSubSystem as it stands at binding time;
            // TaskConnectionNameChanged replaces it later.
            BindingUtils.BindCombo(cmbType, Instance, "SubSystemType", Instance.AllowedSubSystem);

            // The database editor is a lookup combo despite its prefix: it takes its items from
            // DatabaseList and writes the choice to Database.
            BindingUtils.BindCombo(txtDatabase, Instance, "Database", Instance.DatabaseList);
            BindingUtils.Bind(viewer, "Text", Instance, "SqlStatementSource");

            BindingUtils.Bind(selectItemControl, "EditValue", Instance, "ScriptingType"); 
            BindingUtils.Bind(txtOtherType, "Text", Instance, "OtherLanguage");
            // The free-text language box is bound twice: its Text to OtherLanguage and its Enabled
            // state to IsLanguageEnb.
            BindingUtils.Bind(txtOtherType, "Enabled", Instance, "IsLanguageEnb");

            BindingUtils.Bind(txtExecuteCode, "Text", Instance, "ProcessExitCode");
        }

        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();

            // A new connection can change the allowed subsystems, so the combo's DataSource is
            // assigned again rather than relying on the list captured at binding time.
            this.cmbType.DataSource = this.Instance.AllowedSubSystem;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal and only when it was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Fields

        /// <summary>
        /// The description
        /// </summary>
        private static readonly NamedDescription[] description = new[]
                                                {
                                                    new NamedDescription(Properties.Resources.strVBScript,
                                                                         ActiveScriptingType.VBScript),
                                                    new NamedDescription(Properties.Resources.strJScript,
                                                                         ActiveScriptingType.JScript),
                                                    new NamedDescription(Properties.Resources.strOther,
                                                                         ActiveScriptingType.Other),
                                                };

        #endregion

        #region Method

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecuteStatmentGeneral));
            this.panelCommand = new Panel();
            this.viewer = new Components.ScriptViewer.Viewer();
            this.lblCommand = new Label();
            this.panelLanguage = new Panel();
            this.selectItemControl = new SelectItemControl();
            this.txtOtherType = new TextBox();
            this.lblLanguage = new Label();
            this.panelExitCode = new Panel();
            this.txtExecuteCode = new TextBox();
            this.lblExitCode = new Label();
            this.panelDatabase = new Panel();
            this.txtDatabase = new LookComboBox(components);
            this.lblDatabase = new Label();
            this.panelServer = new Panel();
            this.lblServer = new Label();
            this.txtServerName = new TextBox();
            this.pnlGeneral2 = new Panel();
            this.lblRunAs = new Label();
            this.cmbRunAs = new LookComboBox(components);
            this.lblType = new Label();
            this.cmbType = new LookComboBox(components);
            ((ISupportInitialize)(this.panelCommand)).BeginInit();
            this.panelCommand.SuspendLayout();
            ((ISupportInitialize)(this.panelLanguage)).BeginInit();
            this.panelLanguage.SuspendLayout();
            ((ISupportInitialize)(this.selectItemControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtOtherType.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelExitCode)).BeginInit();
            this.panelExitCode.SuspendLayout();
            ((ISupportInitialize)(this.txtExecuteCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelDatabase)).BeginInit();
            this.panelDatabase.SuspendLayout();
            ((ISupportInitialize)(this.txtDatabase.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelServer)).BeginInit();
            this.panelServer.SuspendLayout();
            ((ISupportInitialize)(this.txtServerName.Properties)).BeginInit();
            ((ISupportInitialize)(this.pnlGeneral2)).BeginInit();
            this.pnlGeneral2.SuspendLayout();
            ((ISupportInitialize)(this.cmbRunAs.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // panelCommand
            //
            this.panelCommand.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelCommand.Appearance.Options.UseBackColor = true;
            this.panelCommand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCommand.Controls.Add(this.viewer);
            this.panelCommand.Controls.Add(this.lblCommand);
            resources.ApplyResources(this.panelCommand, "panelCommand");
            this.panelCommand.Name = "panelCommand";
            //
            // viewer
            //
            resources.ApplyResources(this.viewer, "viewer");
            this.viewer.ErrorHighlightingColor = System.Drawing.Color.LightCoral;
            this.viewer.HighLightForeColor = System.Drawing.Color.LightYellow;
            this.viewer.HighlightingBackColor = System.Drawing.Color.DodgerBlue;
            this.viewer.MemoryOptimizedMode = false;
            this.viewer.Name = "viewer";
            this.viewer.ParentHighLightBackColor = System.Drawing.Color.LightCyan;
            this.viewer.ParentHighLightForeColor = System.Drawing.Color.WhiteSmoke;
            this.viewer.ShowPositionPanel = false;
            this.viewer.ShowToolStrip = false;
            //
            // lblCommand
            //
            resources.ApplyResources(this.lblCommand, "lblCommand");
            this.lblCommand.Name = "lblCommand";
            //
            // panelLanguage
            //
            this.panelLanguage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLanguage.Appearance.Options.UseBackColor = true;
            this.panelLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLanguage.Controls.Add(this.selectItemControl);
            this.panelLanguage.Controls.Add(this.txtOtherType);
            this.panelLanguage.Controls.Add(this.lblLanguage);
            resources.ApplyResources(this.panelLanguage, "panelLanguage");
            this.panelLanguage.Name = "panelLanguage";
            //
            // selectItemControl
            //
            resources.ApplyResources(this.selectItemControl, "selectItemControl");
            this.selectItemControl.Name = "selectItemControl";
            this.selectItemControl.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.selectItemControl.Properties.Appearance.Options.UseBackColor = true;
            this.selectItemControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            //
            // txtOtherType
            //
            resources.ApplyResources(this.txtOtherType, "txtOtherType");
            this.txtOtherType.MaxLength = 0;
            this.txtOtherType.Name = "txtOtherType";
            this.txtOtherType.ReadOnly = false;
            //
            // lblLanguage
            //
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            //
            // panelExitCode
            //
            this.panelExitCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelExitCode.Appearance.Options.UseBackColor = true;
            this.panelExitCode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelExitCode.Controls.Add(this.txtExecuteCode);
            this.panelExitCode.Controls.Add(this.lblExitCode);
            resources.ApplyResources(this.panelExitCode, "panelExitCode");
            this.panelExitCode.Name = "panelExitCode";
            //
            // txtExecuteCode
            //
            resources.ApplyResources(this.txtExecuteCode, "txtExecuteCode");
            this.txtExecuteCode.MaxLength = 0;
            this.txtExecuteCode.Name = "txtExecuteCode";
            this.txtExecuteCode.ReadOnly = false;
            //
            // lblExitCode
            //
            resources.ApplyResources(this.lblExitCode, "lblExitCode");
            this.lblExitCode.Name = "lblExitCode";
            //
            // panelDatabase
            //
            this.panelDatabase.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelDatabase.Appearance.Options.UseBackColor = true;
            this.panelDatabase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDatabase.Controls.Add(this.txtDatabase);
            this.panelDatabase.Controls.Add(this.lblDatabase);
            resources.ApplyResources(this.panelDatabase, "panelDatabase");
            this.panelDatabase.Name = "panelDatabase";
            //
            // txtDatabase
            //
            resources.ApplyResources(this.txtDatabase, "txtDatabase");
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtDatabase.Properties.Buttons")))) });
            this.txtDatabase.Properties.NullText = resources.GetString("txtDatabase.Properties.NullText");
            this.txtDatabase.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.txtDatabase.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.txtDatabase.Properties.ShowFooter = false;
            this.txtDatabase.Properties.ShowHeader = false;
            //
            // lblDatabase
            //
            resources.ApplyResources(this.lblDatabase, "lblDatabase");
            this.lblDatabase.Name = "lblDatabase";
            //
            // panelServer
            //
            this.panelServer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelServer.Appearance.Options.UseBackColor = true;
            this.panelServer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelServer.Controls.Add(this.lblServer);
            this.panelServer.Controls.Add(this.txtServerName);
            resources.ApplyResources(this.panelServer, "panelServer");
            this.panelServer.Name = "panelServer";
            //
            // lblServer
            //
            resources.ApplyResources(this.lblServer, "lblServer");
            this.lblServer.Name = "lblServer";
            //
            // txtServerName
            //
            resources.ApplyResources(this.txtServerName, "txtServerName");
            this.txtServerName.MaxLength = 0;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.ReadOnly = false;
            //
            // pnlGeneral2
            //
            this.pnlGeneral2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlGeneral2.Appearance.Options.UseBackColor = true;
            this.pnlGeneral2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGeneral2.Controls.Add(this.lblRunAs);
            this.pnlGeneral2.Controls.Add(this.cmbRunAs);
            this.pnlGeneral2.Controls.Add(this.lblType);
            this.pnlGeneral2.Controls.Add(this.cmbType);
            resources.ApplyResources(this.pnlGeneral2, "pnlGeneral2");
            this.pnlGeneral2.Name = "pnlGeneral2";
            //
            // lblRunAs
            //
            resources.ApplyResources(this.lblRunAs, "lblRunAs");
            this.lblRunAs.Name = "lblRunAs";
            //
            // cmbRunAs
            //
            resources.ApplyResources(this.cmbRunAs, "cmbRunAs");
            this.cmbRunAs.Name = "cmbRunAs";
            this.cmbRunAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbRunAs.Properties.Buttons")))) });
            this.cmbRunAs.Properties.NullText = resources.GetString("cmbRunAs.Properties.NullText");
            this.cmbRunAs.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbRunAs.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.cmbRunAs.Properties.ShowFooter = false;
            this.cmbRunAs.Properties.ShowHeader = false;
            //
            // lblType
            //
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            //
            // cmbType
            //
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbType.Properties.Buttons")))) });
            this.cmbType.Properties.NullText = resources.GetString("cmbType.Properties.NullText");
            this.cmbType.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.cmbType.Properties.ShowFooter = false;
            this.cmbType.Properties.ShowHeader = false;
            //
            // ExecuteStatmentGeneral
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCommand);
            this.Controls.Add(this.panelLanguage);
            this.Controls.Add(this.panelExitCode);
            this.Controls.Add(this.panelDatabase);
            this.Controls.Add(this.panelServer);
            this.Controls.Add(this.pnlGeneral2);
            this.Name = "ExecuteStatmentGeneral";
            ((ISupportInitialize)(this.panelCommand)).EndInit();
            this.panelCommand.ResumeLayout(false);
            this.panelCommand.PerformLayout();
            ((ISupportInitialize)(this.panelLanguage)).EndInit();
            this.panelLanguage.ResumeLayout(false);
            this.panelLanguage.PerformLayout();
            ((ISupportInitialize)(this.selectItemControl.Properties)).EndInit();
            ((ISupportInitialize)(this.txtOtherType.Properties)).EndInit();
            ((ISupportInitialize)(this.panelExitCode)).EndInit();
            this.panelExitCode.ResumeLayout(false);
            this.panelExitCode.PerformLayout();
            ((ISupportInitialize)(this.txtExecuteCode.Properties)).EndInit();
            ((ISupportInitialize)(this.panelDatabase)).EndInit();
            this.panelDatabase.ResumeLayout(false);
            this.panelDatabase.PerformLayout();
            ((ISupportInitialize)(this.txtDatabase.Properties)).EndInit();
            ((ISupportInitialize)(this.panelServer)).EndInit();
            this.panelServer.ResumeLayout(false);
            this.panelServer.PerformLayout();
            ((ISupportInitialize)(this.txtServerName.Properties)).EndInit();
            ((ISupportInitialize)(this.pnlGeneral2)).EndInit();
            this.pnlGeneral2.ResumeLayout(false);
            this.pnlGeneral2.PerformLayout();
            ((ISupportInitialize)(this.cmbRunAs.Properties)).EndInit();
            ((ISupportInitialize)(this.cmbType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each panel groups a label with its editor; the panels are added to this control in
        /// InitializeComponent.
        /// </summary>
        private Panel panelCommand;
        private Components.ScriptViewer.Viewer viewer;
        private Label lblCommand;
        private Panel panelLanguage;
        private SelectItemControl selectItemControl;
        private TextBox txtOtherType;
        private Label lblLanguage;
        private Panel panelExitCode;
        private TextBox txtExecuteCode;
        private Label lblExitCode;
        private Panel panelDatabase;
        /// <summary>
        /// Lookup combo that holds the selected database name.
        /// </summary>
        private LookComboBox txtDatabase;
        private Label lblDatabase;
        private Panel panelServer;
        private Label lblServer;
        private TextBox txtServerName;
        private Panel pnlGeneral2;
        private Label lblRunAs;
        private LookComboBox cmbRunAs;
        private Label lblType;
        private LookComboBox cmbType;

        #endregion
    }
}
