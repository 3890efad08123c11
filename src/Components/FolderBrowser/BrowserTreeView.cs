/*
 * A WinForms control that shows a lazily loaded tree of folders and files supplied by registered
 * IBrowserHelper objects and keeps a path text box in step with the selected node. Callers set
 * Filter, add helpers with AddBrowserHelper, then call InitializeTree, which starts a thread that
 * loads each helper in turn. Each load waits on m_signal, then runs a BackgroundWorker that adds
 * root nodes through Invoke; its completion handler navigates to SelectedPath and sets the signal,
 * so helpers load one at a time. Children are fetched only when a node first expands, and the
 * toolbar creates, deletes or renames items through each node's Owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Quest.MaintenancePlan.Components.Resources;
using Quest.MaintenancePlan.PL.Utils.Browser;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.Components.FolderBrowser
{
	public partial class BrowserTreeView : CoreControl
	{
		#region Private
		/// <summary>
		/// Status texts shown in lblCaption while roots load or network nodes are removed; the real
		/// caption is restored from the caption field afterwards.
		/// </summary>
		private const string cRetrievingData = "Retrieving data...";
		private const string cClearingData = "Releasing resources...";
		/// <summary>
		/// Created on first access through BrowserHelperCollection; each helper supplies root nodes
		/// for the tree.
		/// </summary>
		private List<IBrowserHelper> m_browserHelperList;
		/// <summary>
		/// Holds the most recently started load or clear worker; it is replaced on every run.
		/// </summary>
		private BackgroundWorker m_backgroundWorker;
		/// <summary>
		/// Set only inside SetText so txtPath_TextChanged ignores text written by a tree selection
		/// and does not navigate the tree again.
		/// </summary>
		private bool m_onSetText;
		/// <summary>
		/// Starts signaled so the first InitializeMedia proceeds; WaitOne consumes the signal and
		/// BackgroundWorkerRunWorkerCompleted sets it again, serializing the helper loads.
		/// </summary>
		private System.Threading.AutoResetEvent m_signal;
		/// <summary>
		/// Copy of the designer's pictureBox image, shown while loading or clearing and replaced by
		/// TitleImages.Images[0] when a worker completes.
		/// </summary>
		private Image m_animatedImage;
		private bool m_onClose;
		private string browserFilter;
		private string filter;
		/// <summary>
		/// Normalized copy of SelectedPath used by GoToSelectedPath; it differs from txtPath.Text,
		/// which keeps the value exactly as set.
		/// </summary>
		private	string		selectedPath	= String.Empty;
		private string		caption			= String.Empty;
		#endregion Private

		public BrowserTreeView()
		{
			// InitializeComponent must run first because pictureBox.Image and ToolStripImages are
			// created there. Images 2 to 4 go to the edit buttons, while 0 and 1 are used by
			// CheckBrowseNetwork for the network button.
			InitializeComponent();
			m_signal = new System.Threading.AutoResetEvent(true);
			m_animatedImage = (Image)pictureBox.Image.Clone();
			tbtnCreate.Image = ToolStripImages.Images[2];
			tbtnDelete.Image = ToolStripImages.Images[3];
			tbtnRename.Image = ToolStripImages.Images[4];
			
			CheckBrowseNetwork();
			ObjectMastExist = false;
		}

		#region Public
		/// <summary>
		/// Raised with a CancelEventArgs whose Cancel property carries the validity flag, so Cancel
		/// true means the path is valid.
		/// </summary>
		public event CancelEventHandler	OnPathValidate;
		public event EventHandler		OnNodeDoubleClick;

		[Browsable(true)]
		public bool OnlyExistFile
		{
			get { return txtPath.ReadOnly; }
			set { txtPath.ReadOnly = value; }
		}

		#region Properties

		/// <summary>
		/// Gets protected collection of browser.
		/// </summary>
		protected List<IBrowserHelper> BrowserHelperCollection
		{
			// Created on first read, so adding helpers never needs a separate setup step.
			get
			{
				if (m_browserHelperList == null)
				{
					m_browserHelperList = new List<IBrowserHelper>();
				}
				return m_browserHelperList;
			}
		}

		/// <summary>
		/// Determines whether a sql object has an mast. Used to cut off mast name from sql object full name.
		/// </summary>
		[DefaultValue(false)]
		public bool ObjectMastExist
		{ get; set; }
		#endregion Properties

		/// <summary>
		/// Gets or sets sql object type for dropdownlist.
		/// </summary>
		[DefaultValue("")]
		public string Filter
		{
			// Expects name and mask pairs separated by '|', with an even number of parts. Example:
			// "Text|*.txt|All|*.*" gives combo items "Text" and "All" and browserFilter
			// "*.txt|*.*". An empty value clears and hides the combo and its label.
			get	{ return filter; }
			set
			{
				filter = value;
				bool displayed = !String.IsNullOrEmpty(filter);
				if (displayed)
				{
					String[] arr = filter.Split('|');
					List<string> names = new List<string>();
					StringBuilder masks = new StringBuilder();
					for (int i = 0; i < arr.Length; i += 2)
					{
						names.Add(arr[i]);
						masks.AppendFormat("{0}|", arr[i + 1]);
					}
					if (masks.Length > 0)
					{
						// Drops the '|' appended after the last mask.
						masks.Length -= 1;
					}
					browserFilter = masks.ToString();
					cbObjectType.DataSource = names.ToArray();
					cbObjectType.SelectedIndex = 0;
				}
				else
				{
					browserFilter = String.Empty;
					cbObjectType.DataSource = null;
				}
				cbObjectType.Visible = lbObjectType.Visible = displayed;
			}
		}
		
		public void AddBrowserHelper(IBrowserHelper browserHelper)
		{
			// The mask is copied when the helper is added, so Filter must be set before helpers
			// are added; null helpers are ignored.
			if (browserHelper != null)
			{
				browserHelper.Mask = browserFilter;
				BrowserHelperCollection.Add(browserHelper);
			}
		}

		/// <summary>
		/// Clear collection of browsers.
		/// </summary>
		public void ClearHelpers() { BrowserHelperCollection.Clear(); }

		/// <summary>
		/// Initialize browsers. Calls for each a thread, where data are generated.
		/// </summary>
		public void InitializeTree()
		{
			// Runs first so IsBrowseNetwork is already true when every helper is a network one;
			// otherwise InitializeMedia would skip those helpers.
			CheckIfAllNetwork();
			System.Threading.Thread thread	= new System.Threading.Thread(
				delegate() {
					foreach (IBrowserHelper helper in m_browserHelperList)
					{
						InitializeMedia(helper);
					}
				});
			thread.Start();
		}

		/// <summary>
		/// Erases data about tree.
		/// </summary>
		public void DestroyTree()
		{
			// Any exception while clearing is swallowed.
			try
			{
				lblCaption.Text = cClearingData;
				lblCaption.Refresh();
				treeView.Nodes.Clear();
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Gets caption of brouwser.
		/// </summary>
		public string Caption
		{
			set
			{
				// Kept separately because lblCaption is overwritten with status texts during
				// loading and restored from this field afterwards.
				caption		= value;
				lblCaption.Text = value;
			}
			get { return caption; }
		}

		/// <summary>
		/// Caption for select path label depends on browser mode.
		/// </summary>
		public BrowserMode BrowserMode
		{
			get { return browserMode; }
			set
			{
				// The label changes only when the mode changes; modes other than file or folder
				// browsing use the combined "path or file" text.
				if (browserMode != value)
				{
					browserMode				= value;
					string prop				= ProjectStrings.SelectedPathOrFile;
					if(browserMode == BrowserMode.FileBrowser)
					{
						prop				= ProjectStrings.SelectedFile;
					}
					else if (BrowserMode.FolderBrowser == browserMode)
					{
						prop				= ProjectStrings.SelectedPath;
					}
					lblSelectedPath.Text	= prop;
				}
			}
		}

		/// <summary>
		/// Gets or sets flag whether a tree must display only network directories.
		/// </summary>
		public bool IsBrowseNetwork	{ get; set; }

		/// <summary>
		/// Caption for folder image in browser
		/// </summary>
		public ImageList		TitleImages;

		/// <summary>
		/// Images for treeview.
		/// </summary>
		[Browsable(true)]
		public ImageList TreeImages
		{
			get { return treeView.ImageList; }
			set { treeView.ImageList = value; }
		}

		/// <summary>
		/// Contains text about path to a directory in tree.
		/// </summary>
		[DefaultValue("")]
		[Browsable(true)]
		public string SelectedPath
		{
			get { return txtPath.Text; }
			set
			{
				// Null becomes empty. The stored copy gains a trailing backslash and loses a
				// leading "\\", so "\\srv\share" is stored as "srv\share\" to match the node paths
				// that BrowseToFolder compares.
				selectedPath	= value ?? string.Empty;
				txtPath.Text	= selectedPath;
				if (!selectedPath.EndsWith("\\"))
				{
					selectedPath	+= "\\";
				}
				if (selectedPath.StartsWith("\\\\"))
				{
					selectedPath	= selectedPath.Substring(2);
				}
			}
		}

		/// <summary>
		/// If treeview destroys on panel close then this property must be true.
		/// </summary>
		public bool OnClose
		{
			get { return m_onClose; }
			set { m_onClose = value; }
		}
		#endregion

		#region Events

		private void m_treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// A single "temp" child marks a node whose children are not loaded yet. Removing it
			// first means a second call for the same node does nothing, which matters because
			// callers invoke this handler directly right after Expand.
			if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "temp")
			{
				try
				{
					e.Node.Nodes.Remove(e.Node.Nodes[0]);
					Cursor			cursor	= this.Cursor;
					try
					{
						this.Cursor		= Cursors.WaitCursor;
						foreach (BrowserNode node in ((BrowserNode)e.Node.Tag).Owner.GetChildNodes(GetPath(e.Node)))
						{
							// In folder mode simple files are skipped; every other non-file child
							// gets its own placeholder so it shows an expand glyph.
							if (!(node.Type == BrowserNodeType.SimpleFile && BrowserMode == BrowserMode.FolderBrowser))
							{
								TreeNode	tn = new TreeNode(node.Text, GetImageIndex(node.Type), GetSelectedImageIndex(node.Type)) {Tag = node};
								e.Node.Nodes.Add(tn);
								if (node.Type != BrowserNodeType.SimpleFile)
								{
									tn.Nodes.Add("temp");
								}
							}
						}
					} finally
					{
						this.Cursor		= cursor;
					}
				}
				catch (Exception ex)
				{
					MsgBox.ShowError(this, ex.Message);
				}
			}
		}

		private void m_treeView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Right-click selects the node under the pointer before any context action;
				// clicking empty space selects nothing.
				TreeNode curodeNode	= treeView.GetNodeAt(e.X, e.Y);
				treeView.SelectedNode = curodeNode;
			}
		}

		private void treeView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				TreeNode curodeNode	= treeView.GetNodeAt(e.X, e.Y);
				treeView.SelectedNode = curodeNode;
				if (OnNodeDoubleClick != null)
				{
					OnNodeDoubleClick(this, EventArgs.Empty);
				}
			}
		}

		private void m_treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Selection changes are ignored while the panel is closing.
			if (m_onClose)
			{
				return;
			}
			string	node	= String.Empty;
			BrowserNode bNode = (BrowserNode)e.Node.Tag;
			bool	validPath = true;
			// In file mode only simple files are valid; in other modes a top-level Root or File
			// node is invalid.
			if (BrowserMode == BrowserMode.FileBrowser)
			{
				if (bNode.Type != BrowserNodeType.SimpleFile)
				{
					validPath		= false;
				}
			}
			else if(bNode.Type == BrowserNodeType.Root || bNode.Type == BrowserNodeType.File)
			{
				if(e.Node.Parent == null)
				{
					validPath		= false;
				}
			}

			// Paths under a top-level Root node are shown with a leading "\\".
			if (((BrowserNode)GetParentNode(e.Node).Tag).Type == BrowserNodeType.Root)
			{
				node				= "\\\\";
			}
			GenerateEventOnPathValidate(validPath);
			CheckNodeOnAccess(bNode);
			// A path containing '%' is left as typed; SetText stops the text change from
			// navigating the tree again.
			if (!SelectedPath.Contains("%"))
			{
				SetText(node + GetPath(e.Node));
			}
		}

		private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// A null label means the edit was cancelled; a node created by tbtnCreate_Click and
			// tagged "new" is then discarded.
			if (e.Label == null)
			{
				if (e.Node.Tag != null && e.Node.Tag.ToString() == "new")
				{
					e.Node.Remove();
				}
				return;
			}
			bool create		= e.Node.Tag.ToString().Equals("new");
			try
			{
				if (create)
				{
					// A new item's full path is the parent's path plus the typed label; the
					// returned BrowserNode replaces the "new" tag.
					e.Node.Tag	= ((BrowserNode)e.Node.Parent.Tag).Owner.Create(GetPath(e.Node.Parent) + e.Label, e.Label);
				}
				else
				{
					e.Node.Tag	= ((BrowserNode)e.Node.Parent.Tag).Owner.Rename(GetPath(e.Node), e.Label);
				}
				// Re-running the selection handler refreshes the path text, validity and button
				// states for the created or renamed node.
				m_treeView_AfterSelect(sender, new TreeViewEventArgs(e.Node));
			}
			catch (Exception ex)
			{
				// On failure a new node is removed, while a rename is reverted by cancelling the
				// edit.
				if (create)
				{
					e.Node.Remove();
				}
				else
				{
					e.CancelEdit = true;
				}
				ShowError(ex.Message);
			}

		}
		#region TreeViewBackground

		/// <summary>
		/// Runs on a worker thread: nodes are built there, but each is added to the TreeView
		/// through Invoke on the UI thread, and each root gets a "temp" placeholder for lazy
		/// loading.
		/// </summary>
		private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			System.Threading.Thread.Sleep(100);
			foreach (BrowserNode root in ((IBrowserHelper)e.Argument).GetRoots())
			{
				TreeNode newNode	= new TreeNode(root.Text, GetImageIndex(root.Type), GetSelectedImageIndex(root.Type)){Tag = root};
				newNode.Nodes.Add("temp");
				Invoke(new MethodInvoker(
					delegate()
					{
						pictureBox.Refresh();
						treeView.Nodes.Add(newNode);
					}
				));
			}
		}

		private void BackgroundWorkerRunWorkerCompleted(object sender,
		                                                RunWorkerCompletedEventArgs e)
		{
			// The worker is created on the helper thread rather than the UI thread, so this
			// handler can run off the UI thread and re-invokes itself.
			if (InvokeRequired)
			{
				Invoke(new RunWorkerCompletedEventHandler(BackgroundWorkerRunWorkerCompleted),
				       new[] { sender, e });
				return;
			}
			GoToSelectedPath();
			pictureBox.Image	= TitleImages.Images[0];
			treeView.Refresh();
			lblCaption.Text		= caption;
			if (!tbtnBrowseNetwork.Enabled)
			{
				tbtnBrowseNetwork.Enabled	= true;
			}
			// Lets the next waiting InitializeMedia start its helper.
			m_signal.Set();
		}

		private void BackgroundWorkerClearDoWork(object sender, DoWorkEventArgs e)
		{
			int cnt				= treeView.Nodes.Count;
			MethodInvoker remv = null;
			// Walks top-level nodes from last to first so each removal leaves unvisited indices
			// unchanged.
			for (int i = cnt - 1; i >= 0; --i)
			{
				if (((BrowserNode)treeView.Nodes[i].Tag).Owner.IsNetwork)
				{
					if (remv == null)
					{
						// The delegate is built once but reads the shared loop variable i when
						// called; Invoke is synchronous, so every call removes the node at the
						// current index.
						remv			= delegate
						          	{
						          		pictureBox.Refresh();
						          		treeView.Nodes.Remove(treeView.Nodes[i]);
						          	};
					}
					Invoke(remv);
				}
			}
		}

		/// <summary>
		/// ClearNetwork starts this worker from the UI thread, so this runs there; unlike the load
		/// completion it does not touch m_signal.
		/// </summary>
		private void BackgroundWorkerClearRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			pictureBox.Image		= TitleImages.Images[0];
			treeView.Refresh();
			lblCaption.Text		= caption;
			if (!tbtnBrowseNetwork.Enabled)
			{
				tbtnBrowseNetwork.Enabled	= true;
			}
		}
		#endregion TreeViewBackground

		private void txtPath_TextChanged(object sender, EventArgs e)
		{
			if (!m_onSetText)
			{
				// Empty text is invalid. When ObjectMastExist is false, which the constructor
				// sets, or the text contains '%', any text is valid without a tree lookup.
				if (txtPath.Text.Trim() != string.Empty)
				{
					if (!ObjectMastExist || txtPath.Text.Contains("%"))
					{
						GenerateEventOnPathValidate(true);
						return;
					}
					// A trailing backslash denotes a folder, so the tree is walked to it; any
					// other text is valid only in the file modes.
					if (txtPath.Text.EndsWith("\\"))
					{
						string	edPath	= txtPath.Text;
						if (edPath.StartsWith("\\\\"))
						{
							edPath		= edPath.Substring(2);
						}
						BrowseToFolder(edPath, treeView.Nodes);
					}
					else
					{
						GenerateEventOnPathValidate(BrowserMode == BrowserMode.FileBrowser ||
						                            BrowserMode == BrowserMode.FileAndFolderBrowser);
					}
				}
				else
					GenerateEventOnPathValidate(false);
			}
		}

		private void tbtnCreate_Click(object sender, EventArgs e)
		{
			// The placeholder must be replaced by real children first; a new node beside "temp"
			// would raise the child count above one and block loading. Assumes a node is selected.
			if (!treeView.SelectedNode.IsExpanded)
			{
				treeView.SelectedNode.Expand();
				m_treeView_BeforeExpand(treeView, new TreeViewCancelEventArgs(treeView.SelectedNode, false, TreeViewAction.Expand));
			}
			TreeNode node			= treeView.SelectedNode.Nodes.Add("New Folder");
			// Stays disabled until the next selection runs CheckNodeOnAccess.
			tbtnCreate.Enabled		= false;
			if (!treeView.SelectedNode.IsExpanded)
			{
				treeView.SelectedNode.Expand();
			}
			// The "new" tag tells AfterLabelEdit to create the item rather than rename it.
			node.Tag				= "new";
			node.BeginEdit();
		}

		private void tbtnBrowseNetwork_Click(object sender, EventArgs e)
		{
			IsBrowseNetwork			= !IsBrowseNetwork;
			CheckBrowseNetwork();
			// Re-enabled by the load or clear completion handler, so the toggle can't be pressed
			// again while a run is in progress.
			tbtnBrowseNetwork.Enabled	= false;
			if(IsBrowseNetwork)
			{
				InitializeNetwork();
			}
			else
			{
				ClearNetwork();
			}
		}

		private void tbtnDelete_Click(object sender, EventArgs e)
		{
			if (treeView.SelectedNode == null)
			{
				return;
			}
			if (MessageBox.Show("Do you realy want to delete " + treeView.SelectedNode.Text + "?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					// The node is removed only when the owner reports a successful delete.
					if (((BrowserNode)treeView.SelectedNode.Tag).Owner.Delete(GetPath(treeView.SelectedNode)))
					{
						treeView.SelectedNode.Remove();
					}
				}
				catch (Exception ex)
				{
					ShowError(ex.Message);
				}
			}
		}

		private void tbtnRename_Click(object sender, EventArgs e)
		{
			if (treeView.SelectedNode != null)
			{
				treeView.SelectedNode.BeginEdit();
			}
		}

		private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Root, server and file nodes can't be renamed; nodes tagged "new" pass through.
			if (e.Node.Tag != null && e.Node.Tag is BrowserNode)
			{
				switch (((BrowserNode) e.Node.Tag).Type)
				{
						case BrowserNodeType.Root:
						case BrowserNodeType.Server:
						case BrowserNodeType.File:
						{
							e.CancelEdit = true;
							break;
						}
				}
			}
		}

		#endregion Events

		#region Private

		/// <summary>
		/// Handles a node whose Path is empty: it loads its children and picks the first one whose
		/// path, ignoring case, prefixes the target. Example: target "c:\data\" and child "c:\"
		/// leave "data\" to find below that child; if that fails, the next child is tried.
		/// </summary>
		private bool TryBrowseEmptyFolder(string path, TreeNode node)
		{
			bool success		= false;
			node.Expand();
			m_treeView_BeforeExpand(treeView, new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
			foreach (TreeNode item in node.Nodes)
			{
				string	itemPath	= ((BrowserNode)item.Tag).Path.ToLower();
				int	itemPathIndex	= path.ToLower().IndexOf(itemPath);
				if (itemPathIndex == 0)
				{
					treeView.SelectedNode	= item;
					if (String.Compare(path, itemPath, true) != 0)
					{
						item.Expand();
						m_treeView_BeforeExpand(treeView, new TreeViewCancelEventArgs(item, false, TreeViewAction.Expand));
						if (!BrowseToFolder(path.Substring(itemPath.Length, path.Length - itemPath.Length), item.Nodes))
						{
							continue;
						}
						success		= true;
					}
					else
					{
						success		= true;
					}
					break;
				}
			}
			return success;
		}

		/// <summary>
		/// Takes the first segment with its backslash, so "srv\share\" gives "srv\"; with no
		/// backslash or one at index 0, the whole path is used. Matching ignores case and recurses
		/// on the rest; false means no node matched.
		/// </summary>
		private bool BrowseToFolder(string path, TreeNodeCollection treeNodeCollection)
		{
			int		index		= path.IndexOf("\\");
			string	folderName	= path.Substring(0, index > 0 ? index + 1 : path.Length);
			if (!String.IsNullOrEmpty(folderName))
			{
				foreach (TreeNode item in treeNodeCollection)
				{
					string	itemprefix		= ((BrowserNode)item.Tag).Path;
					if (String.IsNullOrEmpty(itemprefix) && TryBrowseEmptyFolder(path, item))
					{
						return true;
					}

					if (String.Compare(itemprefix, folderName, true) == 0)
					{
						item.Expand();
						m_treeView_BeforeExpand(treeView, new TreeViewCancelEventArgs(item, false, TreeViewAction.Expand));
						treeView.SelectedNode	= item;
						if (String.Compare(folderName, path, true) != 0)
						{
							return BrowseToFolder(path.Substring(path.IndexOf("\\") + 1), item.Nodes);
						}
						return true;
					}
				}
			}
			return false;
		}

		private void GenerateEventOnPathValidate(bool isValid)
		{
			if (OnPathValidate != null)
			{
				OnPathValidate(this, new CancelEventArgs(isValid));
			}
		}

		/// <summary>
		/// Concatenates node Paths from the top-level ancestor down, so each Path must carry its
		/// own separator: "c:\" plus "data\" gives "c:\data\".
		/// </summary>
		private static string GetPath(TreeNode node)
		{
			TreeNode	curNode = node;
			string		path	= String.Empty;
			while (curNode.Parent != null)
			{
				path			= ((BrowserNode)curNode.Tag).Path + path;
				curNode			= curNode.Parent;
			}
			path				= ((BrowserNode)curNode.Tag).Path + path;
			return path;
		}

		private void SetText(string text)
		{
			m_onSetText	= true;
			txtPath.Text= text;
			m_onSetText = false;
		}

		private void CheckBrowseNetwork()
		{
			tbtnBrowseNetwork.Image  = ToolStripImages.Images[IsBrowseNetwork ? 1 : 0];
		}

		/// <summary>
		/// Edit buttons are enabled only for local folders; create is also allowed on server nodes.
		/// </summary>
		private void CheckNodeOnAccess(BrowserNode node)
		{
			bool access = node.Type == BrowserNodeType.Folder && !node.Owner.IsNetwork;
			tbtnCreate.Enabled	= access || node.Type == BrowserNodeType.Server;
			tbtnDelete.Enabled	= access;
			tbtnRename.Enabled	= access;
		}

		private static void ShowError(string text)
		{
			MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void InitializeNetwork()
		{
			// Loads only network helpers, through the same serialized InitializeMedia path as
			// InitializeTree.
			System.Threading.Thread thread	= new System.Threading.Thread(
				delegate()
				{
					foreach (IBrowserHelper helper in m_browserHelperList)
					{
						if (helper.IsNetwork)
						{
							InitializeMedia(helper);
						}
					}
				});
			thread.Start();
		}

		private void ClearNetwork()
		{
			lblCaption.Text		= cClearingData;
			lblCaption.Refresh();
			pictureBox.Image	= m_animatedImage;
			m_backgroundWorker  = new BackgroundWorker();
			m_backgroundWorker.DoWork += BackgroundWorkerClearDoWork;
			m_backgroundWorker.RunWorkerCompleted += BackgroundWorkerClearRunWorkerCompleted;
			m_backgroundWorker.RunWorkerAsync();
		}

		private void CheckIfAllNetwork()
		{
			// With no helpers the flag stays true, so the toolbar and line are hidden and network
			// browsing is switched on.
			bool allNetwork		= true;
			foreach (IBrowserHelper helper in m_browserHelperList)
			{
				if (!helper.IsNetwork)
				{
					allNetwork	= false;
				}
			}
			toolStrip.Visible	= !allNetwork;
			topLine.Visible		= !allNetwork;
			if (allNetwork)
			{
				IsBrowseNetwork	= true;
			}
		}

		private void InitializeMedia(IBrowserHelper browserHelper)
		{
			// Runs on a background thread; network helpers load only while network browsing is on.
			// WaitOne blocks until the previous helper's worker completes.
			if (!browserHelper.IsNetwork || (browserHelper.IsNetwork && IsBrowseNetwork))
			{
				m_signal.WaitOne();
				UpdateImages();
				m_backgroundWorker				= new BackgroundWorker();
				m_backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
				m_backgroundWorker.DoWork		+= BackgroundWorkerDoWork;
				m_backgroundWorker.RunWorkerAsync(browserHelper);
			}
		}

		/// <summary>
		/// Indexes into the tree image list: Root uses "computer.ico" at 3 and SimpleFile
		/// "file.ico" at 4; other types fall back to their numeric enum value.
		/// </summary>
		protected static int GetImageIndex(BrowserNodeType type)
		{
			switch (type)
			{
					case BrowserNodeType.Server:
					{
						return 2;
					}
					case BrowserNodeType.Root:
					{
						return 3;
					}
					case BrowserNodeType.File:
					case BrowserNodeType.Folder:
					{
						return 0;
					}
					case BrowserNodeType.SimpleFile:
					{
						return 4;
					}
			}
			return (int)type;
		}

		/// <summary>
		/// Same as GetImageIndex except files and folders use image 1 when selected and unknown
		/// types use their value plus one.
		/// </summary>
		protected static int GetSelectedImageIndex(BrowserNodeType type)
		{
			switch (type)
			{
					case BrowserNodeType.Server:
					{
						return 2;
					}
					case BrowserNodeType.Root:
					{
						return 3;
					}
					case BrowserNodeType.File:
					case BrowserNodeType.Folder:
					{
						return 1;
					}
					case BrowserNodeType.SimpleFile:
					{
						return 4;
					}
			}
			return (int)type + 1;
		}

		/// <summary>
		/// Returns the top-level ancestor, or the node itself when it has no parent.
		/// </summary>
		private static TreeNode GetParentNode(TreeNode node)
		{
			if (node.Parent == null)
			{
				return node;
			}
			return GetParentNode(node.Parent);
		}

		private void GoToSelectedPath()
		{
			// Runs after each helper's roots load, so a path under a later helper gets another
			// attempt; BeginUpdate suppresses repainting while nodes expand.
			if (selectedPath.Trim() != string.Empty)
			{
				treeView.BeginUpdate();
				try
				{
					BrowseToFolder(selectedPath, treeView.Nodes);
				} finally
				{
					treeView.EndUpdate();
				}
			}
		}

		private void UpdateImages()
		{
			// Re-invokes itself on the UI thread because InitializeMedia calls it from a
			// background thread.
			if (InvokeRequired)
			{
				Invoke(new System.Threading.ThreadStart(UpdateImages));
				return;
			}
			pictureBox.Image		= m_animatedImage;
			lblCaption.Text			= cRetrievingData;
		}

		#endregion Private
	}
}
