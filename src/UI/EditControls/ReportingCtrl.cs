/*
 * Connects the reporting editor's controls to the Instance object inherited from
 * ReportingAbstractCtrl. OnInitializeInstance first binds the email, operator, extended-info and
 * remote-logging controls. It then binds the two tab pages, the native one and the advanced one,
 * and hands the plan's local server connection to the four folder or file pickers. It finishes
 * with the logging-engine combo. LiteSpeedEnabledChanged chooses which tab is shown and refreshes
 * the logging-engine controls' Enabled state. Bindings name properties by string, so the constants
 * below must match property names on Instance or its TextFile and HtmlFile objects.
 */
using System;
using IO = System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Interfaces;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using CheckBox = Quest.MaintenancePlan.UI.Components.Alias.CheckBox;

namespace Quest.MaintenancePlan.UI.EditControls
{
    public partial class ReportingCtrl : ReportingAbstractCtrl
    {
        private const String FileName = "FileName";
        private const String DeleteEnabled = "DeleteEnabled";
        private const String ThanTimeEnabled = "ThanTimeEnabled";
        private const String SendEmail = "SendEmail";
        private const String GenerateTextFileReport = "GenerateTextFileReport";
        private const String EnabledGenerateItem = "EnabledGenerateItem";
        private const String EnabledAppendItem = "EnabledAppendItem";
        private const String LogRemote = "LogRemote";
        private const String IsLoggingEngineEnabled = "IsLoggingEngineEnabled";

        /// <summary>
        /// Holds the logging-engine combo and its label, whose bound Enabled value is re-read on
        /// each LiteSpeedEnabledChanged; it is filled after InitializeComponent because both fields
        /// are null before then.
        /// </summary>
        private readonly IBindableComponent[] safeReadArray;

        public ReportingCtrl()
        {
            InitializeComponent();
            safeReadArray = new IBindableComponent[] { cmbLogining, lblLogginingEngine };
        }

        /// <summary>
        /// Leaves the pickers' connections unchanged when the plan or its LocalServerConnection is
        /// null.
        /// </summary>
        private void SetConnection(CoreMaintenancePlan plan)
        {
            if (plan != null)
            {
                CoreConnection connection = plan.LocalServerConnection;
                if(connection != null)
                {
                    selectFolder.Connection = connection;
                    selectFile.Connection = connection;
                    selectTextFolder.Connection = connection;
                    selectHTMLFolder.Connection = connection;
                }
            }
        }

        /// <summary>
        /// Binds the controls on tbOldVersion, tab index 1, to the separate TextFile and HtmlFile
        /// objects rather than to Instance itself.
        /// </summary>
        private void SetAdvancedReporting()
        {
            BindingUtils.Bind(chTextFile, "Checked", Instance.TextFile, "Enabled");

            selectTextFolder.Mode = BrowserMode.FolderBrowser;
            BindingUtils.BindValue(selectTextFolder, Instance.TextFile, "Enabled", FileName);
            BindingUtils.Bind(selectTextFolder, "ShowIntelliSense", Instance, "UseTemplateEnabled");

            BindingUtils.BindCheckBox(chDelText, Instance.TextFile, "Enabled", DeleteEnabled);

            // The time selector receives the TextFile object itself and is enabled only while
            // TextFile's ThanTimeEnabled property is true.
            textThanTime.OlderThanTime = Instance.TextFile;
            BindingUtils.Bind(textThanTime, "Enabled", Instance.TextFile, ThanTimeEnabled);
            
            selectHTMLFolder.Mode = BrowserMode.FolderBrowser;
            BindingUtils.BindValue(selectHTMLFolder, Instance.HtmlFile, "Enabled", FileName);
            BindingUtils.Bind(selectHTMLFolder, "ShowIntelliSense", Instance, "UseTemplateEnabled");

            BindingUtils.Bind(chHtmlFile, "Checked", Instance.HtmlFile, "Enabled");
            BindingUtils.BindCheckBox(chDelHtml, Instance.HtmlFile, "Enabled", DeleteEnabled);

            htmlThanTime.OlderThanTime = Instance.HtmlFile;
            BindingUtils.Bind(htmlThanTime, "Enabled", Instance.HtmlFile, ThanTimeEnabled);
        }

