/*
 * Keeps an editable list of folder or file paths in a list box, exposed as the FileList property
 * for data binding. The add button opens a browser dialog on the server given by Connection in the
 * chosen Mode, checks and deduplicates the picked path, and the remove button drops the selected
 * entry. Both buttons then push FileList back through its binding. Connection must be set before
 * adding does anything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Components.FolderBrowser;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils.Browser;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.Utils;
using Quest.MaintenancePlan.Interfaces.Utils;

namespace Quest.MaintenancePlan.UI.Components.Backup
{
   
    public partial class SelectFileList : Alias.CoreControl
    {       
        /// <summary>
        /// Null until a caller sets Connection; while null the add button returns at once.
        /// </summary>
        private CoreConnection connection = null;
        private BrowserMode mode = BrowserMode.FolderBrowser;

        public SelectFileList()
        {
            InitializeComponent();
            // Matches the DefaultValue(true) attribute, so paths with % placeholders are accepted
            // unless a caller turns this off.
            UseTemplate = true;
            this.bAdd.Click += new EventHandler(bAddClick);
            this.bRemove.Click += new EventHandler(bRemoveClick);
            this.lbFiles.SelectedValueChanged += new EventHandler(lbFilesSelectedValueChanged);            
        }

        private void lbFilesSelectedValueChanged(object sender, EventArgs e)
        {
            this.bRemove.Enabled = (object.ReferenceEquals(this.lbFiles.SelectedItem, null)) ? false : true;
        }

        private void PropertyChanged()
        {
            BindingUtils.SafeWriteValueOnPropertyChanged(this, "FileList");
        }

        [DefaultValue("")]
        public string Caption
        {
            get { return lbCaption.Text; }
            set { lbCaption.Text = value; }
        }

        [DefaultValue(null)]
        public ArrayList FileList
        {
            get
            {
                // Returns a fresh copy, so changing the returned list leaves the list box
                // untouched; assign FileList again to apply changes.
                return new ArrayList(this.lbFiles.Items);
            }
            set
            {
                // Batches the update; EndUpdate sits in finally so the list is not left frozen if
                // an element is not a string and the cast in foreach throws.
                this.lbFiles.Items.BeginUpdate();
                try
                {
                    // A null value just leaves the list empty. Setting the property does not write
                    // back through the binding; only the buttons do that.
                    this.lbFiles.Items.Clear();
                    if (!object.ReferenceEquals(value, null))
                    {
                        foreach (string item in value)
                        {
                            this.lbFiles.Items.Add(item);
                        }   
                    }
                }
                finally
                {
                    this.lbFiles.Items.EndUpdate();
                }
            }
        }

        [DefaultValue(null)]
        [Browsable(false)]
        public CoreConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        public Quest.MaintenancePlan.Components.BrowserMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        [DefaultValue(true)]
        public bool UseTemplate { get; set; }

        private void bRemoveClick(object sender, EventArgs e)
        {
            lbFiles.Items.Remove(lbFiles.SelectedItem); 
            // Writes the updated FileList back to its binding after every removal.
            PropertyChanged();
        }

        private void bAddClick(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(this.connection, null))
                return;
            try
            {
                string desc = ResourcesUI.SelectTheFolderOrFile;
                switch (mode)
                {
                    case Quest.MaintenancePlan.Components.BrowserMode.FolderBrowser:
                        desc = ResourcesUI.SelectTheFolder;
                        break;
                    case Quest.MaintenancePlan.Components.BrowserMode.FileBrowser:
                        desc = ResourcesUI.SelectTheFile;
                        break;
                }
                using (FolderBrowserForm folderBrowser = new FolderBrowserForm() { 
                    SQLBrowserHelper = new SQLBrowserHelper(this.connection), 
                    BrowserMode = mode, 
                    Caption = ResourcesUI.ServerDesc + " " + connection.ServerName,
                    Description = desc
                })
                {
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        // A null selection becomes an empty string, so the % check and the calls
                        // below never see null.
                        string s = folderBrowser.SelectedPath ?? string.Empty;
                        // Placeholders are rejected only when UseTemplate is off, e.g.
                        // C:\Backup\%D is refused with an error box titled with the parent form's
                        // text and nothing is added.
                        if (!UseTemplate && s.Contains("%"))
                        {
                            Form f = this.ParentForm;
                            MessageBox.Show(Resources.strVariablesNotAllowedForSmartDiff, (object.ReferenceEquals(f, null)) ? string.Empty : f.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        switch (mode)
                        {
                            case Quest.MaintenancePlan.Components.BrowserMode.FolderBrowser:
                                // Only folder paths go through
                                // ScriptConsts.ExcludeTrailingPathDelimiter before the duplicate
                                // check; file paths are stored as returned.
                                s = ScriptConsts.ExcludeTrailingPathDelimiter(s);
                                break;
                        }
                        // Exact-match duplicates are skipped, yet FileList is still written back
                        // afterwards.
                        if (lbFiles.Items.IndexOf(s) < 0)
                        {
                            lbFiles.Items.Add(s);
                        }
                        PropertyChanged();

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the browser is shown to the user instead
                // of escaping the click handler.
                MsgBox.ShowError(this, ex);
            }
        }
    }
}
