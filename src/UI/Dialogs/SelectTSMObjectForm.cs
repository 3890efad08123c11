/*
 * Edits the TSMSelectObject passed in as Instance and shows one of two tab pages: the file-space
 * page when IsSmartDiff is set, or otherwise the object page with file space, high level, template
 * and file-format controls. OnInitializeInstance chooses the page and calls one of the two OnInit
 * methods, which bind that page's controls to selectObject and to this form's path properties. The
 * Add and Remove buttons call AppendItem and RemoveItem on selectObject, and
 * InstancePropertyChanged refreshes the active list and re-reads the enabled states. Typing in a
 * location box splits the text on backslashes and writes the file space and high level back into
 * selectObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public partial class SelectTSMObjectForm : CoreDialogEditUI
    {
        /// <summary>
        /// Copied from selectObject during initialization; it decides which page's list box
        /// ActiveListBox returns and how location text is split.
        /// </summary>
        bool IsSmartDiff;
        Quest.MaintenancePlan.PL.MaintenanceHead.TSMSelectObject selectObject;
        
        bool useExistingPath = true;
        /// <summary>
        /// Caches HighlevelList per file-space name on the first FileSpace change for that name.
        /// Entries are never removed, so returning to a file space reuses the list cached the first
        /// time.
        /// </summary>
        Dictionary<string, IList> highLevel = new Dictionary<string, IList>();
        



        public SelectTSMObjectForm()
        {
            InitializeComponent();
            
        }

        public bool UseExistingPath
        {
            get { return useExistingPath; }
            // Also rewrites selectObject.CurrentPath, so selectObject must be set before any
            // binding writes this property. For example, with file space "FS" and high level "HL"
            // this gives "FS\HL", with no trailing backslash.
            set
            {
                useExistingPath = value;
                selectObject.CurrentPath = value ? cmbFilespace.Text + "\\" + cmbHighLevel.Text : txtLocation.Text.Trim();
            }
        }
        public bool CanModifyHighLevel
        {
            // The high-level combo is enabled only when an existing path is used and selectObject
            // allows both high-level and template changes.
            get { return UseExistingPath && selectObject.CanModifyHighLevel && selectObject.CanModifyTemplate; }
        }
        /// <summary>
        /// Mirrors UseExistingPath so that each radio button can bind to its own boolean.
        /// </summary>
        public bool CreateNewPath
        {
            get { return !UseExistingPath; }
            set { UseExistingPath = !value; }
        }

        [DefaultValue("")]
        public string ObjectPath
        {
            get
            {
                // Unlike CurrentPath, this path ends in a backslash: "FS" with high level "HL"
                // gives "FS\HL\", and "FS" with no high level gives "FS\". A new path is the
                // trimmed location text, unchanged.
                var buffer = new StringBuilder();
                if (UseExistingPath)
                {
                    buffer.AppendFormat("{0}\\", cmbFilespace.Text);
                    string path = cmbHighLevel.Text;
                    if (!string.IsNullOrEmpty(path))
                    {
                        buffer.AppendFormat("{0}\\", path);
                    }
                }
                else
                {
                    buffer.Append(txtLocation.Text.Trim());
                }
                return buffer.ToString();


            }

            
        }

        Quest.MaintenancePlan.UI.Components.Alias.ListBox ActiveListBox { get 
        { 
            if (!IsSmartDiff) 
                return lbObjects;
            return lbObjectsFS; 
        } }
        
        /// <summary>
        /// The file-space page binds only the file-space combo. It has no high-level, template or
        /// format bindings.
        /// </summary>
        void OnInitForFileSpace()
        {
            BindingUtils.BindCombo(cmbFilespaceFS, selectObject, "FileSpace", selectObject.FileSpaceList);
            BindingUtils.Bind(btAddFS, "Enabled", selectObject, "CanAppend");
            BindingUtils.Bind(rbUseExistsFS, "Checked", this, "UseExistingPath");
            BindingUtils.Bind(rbNewPathFS, "Checked", this, "CreateNewPath");
            BindingUtils.Bind(new IBindableComponent[] { lblFilespaceFS, cmbFilespaceFS }, "Enabled", this, "UseExistingPath");
            BindingUtils.Bind(new IBindableComponent[] { lblLocationFS, txtLocationFS }, "Enabled", this, "CreateNewPath");
        }

        void OnInitForTsmPath()
        {
            BindingUtils.BindCombo(cmbFilespace, selectObject, "FileSpace", selectObject.FileSpaceList);
            BindingUtils.BindCombo(cmbHighLevel, selectObject, "Highlevel", selectObject.HighlevelList);
            BindingUtils.BindCheckBox(checkCreateSubDirectory, selectObject, "CanModifyTemplate", "CreateSubFolder");
            BindingUtils.Bind(btAdd, "Enabled", selectObject, "CanAppend");
            BindingUtils.Bind(rbUseExists, "Checked", this, "UseExistingPath");
            BindingUtils.Bind(rbNewPath, "Checked", this, "CreateNewPath");
            BindingUtils.Bind(new IBindableComponent[] { lblFilespace, cmbFilespace }, "Enabled", this, "UseExistingPath");
            BindingUtils.Bind(new IBindableComponent[] { lblHighLevel, cmbHighLevel }, "Enabled", this, "CanModifyHighLevel");
            BindingUtils.Bind(new IBindableComponent[] { lblLocation, txtLocation }, "Enabled", this, "CreateNewPath");
            BindingUtils.Bind(txtTemplate, "Text", selectObject, "Template");
            // When the template can be changed, the format control edits BackupTask directly and
            // stays enabled. Otherwise only its Enabled state is bound to CanModifyTemplate.
            if (selectObject.CanModifyTemplate) 
            {
            backupFileFormat.Instance = selectObject.BackupTask;
            backupFileFormat.EnabledAlways = true;
            } else {
            BindingUtils.Bind(backupFileFormat, "Enabled", selectObject, "CanModifyTemplate");
            }

        }

        
        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            selectObject = Instance as Quest.MaintenancePlan.PL.MaintenanceHead.TSMSelectObject;

            if (selectObject != null)
            {
                IsSmartDiff = selectObject.IsSmartDiff;
                // Index 1 is pgTsmFileSpace, because the designer adds pgTsmObject first.
                TsmSelectTab.SelectedTabPageIndex = IsSmartDiff ? 1 : 0;
                this.Text = IsSmartDiff ? ResourcesUI.SelectTsmFilespaces : ResourcesUI.SelectTsmObjects;
                if (IsSmartDiff)
                {
                    OnInitForFileSpace();
                }
                else
                {
                    OnInitForTsmPath();
                }
                // Raised by hand so that the active list box gets its first data source once the
                // bindings exist. InstancePropertyChanged later casts that data source to IList.
                InstancePropertyChanged("ObjectPaths");
                    
            }
        }

        void SetObjectPath(Quest.MaintenancePlan.UI.Components.Alias.ListBox listBox, ArrayList ds)
        {
            listBox.BeginUpdate();

            try
            {
                // Clearing the source first means that assigning the same ArrayList again still
                // counts as a change.
                listBox.DataSource = null;
                listBox.DataSource = ds;

                if (ds.Count > 0)
                {               
                    // Selects the first entry of selectObject.ObjectPaths, which in the only call
                    // here is the same list as ds.
                    listBox.SelectedItem = selectObject.ObjectPaths[0];
                }
            }
            finally
            {
                listBox.EndUpdate();
            }

        }

        protected override void InstancePropertyChanged(string name)
        {
            base.InstancePropertyChanged(name);
            switch (name)
            {
                case "ObjectPaths":
                    SetObjectPath(ActiveListBox, selectObject.ObjectPaths);
                    break;
                case "FileSpace":
                    // Only on the object page with an existing path is the high-level combo
                    // refilled for the new file space.
                    if (!IsSmartDiff && !CreateNewPath)
                    {
                        string fs = selectObject.FileSpace;
                        IList ds;
                        if (!highLevel.TryGetValue(fs, out ds))
                        {
                            ds = selectObject.HighlevelList;
                            highLevel.Add(fs, ds);
                        }
                        cmbHighLevel.DataSource = ds;
                    }
                    break;
            }
            // Re-reads the bindings of both pages' controls after any change. Remove stays
            // disabled while the active list is empty.
            BindingUtils.SafeReadValue(new IBindableComponent[] { btAdd, btAddFS, lblHighLevel, cmbHighLevel }, "Enabled");
            BindingUtils.SafeReadValue(txtTemplate, "Text");
            bool Availabled = ((IList)ActiveListBox.DataSource).Count > 0;
            btRemove.Enabled = Availabled;
            btRemoveFS.Enabled = Availabled;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (selectObject != null)
                selectObject.AppendItem();
        }

        private void btRemove_Click(object sender, EventArgs e)
        {   
            // The selected item's string form is what RemoveItem receives.
            var lb = ActiveListBox;   
            if (selectObject != null && lb.SelectedItem != null)
            {
                selectObject.RemoveItem(lb.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Both location boxes share this handler, so sender tells which box changed. A text that
        /// is only a backslash after trimming clears txtLocation and returns.
        /// </summary>
        private void txtLocation_TextChanged(object sender, EventArgs e)
        {
            var Location = (Quest.MaintenancePlan.UI.Components.Alias.TextBox)sender;
            string path = Location.Text;
            if (string.Compare(path.Trim(), "\\") == 0)
            {
                txtLocation.Text = string.Empty;
                return;
            }
            // Skips the parsing when the text already equals CurrentPath, as set by the
            // UseExistingPath setter.
            if (string.Compare(path, selectObject.CurrentPath) != 0)
            {
                // For example, on the object page with CreateSubFolder off, "FS\HL\X" gives "FS"
                // and "HL", and the text is rewritten to "FS\HL". "\HL" moves "HL" into the file
                // space and becomes "HL\". On the file-space page, "FS\X" is cut to "FS".
                // Rewriting Text re-enters this handler, but the shortened text needs no further
                // rewrite.
                string[] paths = path.Split('\\');
                string highLevelPart = string.Empty;
                string fileSpacePart = paths[0];
                if (paths.Length > 1)
                {
                    if (!IsSmartDiff)
                    {
                        highLevelPart = selectObject.CreateSubFolder ? string.Empty : paths[1];
                        bool isEmptyTsmPath = string.IsNullOrEmpty(fileSpacePart);
                        if (isEmptyTsmPath)
                        {
                            fileSpacePart = highLevelPart;
                            highLevelPart = string.Empty;
                        }
                        if (paths.Length > 2 || isEmptyTsmPath)
                        {
                            Location.Text = fileSpacePart + "\\" + highLevelPart;
                            Location.SelectionStart = Location.Text.Length;
                            Location.SelectionLength = 1;
                        }
                    }
                    else
                    {
                        Location.Text = fileSpacePart;
                        Location.SelectionStart = Location.Text.Length;
                        Location.SelectionLength = 1;
                    }
                }

                // Also runs when the text has no backslash, so the whole text becomes the file
                // space and the high level is cleared.
                selectObject.FileSpace = fileSpacePart;
                selectObject.Highlevel = highLevelPart;
            }
        }




        /// <summary>
        /// A format change can alter the template, so the read-only template text is re-read.
        /// </summary>
        private void backupFileFormat_FormatChanged(object sender, EventArgs e)
        {
            BindingUtils.SafeReadValue(txtTemplate, "Text");
        }


    }
}
