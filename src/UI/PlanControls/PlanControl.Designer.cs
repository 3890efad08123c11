namespace Quest.MaintenancePlan.UI.PlanControls
{
	partial class PlanControl
	{
		private System.ComponentModel.IContainer components;
		private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlUp;
		private System.Windows.Forms.Splitter splitH;
		private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlDefinition;
		private System.Windows.Forms.Splitter splitV;
		private BoxConteiner SubplanArea;
		private System.Windows.Forms.ToolStrip toolMenu;
		private System.Windows.Forms.ToolStripButton btnSave;
		private System.Windows.Forms.ToolStripSeparator toolSeparator1;
		private System.Windows.Forms.ToolStripButton btnAddSubplan;
		private System.Windows.Forms.ToolStripButton btnRemoveSubplan;
		private System.Windows.Forms.ToolStripSeparator spltSubplan;
		private System.Windows.Forms.ToolStripButton btnManageConnections;
		private System.Windows.Forms.ToolStripButton btnReporingAndLogging;
		private System.Windows.Forms.ToolStripButton btnClose;
		private Quest.MaintenancePlan.UI.Components.Alias.Panel panel1;
		private DevExpress.XtraGrid.GridControl gridSubplans;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repScheduleProperties;
		private System.Windows.Forms.ToolStripButton btnHistory;
		private System.Windows.Forms.ToolStripButton btnEditSubplan;
		private System.Windows.Forms.ToolStripSeparator sepEditPlan;
		private System.Windows.Forms.ToolStripButton btnEditPlan;
		private System.Windows.Forms.ToolStripButton btnCnvrtToLiteSpeed;
		private System.Windows.Forms.ToolStripSeparator sepCnvrt;
		private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlPlanProp;
		private System.Windows.Forms.RichTextBox textDescription;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblName;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox textName;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblDescription;
		private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlMsg;
		private System.Windows.Forms.PictureBox pbSSIS;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lbComponentNotInstalled;
		private TaskDefinition taskDefinition;
		private System.Windows.Forms.Splitter spTask;
		private PropGrid pgPlan;
		private Quest.MaintenancePlan.UI.Components.Primitive.AdvancedLabel lbPlanProp;
		private Quest.MaintenancePlan.UI.Components.Primitive.AdvancedLabel lbSubPlanProp;
		private PropGrid pgSubplan;
		private System.Windows.Forms.ToolStripButton btnCopyPlan;
		private System.Windows.Forms.ToolStripButton btnPastePlan;
		private System.Windows.Forms.ToolStripButton btnCopySubplan;
		private System.Windows.Forms.ToolStripButton btnPasteSubplan;
		private System.Windows.Forms.Timer monitorClipboard;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel lbPlan;
		private System.Windows.Forms.ToolStripLabel lbSubplan;
		private System.Windows.Forms.ToolStripButton btnLoadPlan;
		private System.Windows.Forms.ToolStripButton btnSavePlan;
		private System.Windows.Forms.ToolStripButton btnLoadSubplan;
		private System.Windows.Forms.ToolStripButton btnSaveSubplan;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridViewSubplan;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescription;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSchedule;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsEnabled;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repScheduleEnabled;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnWizard;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lbOwner;
		private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox txtOwner;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanControl));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.pnlUp = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.gridSubplans = new DevExpress.XtraGrid.GridControl();
			this.gridViewSubplan = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colIsEnabled = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repScheduleEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.colSchedule = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.repScheduleProperties = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.panel1 = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.pnlPlanProp = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.lbOwner = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.txtOwner = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
			this.textDescription = new System.Windows.Forms.RichTextBox();
			this.lblName = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.textName = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
			this.lblDescription = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.pnlMsg = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.pbSSIS = new System.Windows.Forms.PictureBox();
			this.lbComponentNotInstalled = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.toolMenu = new System.Windows.Forms.ToolStrip();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.sepCnvrt = new System.Windows.Forms.ToolStripSeparator();
			this.btnCnvrtToLiteSpeed = new System.Windows.Forms.ToolStripButton();
			this.sepEditPlan = new System.Windows.Forms.ToolStripSeparator();
			this.lbPlan = new System.Windows.Forms.ToolStripLabel();
			this.btnEditPlan = new System.Windows.Forms.ToolStripButton();
			this.btnCopyPlan = new System.Windows.Forms.ToolStripButton();
			this.btnPastePlan = new System.Windows.Forms.ToolStripButton();
			this.btnLoadPlan = new System.Windows.Forms.ToolStripButton();
			this.btnSavePlan = new System.Windows.Forms.ToolStripButton();
			this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lbSubplan = new System.Windows.Forms.ToolStripLabel();
			this.btnAddSubplan = new System.Windows.Forms.ToolStripButton();
			this.btnEditSubplan = new System.Windows.Forms.ToolStripButton();
			this.btnCopySubplan = new System.Windows.Forms.ToolStripButton();
			this.btnPasteSubplan = new System.Windows.Forms.ToolStripButton();
			this.btnLoadSubplan = new System.Windows.Forms.ToolStripButton();
			this.btnSaveSubplan = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnRemoveSubplan = new System.Windows.Forms.ToolStripButton();
			this.spltSubplan = new System.Windows.Forms.ToolStripSeparator();
			this.btnManageConnections = new System.Windows.Forms.ToolStripButton();
			this.btnReporingAndLogging = new System.Windows.Forms.ToolStripButton();
			this.btnClose = new System.Windows.Forms.ToolStripButton();
			this.btnHistory = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnWizard = new System.Windows.Forms.ToolStripButton();
			this.splitH = new System.Windows.Forms.Splitter();
			this.pnlDefinition = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
			this.taskDefinition = new TaskDefinition();
			this.spTask = new System.Windows.Forms.Splitter();
			this.pgSubplan = new PropGrid(this.components);
			this.lbSubPlanProp = new Quest.MaintenancePlan.UI.Components.Primitive.AdvancedLabel();
			this.pgPlan = new PropGrid(this.components);
			this.lbPlanProp = new Quest.MaintenancePlan.UI.Components.Primitive.AdvancedLabel();
			this.splitV = new System.Windows.Forms.Splitter();
			this.SubplanArea = new BoxConteiner();
			this.monitorClipboard = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pnlUp)).BeginInit();
			this.pnlUp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSubplans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSubplan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repScheduleEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repScheduleProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlPlanProp)).BeginInit();
			this.pnlPlanProp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOwner.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlMsg)).BeginInit();
			this.pnlMsg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSSIS)).BeginInit();
			this.toolMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlDefinition)).BeginInit();
			this.pnlDefinition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.taskDefinition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SubplanArea)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlUp
			// 
			this.pnlUp.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlUp.Appearance.Options.UseBackColor = true;
			this.pnlUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlUp.Controls.Add(this.gridSubplans);
			this.pnlUp.Controls.Add(this.panel1);
			this.pnlUp.Controls.Add(this.toolMenu);
			resources.ApplyResources(this.pnlUp, "pnlUp");
			this.pnlUp.Name = "pnlUp";
			// 
			// gridSubplans
			// 
			resources.ApplyResources(this.gridSubplans, "gridSubplans");
			this.gridSubplans.MainView = this.gridViewSubplan;
			this.gridSubplans.Name = "gridSubplans";
			this.gridSubplans.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repScheduleProperties,
				this.repScheduleEnabled});
			this.gridSubplans.TabStop = false;
			this.gridSubplans.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridViewSubplan});
			// 
			// gridViewSubplan
			// 
			this.gridViewSubplan.Appearance.BandPanelBackground.Options.UseTextOptions = true;
			this.gridViewSubplan.Appearance.BandPanelBackground.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridViewSubplan.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(210, 234, 247);
			this.gridViewSubplan.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(177, 199, 237);
			this.gridViewSubplan.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewSubplan.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.gridViewSubplan.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewSubplan.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewSubplan.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
				this.gridBand1,
				this.gridBand2,
				this.gridBand3});
			this.gridViewSubplan.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
				this.colName,
				this.colDescription,
				this.colIsEnabled,
				this.colSchedule});
			this.gridViewSubplan.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewSubplan.GridControl = this.gridSubplans;
			this.gridViewSubplan.Name = "gridViewSubplan";
			this.gridViewSubplan.OptionsBehavior.AutoPopulateColumns = false;
			this.gridViewSubplan.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewSubplan.OptionsCustomization.AllowFilter = false;
			this.gridViewSubplan.OptionsCustomization.AllowGroup = false;
			this.gridViewSubplan.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewSubplan.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewSubplan.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gridViewSubplan.OptionsView.ShowColumnHeaders = false;
			this.gridViewSubplan.OptionsView.ShowGroupPanel = false;
			this.gridViewSubplan.OptionsView.ShowIndicator = false;
			this.gridViewSubplan.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSubplan_FocusedRowChanged);
			this.gridViewSubplan.DoubleClick += new System.EventHandler(this.gridViewSubplan_DoubleClick);
			// 
			// gridBand1
			// 
			this.gridBand1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8F);
			this.gridBand1.AppearanceHeader.Options.UseFont = true;
			this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand1, "gridBand1");
			this.gridBand1.Columns.Add(this.colName);
			// 
			// colName
			// 
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.colName, "colName");
			// 
			// gridBand2
			// 
			this.gridBand2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8F);
			this.gridBand2.AppearanceHeader.Options.UseFont = true;
			this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand2, "gridBand2");
			this.gridBand2.Columns.Add(this.colDescription);
			// 
			// colDescription
			// 
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.OptionsColumn.AllowEdit = false;
			this.colDescription.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.colDescription, "colDescription");
			// 
			// gridBand3
			// 
			this.gridBand3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8F);
			this.gridBand3.AppearanceHeader.Options.UseFont = true;
			this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand3, "gridBand3");
			this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
				this.gridBand4,
				this.gridBand5});
			// 
			// gridBand4
			// 
			this.gridBand4.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8F);
			this.gridBand4.AppearanceHeader.Options.UseFont = true;
			this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand4, "gridBand4");
			this.gridBand4.Columns.Add(this.colIsEnabled);
			// 
			// colIsEnabled
			// 
			this.colIsEnabled.ColumnEdit = this.repScheduleEnabled;
			this.colIsEnabled.FieldName = "Schedule.IsEnabled";
			this.colIsEnabled.Name = "colIsEnabled";
			resources.ApplyResources(this.colIsEnabled, "colIsEnabled");
			// 
			// repScheduleEnabled
			// 
			resources.ApplyResources(this.repScheduleEnabled, "repScheduleEnabled");
			this.repScheduleEnabled.Name = "repScheduleEnabled";
			this.repScheduleEnabled.CheckedChanged += new System.EventHandler(this.repScheduleEnabled_CheckedChanged);
			// 
			// gridBand5
			// 
			this.gridBand5.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8F);
			this.gridBand5.AppearanceHeader.Options.UseFont = true;
			this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridBand5, "gridBand5");
			this.gridBand5.Columns.Add(this.colSchedule);
			// 
			// colSchedule
			// 
			this.colSchedule.ColumnEdit = this.repScheduleProperties;
			this.colSchedule.FieldName = "Schedule.Description";
			this.colSchedule.Name = "colSchedule";
			this.colSchedule.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			resources.ApplyResources(this.colSchedule, "colSchedule");
			// 
			// repScheduleProperties
			// 
			resources.ApplyResources(this.repScheduleProperties, "repScheduleProperties");
			serializableAppearanceObject1.Options.UseImage = true;
			this.repScheduleProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repScheduleProperties.Buttons"))), resources.GetString("repScheduleProperties.Buttons1"), ((int)(resources.GetObject("repScheduleProperties.Buttons2"))), ((bool)(resources.GetObject("repScheduleProperties.Buttons3"))), ((bool)(resources.GetObject("repScheduleProperties.Buttons4"))), ((bool)(resources.GetObject("repScheduleProperties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repScheduleProperties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repScheduleProperties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repScheduleProperties.Buttons8"), null, null, ((bool)(resources.GetObject("repScheduleProperties.Buttons9"))))});
			this.repScheduleProperties.Name = "repScheduleProperties";
			this.repScheduleProperties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repScheduleProperties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repScheduleProperties_ButtonClick);
			// 
			// panel1
			// 
			this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Appearance.Options.UseBackColor = true;
			this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel1.Controls.Add(this.pnlPlanProp);
			this.panel1.Controls.Add(this.pnlMsg);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// pnlPlanProp
			// 
			this.pnlPlanProp.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlPlanProp.Appearance.Options.UseBackColor = true;
			this.pnlPlanProp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlPlanProp.Controls.Add(this.lbOwner);
			this.pnlPlanProp.Controls.Add(this.txtOwner);
			this.pnlPlanProp.Controls.Add(this.textDescription);
			this.pnlPlanProp.Controls.Add(this.lblName);
			this.pnlPlanProp.Controls.Add(this.textName);
			this.pnlPlanProp.Controls.Add(this.lblDescription);
			resources.ApplyResources(this.pnlPlanProp, "pnlPlanProp");
			this.pnlPlanProp.Name = "pnlPlanProp";
			// 
			// lbOwner
			// 
			resources.ApplyResources(this.lbOwner, "lbOwner");
			this.lbOwner.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lbOwner.Appearance.Options.UseFont = true;
			this.lbOwner.Name = "lbOwner";
			// 
			// txtOwner
			// 
			resources.ApplyResources(this.txtOwner, "txtOwner");
			this.txtOwner.Name = "txtOwner";
			this.txtOwner.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtOwner.Properties.Appearance.Options.UseFont = true;
			this.txtOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtOwner.Properties.Buttons"))))});
			this.txtOwner.Properties.NullText = resources.GetString("txtOwner.Properties.NullText");
			this.txtOwner.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
			this.txtOwner.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
			this.txtOwner.Properties.ShowFooter = false;
			this.txtOwner.Properties.ShowHeader = false;
			// 
			// textDescription
			// 
			resources.ApplyResources(this.textDescription, "textDescription");
			this.textDescription.Name = "textDescription";
			// 
			// lblName
			// 
			this.lblName.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblName.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// textName
			// 
			resources.ApplyResources(this.textName, "textName");
			this.textName.MaxLength = 0;
			this.textName.Name = "textName";
			this.textName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.textName.Properties.Appearance.Options.UseFont = true;
			this.textName.ReadOnly = false;
			// 
			// lblDescription
			// 
			this.lblDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lblDescription.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// pnlMsg
			// 
			this.pnlMsg.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlMsg.Appearance.Options.UseBackColor = true;
			this.pnlMsg.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlMsg.Controls.Add(this.pbSSIS);
			this.pnlMsg.Controls.Add(this.lbComponentNotInstalled);
			resources.ApplyResources(this.pnlMsg, "pnlMsg");
			this.pnlMsg.Name = "pnlMsg";
			// 
			// pbSSIS
			// 
			resources.ApplyResources(this.pbSSIS, "pbSSIS");
			this.pbSSIS.Name = "pbSSIS";
			this.pbSSIS.TabStop = false;
			// 
			// lbComponentNotInstalled
			// 
			this.lbComponentNotInstalled.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.lbComponentNotInstalled.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lbComponentNotInstalled, "lbComponentNotInstalled");
			this.lbComponentNotInstalled.Name = "lbComponentNotInstalled";
			// 
			// toolMenu
			// 
			this.toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnSave,
				this.sepCnvrt,
				this.btnCnvrtToLiteSpeed,
				this.sepEditPlan,
				this.lbPlan,
				this.btnEditPlan,
				this.btnCopyPlan,
				this.btnPastePlan,
				this.btnLoadPlan,
				this.btnSavePlan,
				this.toolSeparator1,
				this.lbSubplan,
				this.btnAddSubplan,
				this.btnEditSubplan,
				this.btnCopySubplan,
				this.btnPasteSubplan,
				this.btnLoadSubplan,
				this.btnSaveSubplan,
				this.toolStripSeparator1,
				this.btnRemoveSubplan,
				this.spltSubplan,
				this.btnManageConnections,
				this.btnReporingAndLogging,
				this.btnClose,
				this.btnHistory,
				this.toolStripSeparator2,
				this.btnWizard});
			resources.ApplyResources(this.toolMenu, "toolMenu");
			this.toolMenu.Name = "toolMenu";
			// 
			// btnSave
			// 
			this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// sepCnvrt
			// 
			this.sepCnvrt.Name = "sepCnvrt";
			resources.ApplyResources(this.sepCnvrt, "sepCnvrt");
			// 
			// btnCnvrtToLiteSpeed
			// 
			this.btnCnvrtToLiteSpeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCnvrtToLiteSpeed.Image = Quest.MaintenancePlan.Properties.Resources.convert;
			resources.ApplyResources(this.btnCnvrtToLiteSpeed, "btnCnvrtToLiteSpeed");
			this.btnCnvrtToLiteSpeed.Name = "btnCnvrtToLiteSpeed";
			this.btnCnvrtToLiteSpeed.Click += new System.EventHandler(this.btnCnvrtToLiteSpeed_Click);
			// 
			// sepEditPlan
			// 
			this.sepEditPlan.Name = "sepEditPlan";
			resources.ApplyResources(this.sepEditPlan, "sepEditPlan");
			// 
			// lbPlan
			// 
			this.lbPlan.Name = "lbPlan";
			resources.ApplyResources(this.lbPlan, "lbPlan");
			// 
			// btnEditPlan
			// 
			this.btnEditPlan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnEditPlan, "btnEditPlan");
			this.btnEditPlan.Name = "btnEditPlan";
			this.btnEditPlan.Click += new System.EventHandler(this.btnEditPlan_Click);
			// 
			// btnCopyPlan
			// 
			resources.ApplyResources(this.btnCopyPlan, "btnCopyPlan");
			this.btnCopyPlan.Name = "btnCopyPlan";
			this.btnCopyPlan.Click += new System.EventHandler(this.btnCopyPlan_Click);
			// 
			// btnPastePlan
			// 
			resources.ApplyResources(this.btnPastePlan, "btnPastePlan");
			this.btnPastePlan.Name = "btnPastePlan";
			this.btnPastePlan.Click += new System.EventHandler(this.btnPastePlan_Click);
			// 
			// btnLoadPlan
			// 
			resources.ApplyResources(this.btnLoadPlan, "btnLoadPlan");
			this.btnLoadPlan.Name = "btnLoadPlan";
			this.btnLoadPlan.Click += new System.EventHandler(this.btnLoadPlan_Click);
			// 
			// btnSavePlan
			// 
			resources.ApplyResources(this.btnSavePlan, "btnSavePlan");
			this.btnSavePlan.Name = "btnSavePlan";
			this.btnSavePlan.Click += new System.EventHandler(this.btnSavePlan_Click);
			// 
			// toolSeparator1
			// 
			this.toolSeparator1.Name = "toolSeparator1";
			resources.ApplyResources(this.toolSeparator1, "toolSeparator1");
			// 
			// lbSubplan
			// 
			this.lbSubplan.Name = "lbSubplan";
			resources.ApplyResources(this.lbSubplan, "lbSubplan");
			// 
			// btnAddSubplan
			// 
			this.btnAddSubplan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnAddSubplan, "btnAddSubplan");
			this.btnAddSubplan.Name = "btnAddSubplan";
			this.btnAddSubplan.Click += new System.EventHandler(this.btnAddSubplan_Click);
			// 
			// btnEditSubplan
			// 
			this.btnEditSubplan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditSubplan.Image = Quest.MaintenancePlan.Properties.Resources.edit_subplan;
			resources.ApplyResources(this.btnEditSubplan, "btnEditSubplan");
			this.btnEditSubplan.Name = "btnEditSubplan";
			this.btnEditSubplan.Click += new System.EventHandler(this.btnEditSubplan_Click);
			// 
			// btnCopySubplan
			// 
			resources.ApplyResources(this.btnCopySubplan, "btnCopySubplan");
			this.btnCopySubplan.Name = "btnCopySubplan";
			this.btnCopySubplan.Click += new System.EventHandler(this.btnCopySubplan_Click);
			// 
			// btnPasteSubplan
			// 
			resources.ApplyResources(this.btnPasteSubplan, "btnPasteSubplan");
			this.btnPasteSubplan.Name = "btnPasteSubplan";
			this.btnPasteSubplan.Click += new System.EventHandler(this.btnPasteSubplan_Click);
			// 
			// btnLoadSubplan
			// 
			resources.ApplyResources(this.btnLoadSubplan, "btnLoadSubplan");
			this.btnLoadSubplan.Name = "btnLoadSubplan";
			this.btnLoadSubplan.Click += new System.EventHandler(this.btnLoadSubplan_Click);
			// 
			// btnSaveSubplan
			// 
			resources.ApplyResources(this.btnSaveSubplan, "btnSaveSubplan");
			this.btnSaveSubplan.Name = "btnSaveSubplan";
			this.btnSaveSubplan.Click += new System.EventHandler(this.btnSaveSubplan_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// btnRemoveSubplan
			// 
			this.btnRemoveSubplan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnRemoveSubplan, "btnRemoveSubplan");
			this.btnRemoveSubplan.Name = "btnRemoveSubplan";
			this.btnRemoveSubplan.Click += new System.EventHandler(this.btnRemoveSubplan_Click);
			// 
			// spltSubplan
			// 
			this.spltSubplan.Name = "spltSubplan";
			resources.ApplyResources(this.spltSubplan, "spltSubplan");
			// 
			// btnManageConnections
			// 
			this.btnManageConnections.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnManageConnections, "btnManageConnections");
			this.btnManageConnections.Name = "btnManageConnections";
			this.btnManageConnections.Click += new System.EventHandler(this.btnManageConnections_Click);
			// 
			// btnReporingAndLogging
			// 
			this.btnReporingAndLogging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnReporingAndLogging, "btnReporingAndLogging");
			this.btnReporingAndLogging.Name = "btnReporingAndLogging";
			this.btnReporingAndLogging.Click += new System.EventHandler(this.btnReporingAndLogging_Click);
			// 
			// btnClose
			// 
			this.btnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHistory
			// 
			this.btnHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnHistory.Image = Quest.MaintenancePlan.Properties.Resources.history;
			resources.ApplyResources(this.btnHistory, "btnHistory");
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// btnWizard
			// 
			this.btnWizard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.btnWizard, "btnWizard");
			this.btnWizard.Name = "btnWizard";
			// 
			// splitH
			// 
			resources.ApplyResources(this.splitH, "splitH");
			this.splitH.Name = "splitH";
			this.splitH.TabStop = false;
			// 
			// pnlDefinition
			// 
			this.pnlDefinition.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlDefinition.Appearance.Options.UseBackColor = true;
			this.pnlDefinition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlDefinition.Controls.Add(this.taskDefinition);
			this.pnlDefinition.Controls.Add(this.spTask);
			this.pnlDefinition.Controls.Add(this.pgSubplan);
			this.pnlDefinition.Controls.Add(this.lbSubPlanProp);
			this.pnlDefinition.Controls.Add(this.pgPlan);
			this.pnlDefinition.Controls.Add(this.lbPlanProp);
			resources.ApplyResources(this.pnlDefinition, "pnlDefinition");
			this.pnlDefinition.Name = "pnlDefinition";
			// 
			// taskDefinition
			// 
			this.taskDefinition.ContentButtonHint = null;
			resources.ApplyResources(this.taskDefinition, "taskDefinition");
			this.taskDefinition.Name = "taskDefinition";
			this.taskDefinition.OptionsNavPane.ExpandedWidth = 227;
			this.taskDefinition.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
			this.taskDefinition.StoreDefaultPaintStyleName = true;
			// 
			// spTask
			// 
			resources.ApplyResources(this.spTask, "spTask");
			this.spTask.Name = "spTask";
			this.spTask.TabStop = false;
			// 
			// pgSubplan
			// 
			resources.ApplyResources(this.pgSubplan, "pgSubplan");
			this.pgSubplan.Name = "pgSubplan";
			// 
			// lbSubPlanProp
			// 
			this.lbSubPlanProp.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.lbSubPlanProp.BackColor2 = System.Drawing.Color.FromArgb(248, 238, 235);
			resources.ApplyResources(this.lbSubPlanProp, "lbSubPlanProp");
			this.lbSubPlanProp.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lbSubPlanProp.Name = "lbSubPlanProp";
			this.lbSubPlanProp.Tag = "";
			// 
			// pgPlan
			// 
			resources.ApplyResources(this.pgPlan, "pgPlan");
			this.pgPlan.Name = "pgPlan";
			// 
			// lbPlanProp
			// 
			this.lbPlanProp.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.lbPlanProp.BackColor2 = System.Drawing.Color.FromArgb(248, 238, 235);
			resources.ApplyResources(this.lbPlanProp, "lbPlanProp");
			this.lbPlanProp.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lbPlanProp.Name = "lbPlanProp";
			this.lbPlanProp.Tag = "";
			// 
			// splitV
			// 
			resources.ApplyResources(this.splitV, "splitV");
			this.splitV.Name = "splitV";
			this.splitV.TabStop = false;
			// 
			// SubplanArea
			// 
			this.SubplanArea.AllowDrop = true;
			this.SubplanArea.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.SubplanArea.Appearance.Options.UseBackColor = true;
			this.SubplanArea.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.SubplanArea, "SubplanArea");
			this.SubplanArea.Name = "SubplanArea";
			// 
			// monitorClipboard
			// 
			this.monitorClipboard.Interval = 500;
			this.monitorClipboard.Tick += new System.EventHandler(this.monitorClipboard_Tick);
			// 
			// PlanControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.SubplanArea);
			this.Controls.Add(this.splitV);
			this.Controls.Add(this.pnlDefinition);
			this.Controls.Add(this.splitH);
			this.Controls.Add(this.pnlUp);
			this.Name = "PlanControl";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PlanControl_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.pnlUp)).EndInit();
			this.pnlUp.ResumeLayout(false);
			this.pnlUp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSubplans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSubplan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repScheduleEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repScheduleProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlPlanProp)).EndInit();
			this.pnlPlanProp.ResumeLayout(false);
			this.pnlPlanProp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOwner.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlMsg)).EndInit();
			this.pnlMsg.ResumeLayout(false);
			this.pnlMsg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSSIS)).EndInit();
			this.toolMenu.ResumeLayout(false);
			this.toolMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlDefinition)).EndInit();
			this.pnlDefinition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.taskDefinition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SubplanArea)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
