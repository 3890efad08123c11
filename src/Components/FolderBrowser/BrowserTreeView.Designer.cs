namespace Quest.MaintenancePlan.Components.FolderBrowser
{
	partial class BrowserTreeView
	{

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserTreeView));
			this.treeView = new System.Windows.Forms.TreeView();
			this.treeImages = new System.Windows.Forms.ImageList(this.components);
			this.topPanel = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.lblCaption = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.TitleImages = new System.Windows.Forms.ImageList(this.components);
			this.bottomPanel = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.cbObjectType = new Quest.MaintenancePlan.UI.Components.Alias.ComboBoxEdit(this.components);
			this.lbObjectType = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.txtPath = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
			this.lblSelectedPath = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.topLine = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tbtnBrowseNetwork = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnCreate = new System.Windows.Forms.ToolStripButton();
			this.tbtnDelete = new System.Windows.Forms.ToolStripButton();
			this.tbtnRename = new System.Windows.Forms.ToolStripButton();
			this.ToolStripImages = new System.Windows.Forms.ImageList(this.components);
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
			this.topPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
			this.bottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbObjectType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// treeView
			// 
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.ImageList = this.treeImages;
			this.treeView.LabelEdit = true;
			this.treeView.Name = "treeView";
			this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeView_BeforeExpand);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeView_AfterSelect);
			this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDoubleClick);
			this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_treeView_MouseDown);
			// 
			// treeImages
			// 
			this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
			this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.treeImages.Images.SetKeyName(0, "");
			this.treeImages.Images.SetKeyName(1, "");
			this.treeImages.Images.SetKeyName(2, "");
			this.treeImages.Images.SetKeyName(3, "computer.ico");
			this.treeImages.Images.SetKeyName(4, "file.ico");
			// 
			// topPanel
			// 
			this.topPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("topPanel.Appearance.BackColor")));
			this.topPanel.Appearance.Options.UseBackColor = true;
			this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.topPanel.Controls.Add(this.lblCaption);
			this.topPanel.Controls.Add(this.pictureBox);
			resources.ApplyResources(this.topPanel, "topPanel");
			this.topPanel.Name = "topPanel";
			// 
			// lblCaption
			// 
			this.lblCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCaption.Appearance.Font")));
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.Name = "lblCaption";
			// 
			// pictureBox
			// 
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// TitleImages
			// 
			this.TitleImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TitleImages.ImageStream")));
			this.TitleImages.TransparentColor = System.Drawing.Color.Transparent;
			this.TitleImages.Images.SetKeyName(0, "");
			this.TitleImages.Images.SetKeyName(1, "");
			// 
			// bottomPanel
			// 
			this.bottomPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("bottomPanel.Appearance.BackColor")));
			this.bottomPanel.Appearance.Options.UseBackColor = true;
			this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.bottomPanel.Controls.Add(this.cbObjectType);
			this.bottomPanel.Controls.Add(this.lbObjectType);
			this.bottomPanel.Controls.Add(this.txtPath);
			this.bottomPanel.Controls.Add(this.lblSelectedPath);
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Name = "bottomPanel";
			// 
			// cbObjectType
			// 
			resources.ApplyResources(this.cbObjectType, "cbObjectType");
			this.cbObjectType.DataSource = this.repositoryItemComboBox1.Items;
			this.cbObjectType.Name = "cbObjectType";
			this.cbObjectType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbObjectType.Properties.Appearance.Font")));
			this.cbObjectType.Properties.Appearance.Options.UseFont = true;
			this.cbObjectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbObjectType.Properties.Buttons"))))});
			this.cbObjectType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// lbObjectType
			// 
			this.lbObjectType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbObjectType.Appearance.Font")));
			resources.ApplyResources(this.lbObjectType, "lbObjectType");
			this.lbObjectType.Name = "lbObjectType";
			// 
			// txtPath
			// 
			resources.ApplyResources(this.txtPath, "txtPath");
			this.txtPath.MaxLength = 0;
			this.txtPath.Name = "txtPath";
			this.txtPath.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtPath.Properties.Appearance.Font")));
			this.txtPath.Properties.Appearance.Options.UseFont = true;
			this.txtPath.ReadOnly = false;
			this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
			// 
			// lblSelectedPath
			// 
			this.lblSelectedPath.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectedPath.Appearance.Font")));
			resources.ApplyResources(this.lblSelectedPath, "lblSelectedPath");
			this.lblSelectedPath.Name = "lblSelectedPath";
			// 
			// topLine
			// 
			this.topLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.topLine, "topLine");
			this.topLine.Name = "topLine";
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnBrowseNetwork,
            this.toolStripSeparator,
            this.tbtnCreate,
            this.tbtnDelete,
            this.tbtnRename});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.ShowItemToolTips = false;
			this.toolStrip.Stretch = true;
			// 
			// tbtnBrowseNetwork
			// 
			resources.ApplyResources(this.tbtnBrowseNetwork, "tbtnBrowseNetwork");
			this.tbtnBrowseNetwork.Name = "tbtnBrowseNetwork";
			this.tbtnBrowseNetwork.Click += new System.EventHandler(this.tbtnBrowseNetwork_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			// 
			// tbtnCreate
			// 
			resources.ApplyResources(this.tbtnCreate, "tbtnCreate");
			this.tbtnCreate.Name = "tbtnCreate";
			this.tbtnCreate.Click += new System.EventHandler(this.tbtnCreate_Click);
			// 
			// tbtnDelete
			// 
			resources.ApplyResources(this.tbtnDelete, "tbtnDelete");
			this.tbtnDelete.Name = "tbtnDelete";
			this.tbtnDelete.Click += new System.EventHandler(this.tbtnDelete_Click);
			// 
			// tbtnRename
			// 
			resources.ApplyResources(this.tbtnRename, "tbtnRename");
			this.tbtnRename.Name = "tbtnRename";
			this.tbtnRename.Click += new System.EventHandler(this.tbtnRename_Click);
			// 
			// ToolStripImages
			// 
			this.ToolStripImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolStripImages.ImageStream")));
			this.ToolStripImages.TransparentColor = System.Drawing.Color.Transparent;
			this.ToolStripImages.Images.SetKeyName(0, "");
			this.ToolStripImages.Images.SetKeyName(1, "");
			this.ToolStripImages.Images.SetKeyName(2, "create_new_folder.ico");
			this.ToolStripImages.Images.SetKeyName(3, "delete.ico");
			this.ToolStripImages.Images.SetKeyName(4, "rename_folder.ico");
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// BrowserTreeView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.topLine);
			this.Controls.Add(this.topPanel);
			this.Name = "BrowserTreeView";
			((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbObjectType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected System.Windows.Forms.TreeView treeView;
		protected UI.Components.Alias.Panel	topPanel;
		protected UI.Components.Alias.Label	lblCaption;
		protected System.Windows.Forms.PictureBox pictureBox;
		private System.ComponentModel.IContainer components;
		private UI.Components.Alias.Panel	bottomPanel;
		private UI.Components.Alias.TextBox txtPath;
		protected Quest.MaintenancePlan.UI.Components.Alias.Label lblSelectedPath;
		/// <summary>
		/// Images for lblCaption.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		private BrowserMode browserMode;
		private UI.Components.Primitive.LabeledLine topLine;
		private System.Windows.Forms.ToolStripButton tbtnBrowseNetwork;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripButton tbtnCreate;
		private System.Windows.Forms.ToolStripButton tbtnDelete;
		/// <summary>
		/// Images for toolbar butons.
		/// </summary>
		public System.Windows.Forms.ImageList ToolStripImages;
		protected System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tbtnRename;
		/// <summary>
		/// Images for treeview.
		/// </summary>
		private System.Windows.Forms.ImageList treeImages;
		protected UI.Components.Alias.Label lbObjectType;
		private UI.Components.Alias.ComboBoxEdit cbObjectType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;

	}
}
