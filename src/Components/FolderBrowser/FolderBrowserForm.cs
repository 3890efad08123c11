/*
 * Shows a dialog with a browser tree in which the user picks a path, which is read back through
 * SelectedPath after OK or Cancel closes it. Most public properties pass straight through to the
 * tree. Filter and the two helper properties also rebuild the tree's helper list through
 * InitializeBrowser. The caller sets these after construction and before showing: OnLoad fills the
 * tree, Shown copies Caption into the title, and OnClosing tears the tree down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Utils.Browser;

namespace Quest.MaintenancePlan.Components.FolderBrowser
{
    public class FolderBrowserForm : Quest.MaintenancePlan.UI.Components.Alias.CoreForm
    {
        /// <summary>
        /// Decides whether SQL helpers are added: only NetworkAndLocal lets InitializeBrowser add
        /// the backup and SQL helpers.
        /// </summary>
        private enum BrowseMode { OnlyNetwork = 0, NetworkAndLocal = 1 }        

        private System.ComponentModel.IContainer components;
        private FolderBrowserForm.BrowseMode m_browseMode;
        
        private BrowserTreeView m_browserTreeView;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnCancel;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnOK;
        private Quest.MaintenancePlan.PL.Utils.Browser.SQLBrowserHelper m_sqlBrowserHelper;
        private Quest.MaintenancePlan.PL.Utils.Browser.FileSystemBrowserHelper fileSystemBrowserHelper;

        public FolderBrowserForm()
        {
            this.Caption = string.Empty;
            this.InitializeComponent();
            this.m_browseMode = FolderBrowserForm.BrowseMode.NetworkAndLocal;
            // The icon is replaced only when the settings give one, so a null keeps the form's own
            // icon.
            System.Drawing.Icon applicationIcon = Quest.MaintenancePlan.PL.Settings.ApplicationIcon;
            if (applicationIcon != null)
                this.Icon = applicationIcon; 
            this.btnOK.Enabled = false;
            if (this.m_browseMode == FolderBrowserForm.BrowseMode.OnlyNetwork)
                this.m_browserTreeView.AddBrowserHelper(new NetBrowserHelper());
            // Taken after InitializeComponent has applied the resource sizes, so the dialog cannot
            // be shrunk below its designed size.
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
            this.BrowserMode = Quest.MaintenancePlan.Components.BrowserMode.FileAndFolderBrowser;
        }        

        private void FolderBrowserForm_Shown(object sender, System.EventArgs e)
        {
            // Caption is read here, not when it is set, so a value assigned any time before the
            // dialog is shown becomes its title.
            this.Text = this.Caption;
            this.m_browserTreeView.Focus();
        }

        private void m_browserTreeView_OnPathValidate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // In this form OK changes state only here and in the constructor, so it stays disabled
            // until the tree raises its validate event.
            this.btnOK.Enabled = e.Cancel;
        }

        private void InitializeBrowser()
        {            
            // The list is rebuilt from the current fields, so setting a helper or the filter again
            // adds nothing twice. Helpers are added in a fixed order: the backup helper and then
            // the SQL helper, only when local browsing is on and an SQL helper is set; then the
            // file-system helper if set. A network helper is always added last.
            m_browserTreeView.ClearHelpers();
            if (this.m_browseMode == FolderBrowserForm.BrowseMode.NetworkAndLocal && this.m_sqlBrowserHelper != null)
            {
                this.m_browserTreeView.AddBrowserHelper(this.m_sqlBrowserHelper.BackupHelper);
                this.m_browserTreeView.AddBrowserHelper(this.m_sqlBrowserHelper);
            }
            if (fileSystemBrowserHelper != null)
            {
                m_browserTreeView.AddBrowserHelper(fileSystemBrowserHelper);
            }
            this.m_browserTreeView.AddBrowserHelper(new NetBrowserHelper());
        }

        [System.ComponentModel.DefaultValue("")]
        public string Filter
        {
            set 
            {
                this.m_browserTreeView.Filter = value;
                // A new filter rebuilds the list, so every helper gets its mask.
                InitializeBrowser();
            }
            get { return this.m_browserTreeView.Filter; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public SQLBrowserHelper SQLBrowserHelper
        {
            set
            {
                // A null is stored but starts no rebuild, so helpers added earlier stay in the
                // tree's list until Filter or FileSystemBrowser rebuilds it.
                this.m_sqlBrowserHelper = value;               
                if (this.m_sqlBrowserHelper != null)
                    this.InitializeBrowser();                
            }
            get { return this.m_sqlBrowserHelper; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public FileSystemBrowserHelper FileSystemBrowser
        {
            set
            {
                // As with SQLBrowserHelper, only a non-null helper rebuilds the list.
                fileSystemBrowserHelper = value;
                if (fileSystemBrowserHelper != null)
                    InitializeBrowser();
            }
            get { return this.fileSystemBrowserHelper; }
        }

        public Quest.MaintenancePlan.Components.BrowserMode BrowserMode
        {
            set { this.m_browserTreeView.BrowserMode = value; }
            get { return this.m_browserTreeView.BrowserMode; }
        }

        [System.ComponentModel.DefaultValue("")]
        public string SelectedPath
        {
            set { this.m_browserTreeView.SelectedPath = value; }
            get { return this.m_browserTreeView.SelectedPath; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ObjectMastExist
        {
            set { this.m_browserTreeView.ObjectMastExist = value; }
            get { return this.m_browserTreeView.ObjectMastExist; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool OnlyExistFile
        {
            set { this.m_browserTreeView.OnlyExistFile = value; }
            get { return this.m_browserTreeView.OnlyExistFile; }
        }

        /// <summary>
        /// Plain stored text that reaches the window title only in FolderBrowserForm_Shown.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Caption { set; get; }

        /// <summary>
        /// The tree shows this as its own caption, unlike Caption, which becomes the window title.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string Description
        {
            set { this.m_browserTreeView.Caption = value; }
            get { return this.m_browserTreeView.Caption; }
        }
        protected override void OnLoad(System.EventArgs e)
        {
            // The tree is filled before base.OnLoad raises Load, so Load handlers already see it
            // filled.
            this.m_browserTreeView.InitializeTree();
            base.OnLoad(e);
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancel is disabled and the tree torn down before base.OnClosing raises the Closing
            // event, so Closing handlers run with the tree already destroyed.
            this.btnCancel.Enabled = false;
            this.m_browserTreeView.DestroyTree();        
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }        

        /// <summary>
        /// Builds the tree and buttons and applies their layout from the form's resources. The
        /// buttons' DialogResult values close a modal dialog with OK or Cancel, and AcceptButton
        /// and CancelButton map Enter and Esc to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderBrowserForm));
            this.m_browserTreeView = new Quest.MaintenancePlan.Components.FolderBrowser.BrowserTreeView();
            this.btnCancel = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.btnOK = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.m_browserTreeView, "m_browserTreeView");
            this.m_browserTreeView.BackColor = System.Drawing.Color.White;
            this.m_browserTreeView.Caption = "";
            this.m_browserTreeView.IsBrowseNetwork = false;
            this.m_browserTreeView.Name = "m_browserTreeView";
            this.m_browserTreeView.OnClose = false;
            this.m_browserTreeView.SelectedPath = "";
            this.m_browserTreeView.OnPathValidate += new System.ComponentModel.CancelEventHandler(this.m_browserTreeView_OnPathValidate);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add((System.Windows.Forms.Control)this.btnCancel);
            this.Controls.Add((System.Windows.Forms.Control)this.btnOK);
            this.Controls.Add((System.Windows.Forms.Control)this.m_browserTreeView);
            this.Name = "FolderBrowserForm";
            this.Shown += new System.EventHandler(this.FolderBrowserForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