        /// <summary>
        /// Binds the controls on tbNewVersion, tab index 0, where the two radio buttons map to
        /// CreateNewFile and AppendToFile.
        /// </summary>
        private void SetNativeReporting()
        {
            BindingUtils.Bind(checkGenerateTextReport, "Checked", Instance, GenerateTextFileReport);

            BindingUtils.BindCheckBox(rbCreateFile, Instance, GenerateTextFileReport, "CreateNewFile");

            BindingUtils.Bind(lblFolder, "Enabled", Instance, EnabledGenerateItem);
            selectFolder.Mode = BrowserMode.FolderBrowser;
            BindingUtils.BindValue(selectFolder, Instance, EnabledGenerateItem, "ReportPath");
            BindingUtils.Bind(selectFolder, "ShowIntelliSense", Instance, "UseTemplateEnabled");

            BindingUtils.BindCheckBox(rbAppend, Instance, GenerateTextFileReport, "AppendToFile");

            BindingUtils.Bind(lblFilename, "Enabled", Instance, EnabledAppendItem);
            // Unlike selectFolder, this picker browses for a file, matching the ReportFile
            // property it edits.
            selectFile.Mode = BrowserMode.FileBrowser;
            BindingUtils.BindValue(selectFile, Instance, EnabledAppendItem, "ReportFile");
            BindingUtils.Bind(selectFile, "ShowIntelliSense", Instance, "UseTemplateEnabled");

            BindingUtils.Bind(chGenHTML, "Enabled", Instance, "CanGenerateHtmlFile");
            // Shares HtmlFile.Enabled with chHtmlFile on the other tab, so both check boxes show
            // the same value.
            BindingUtils.Bind(chGenHTML, "Checked", Instance.HtmlFile, "Enabled");
        }

        protected override void OnInitializeInstance()
        {
            // Runs the base initialization before any Instance member is read here.
            base.OnInitializeInstance();
            CoreMaintenancePlan plan = Instance.Plan;
            BindingUtils.Bind(checkSendEmail, "Checked", Instance, SendEmail);
            BindingUtils.Bind(cbOperator, "Enabled", Instance, SendEmail);
            BindingUtils.Bind(btnOperator, "Enabled", Instance, SendEmail);

            // DisplayMember and ValueMember are both "Name", so the AgentOperator binding below
            // stores the operator's name.
            cbOperator.DataSource = Instance.OperatorList;
            cbOperator.DisplayMember = "Name";
            cbOperator.ValueMember = "Name";
            BindingUtils.Bind(cbOperator, "SelectedValue", Instance, "AgentOperator");

            BindingUtils.BindCheckBox(checkLogExtendedInformation, Instance, "CanEnabledExtendedInfo", "LogExtendedInfo");

            BindingUtils.Bind(checkLogRemote, "Checked", Instance, LogRemote);
            // The plan and version check are set on the connection selector before its
            // ConnectionName is bound.
            selectRemoteConnection.Plan = plan;
            selectRemoteConnection.CheckReportingVersion = true;
            BindingUtils.Bind(selectRemoteConnection, "ConnectionName", Instance, "RemoteConnectionName");
            BindingUtils.Bind(selectRemoteConnection, "Enabled", Instance, LogRemote);
            SetNativeReporting();

            SetAdvancedReporting();

            SetConnection(plan);

            BindingUtils.Bind(cmbLogining, "Enabled", Instance, IsLoggingEngineEnabled);
            BindingUtils.Bind(lblLogginingEngine, "Enabled", Instance, IsLoggingEngineEnabled);
            BindingUtils.BindCombo(cmbLogining, Instance, "LoggingEngine", Instance.LoggingTypeList);

            // Called once here so the tab choice and the logging-engine Enabled state match the
            // newly bound instance.
            LiteSpeedEnabledChanged();
        }

        protected override void LiteSpeedEnabledChanged()
        {
            base.LiteSpeedEnabledChanged();
            // Pages were added as tbNewVersion, tbOldVersion, so AdvancedReporting true selects
            // index 1 (tbOldVersion) and false selects index 0 (tbNewVersion).
            tabCntrl.SelectedTabPageIndex = Instance.AdvancedReporting ? 1 : 0;
            BindingUtils.SafeReadValue(safeReadArray, "Enabled");
        }
    }
}
