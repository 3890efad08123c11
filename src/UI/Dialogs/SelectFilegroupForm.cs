/*
 * Shows a three-state check tree of objects and their filegroups and returns the checked items.
 * The root is labelled with root, each collection object becomes a child, and items of its
 * enumerable non-string properties become grandchildren. A node's state lives in StateImageIndex
 * (0 unchecked, 1 checked, 2 partial): CheckNode and the buttons set subtrees, and CheckStatus
 * recomputes parents from the leaves up. SelectedObjects and SelectedPath take whole checked nodes
 * and descend only into partial ones. Both need the root node that the two-argument constructor
 * builds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;
using System.Reflection;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class SelectFilegroupForm : CoreForm
    {
        private System.ComponentModel.IContainer components = null;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblDescription;
        private System.Windows.Forms.ImageList checkImages;
        private System.Windows.Forms.PictureBox image;
        private System.Windows.Forms.ImageList treeImages;
        private System.Windows.Forms.TreeView filesTree;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine bottomLine;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnClear;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnSelectAll;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnCancel;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnOK;

        #region Properties
        /// <summary>
        /// Reading gathers the Tags of the checked nodes. Writing passes each node whose Tag equals
        /// an item to CheckNode, which flips it, so on a freshly built tree the matches become
        /// checked.
        /// </summary>
        public ArrayList SelectedObjects
        {
            get
            {
                ArrayList selectedObjects = new ArrayList();
                GetSelectedObjects(filesTree.Nodes[0], ref selectedObjects);
                return selectedObjects;
            }
            set
            {
                if (value != null)
                {
                    SetSelectedObjects(filesTree.Nodes[0], value);
                }
            }
        }


        /// <summary>
        /// Joins the checked node names with ", " and removes the last separator. For example, a
        /// fully checked db1 plus fg1 under a partial db2 gives "[db1], [db2.fg1]".
        /// </summary>
        public string SelectedPath
        {
            get
            {
                string selectedPath = string.Empty;
                GetSelectedPath(filesTree.Nodes[0], ref selectedPath);
                if (!selectedPath.Equals(string.Empty))
                    selectedPath = selectedPath.Substring(0, selectedPath.Length - 2);
                return selectedPath;
            }
        }


        public Image Image
        {
            get
            {
                return image.Image;
            }
            set
            {
                image.Image = value;
            }
        }


        public string Discription
        {
            get
            {
                return lblDescription.Text;
            }
            set
            {
                lblDescription.Text = value;
            }
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Builds the tree from the collection; the parameterless constructor leaves it empty.
        /// </summary>
        public SelectFilegroupForm(string root, IEnumerable collection)
        {
            InitializeComponent();
            MyInitializeComponent(root, collection);

            init();
        }

        public SelectFilegroupForm()
        {
            InitializeComponent();

            init();
        }


        /// <summary>
        /// Uses the default image, and the application icon only when one is set.
        /// </summary>
        private void init()
        {
            Image = Properties.Resources.backup_image_32;

            Icon icon = PL.Settings.ApplicationIcon;
            if (icon != null)
            {
                Icon = icon;
            }
        }

        /// <summary>
        /// Node images 0, 1 and 2 mark the root, object and filegroup levels. Every enumerable
        /// non-string property of an object adds its items under that object, and items whose text
        /// is empty are skipped. OK and Clear start disabled, and the final CheckStatus sets the
        /// initial states from the nodes' Checked flags.
        /// </summary>
        private void MyInitializeComponent(string root, IEnumerable collection)
        {
            filesTree.Nodes.Clear();
            btnOK.Enabled = false;
            btnClear.Enabled = false;

            TreeNode mainNode = filesTree.Nodes.Add(root, root, 0, 0);

            foreach (object obj in collection)
            {
                TreeNode dbNode = mainNode.Nodes.Add("[" + obj + "]", obj.ToString(), 1, 1);
                dbNode.Tag = obj;

                //filegroup
                foreach (PropertyInfo pi in obj.GetType().GetProperties())
                {
                    if (typeof(IEnumerable).IsAssignableFrom(pi.PropertyType) && !typeof(string).Equals(pi.PropertyType))
                    {
                        IEnumerable filegroups = (IEnumerable)pi.GetValue(obj, null);
                        foreach (object filegroup in filegroups)
                        {
                            if (filegroup.ToString().Length != 0)
                            {
                                TreeNode filegroupNode = dbNode.Nodes.Add("[" + obj + "." + filegroup + "]", filegroup.ToString(), 2, 2);
                                filegroupNode.Tag = filegroup;
                            }
                        }
                    }
                }
            }
            filesTree.ExpandAll();

            filesTree.Nodes[0].StateImageIndex = CheckStatus(filesTree.Nodes[0]);          
        }


        /// <summary>
        /// A leaf returns its Checked flag as 1 or 0. Otherwise each child is recomputed first and
        /// its Checked flag is synced, then the children are combined: states 1 and 1 give 1, 0 and
        /// 0 give 0, and 1 and 0, or any child at 2, give 2. An object with no filegroups is a
        /// leaf.
        /// </summary>
        private static int CheckStatus(TreeNode rootNode)
        {
            if (rootNode.Nodes.Count < 1)
            {
                return rootNode.Checked ? 1 : 0;     //filegroup
            }
            bool allChItemsUnchecked = true, allChItemsChecked = true;

            foreach (TreeNode node in rootNode.Nodes)
            {
                node.StateImageIndex = CheckStatus(node);
                if (node.StateImageIndex == 1)
                {
                    node.Checked = true;
                    allChItemsUnchecked = false;
                }
                else if (node.StateImageIndex == 0)
                {
                    node.Checked = false;
                    allChItemsChecked = false;
                }
                else if (node.StateImageIndex == 2)
                {
                    allChItemsChecked = allChItemsUnchecked = false;
                }
            }

            if (allChItemsChecked == false)                             //some item unchecked
            {
                if (allChItemsUnchecked == false)                       //also some item checked
                {
                    return 2;                                           //all child-trees undefined
                }
                else
                {
                    return 0;                                           //all child-trees unchecked
                }
            }
            else
            {
                return 1;                                               //all child-trees checked
            }
        }

        /// <summary>
        /// Sets every descendant, not the node itself.
        /// </summary>
        private static void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
           foreach (TreeNode node in treeNode.Nodes)
           {
              node.Checked = nodeChecked;
              node.StateImageIndex = nodeChecked ? 1 : 0;
              if (node.Nodes.Count > 0)
              {
                 CheckAllChildNodes(node, nodeChecked);
              }
           } 
        }

        /// <summary>
        /// Flips the node, pushes the new state down its subtree, then recomputes the whole tree
        /// from the root. BeginUpdate and EndUpdate hold repainting until all of this is done.
        /// </summary>
        private void CheckNode(TreeNode node)
        {
            if (node != null)
            {
                filesTree.BeginUpdate();

                node.Checked = !node.Checked;
                node.StateImageIndex = node.Checked ? 1 : 0;
                CheckAllChildNodes(node, node.Checked);

                filesTree.Nodes[0].StateImageIndex = CheckStatus(filesTree.Nodes[0]);

                // OK and Clear are enabled whenever anything is checked, that is, the root state
                // is 1 or 2.
                btnClear.Enabled = btnOK.Enabled = filesTree.Nodes[0].StateImageIndex == 0 ? (false) : (true);

                filesTree.EndUpdate();
            }
        }


        /// <summary>
        /// A fully checked node adds only its own Tag, not its children's. For example, a checked
        /// database yields the database object and none of its filegroups. The root itself is never
        /// added.
        /// </summary>
        private static void GetSelectedObjects(TreeNode rootNode, ref ArrayList selectedObjects)
        {
            if (rootNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    if (node.StateImageIndex == 1)
                        selectedObjects.Add(node.Tag);
                    else if (node.StateImageIndex == 2)
                        GetSelectedObjects(node, ref selectedObjects);
                }
            }
        }


        /// <summary>
        /// Visits every level; each match re-runs the full-tree recompute inside CheckNode.
        /// </summary>
        private void SetSelectedObjects(TreeNode rootNode, ArrayList selectedObjects)
        {
            if (rootNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    foreach (Object obj in selectedObjects)
                    {
                        if (obj.Equals(node.Tag))
                        {
                            CheckNode(node);
                        }
                    }
                    SetSelectedObjects(node, selectedObjects);
                }
            }
        }


        /// <summary>
        /// Mirrors GetSelectedObjects but appends node names, each followed by ", ".
        /// </summary>
        private static void GetSelectedPath(TreeNode rootNode, ref string selectedPath)
        {
            if (rootNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    if (node.StateImageIndex == 1)
                        selectedPath += node.Name + ", ";
                    else if (node.StateImageIndex == 2)
                        GetSelectedPath(node, ref selectedPath);
                }
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Toggles only when the click's X lies strictly between Left−32 and Left−16. For example,
        /// with Bounds.Left at 60, X from 29 to 43 toggles, while clicks on the label or node image
        /// do not.
        /// </summary>
        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.X > e.Node.Bounds.Left - 32)
            {
                if (e.X < e.Node.Bounds.Left - 16)
                {
                    CheckNode(e.Node);
                }
            }
        }

        /// <summary>
        /// With no node selected, CheckNode receives null and does nothing.
        /// </summary>
        private void OnTreeViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                CheckNode(filesTree.SelectedNode);
            }
        }


        /// <summary>
        /// Checks every node below the root; CheckStatus then sets the root to 1. With an empty
        /// collection the root stays at 0 and the buttons stay disabled.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(filesTree.Nodes[0], true);

            filesTree.Nodes[0].StateImageIndex = CheckStatus(filesTree.Nodes[0]);

            btnClear.Enabled = btnOK.Enabled = filesTree.Nodes[0].StateImageIndex == 0 ? (false):(true);  
        }


        /// <summary>
        /// Unchecks everything, so the root becomes 0 and OK and Clear turn off.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            CheckAllChildNodes(filesTree.Nodes[0], false);

            filesTree.Nodes[0].StateImageIndex = CheckStatus(filesTree.Nodes[0]);

            btnClear.Enabled = btnOK.Enabled = filesTree.Nodes[0].StateImageIndex == 0 ? (false) : (true);  

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check images are ordered so that indexes 0, 1 and 2 match the unchecked, checked and
        /// partial states; OK closes the form with DialogResult.OK and Esc triggers Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFilegroupForm));
            this.lblDescription = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.treeImages = new System.Windows.Forms.ImageList(this.components);
            this.checkImages = new System.Windows.Forms.ImageList(this.components);
            this.image = new System.Windows.Forms.PictureBox();
            this.filesTree = new System.Windows.Forms.TreeView();
            this.bottomLine = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.btnClear = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.btnSelectAll = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.btnCancel = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.btnOK = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            ((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // treeImages
            // 
            this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
            this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImages.Images.SetKeyName(0, "");
            this.treeImages.Images.SetKeyName(1, "");
            this.treeImages.Images.SetKeyName(2, "");
            // 
            // checkImages
            // 
            this.checkImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("checkImages.ImageStream")));
            this.checkImages.TransparentColor = System.Drawing.Color.Transparent;
            this.checkImages.Images.SetKeyName(0, "");
            this.checkImages.Images.SetKeyName(1, "");
            this.checkImages.Images.SetKeyName(2, "");
            this.checkImages.Images.SetKeyName(3, "uncheck_pressed.gif");
            // 
            // image
            // 
            resources.ApplyResources(this.image, "image");
            this.image.Name = "image";
            this.image.TabStop = false;
            // 
            // filesTree
            // 
            resources.ApplyResources(this.filesTree, "filesTree");
            this.filesTree.BackColor = System.Drawing.Color.White;
            this.filesTree.ImageList = this.treeImages;
            this.filesTree.Name = "filesTree";
            this.filesTree.StateImageList = this.checkImages;
            this.filesTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            this.filesTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTreeViewKeyDown);
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            this.bottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bottomLine.Name = "bottomLine";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // SelectFilegroupForm
            // 
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.bottomLine);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.filesTree);
            this.Controls.Add(this.image);
            this.Controls.Add(this.lblDescription);
            this.MinimizeBox = false;
            this.Name = "SelectFilegroupForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
