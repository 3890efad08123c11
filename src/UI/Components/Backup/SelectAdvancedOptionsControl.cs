/*
 * Edits a set of advanced backup options held by the bound Instance, using DevExpress-based
 * editors. The constructor builds the designer controls and gathers seven option checkboxes into
 * one array. When an instance arrives, OnInitializeInstance binds each editor's value to an
 * Instance property, and binds each checkbox's Checked to a paired "…Change" flag property. For
 * priority, thread count and affinity, the editor's or button's Enabled is bound to that same
 * flag. A "Reset" property notification re-reads the checkboxes. The affinity button opens a mask
 * dialog, and the thread editor is covered by a placeholder text box while its value is below 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.UI.Components.Alias;
using System.Runtime.CompilerServices;
using CheckBox = Quest.MaintenancePlan.UI.Components.Alias.CheckBox;
using TextBox = Quest.MaintenancePlan.UI.Components.Alias.TextBox;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;

namespace Quest.MaintenancePlan.UI.Components.Backup
{
	/// <summary>
	/// Компонент "Выбор дополнительных параметров бекапирования"
	/// </summary>
    public class SelectAdvancedOptionsControl : AbstractSelectAdvancedOptions
    {
        /// <summary>
        /// Names of Instance flag properties used as binding sources; each one pairs a checkbox
        /// with the editor whose option it governs.
        /// </summary>
        private const string AffinityChange = "AffinityChange";
        private const string BufferCountChange = "BufferCountChange";
        private const string CommentChange = "CommentChange";
        private const string MaxTransferSizeChange = "MaxTransferSizeChange";
        private const string ThrottleChange = "ThrottleChange";
        private const string PriorityChange = "PriorityChange";
        private const string BackupThreadsChange = "BackupThreadsChange";
        private const string DiskRetryCountChange = "DiskRetryCountChange";
        private const string DiskRetryWaitChange = "DiskRetryWaitChange";
        private const string DiskIOFlagCanChange = "DiskIOFlagCanChange";

        /// <summary>
        /// Holds only the seven main option checkboxes; the two disk-retry boxes are not in it, so
        /// they are neither restyled nor re-read on Reset.
        /// </summary>
        private readonly CheckBox[] chackBox;

        private IContainer components;

        private CheckBox lblThreads;
        private CheckBox lblAffinity;
        private CheckBox lblMaxTransferSize;
        private CheckBox lblBuffer;
        private CheckBox lblPriority;
        private CheckBox lblThrottle;
        private CheckBox lblComment;
        private LookComboBox cmbPriority;
        private TextBox txtComment;
        private Button btAffinity;
        private UpDown udThrottle;
        private UpDown udBufferCount;
        private UpDown udThread;
        private UpDown udMaxTransferSize;
        private UpDown udAffinity;
        private TextBox txtDefaultThread;
        private LabeledLine labeledLine1;
        private CheckBox lblDiskretryCount;
        private CheckBox lblDiskRetryWait;
        private UpDown udDiskRetryCount;
        private UpDown udDiskRetryWait;

		public SelectAdvancedOptionsControl()
		{
            InitializeComponent();
            btAffinity.Click += AffinityClick;

            // Must run after InitializeComponent, otherwise every element of the array would be
            // null.
            chackBox = new[] { lblThreads, lblAffinity, lblMaxTransferSize, lblBuffer, lblPriority, lblThrottle, lblComment };
		}

		/// <summary>
		/// Этот метод должен быть переопределен наследниками с целью сделать установку биндингов в случае приходящего в компонент объекта (установка youInstance). 
		/// </summary>
		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
		    BindingUtils.BindCombo(cmbPriority, Instance, "Priority", Instance.Task.PriorityList);
            BindingUtils.Bind(cmbPriority, "Enabled", Instance, PriorityChange);

            BindingUtils.BindValue(udThrottle, Instance, ThrottleChange, "Throttle");
            BindingUtils.BindValue(udBufferCount, Instance, BufferCountChange, "BufferCount");
            BindingUtils.BindValue(udThread, Instance, BackupThreadsChange, "BackupThreads");
            BindingUtils.Bind(txtDefaultThread, "Enabled", Instance, BackupThreadsChange);
            BindingUtils.BindValue(udMaxTransferSize, Instance, MaxTransferSizeChange, "MaxTransferSize");
            BindingUtils.BindValue(udAffinity, Instance, AffinityChange, "Affinity");
            BindingUtils.BindTextBox(txtComment, Instance, CommentChange, "Comment");
            BindingUtils.BindValue(udDiskRetryCount, Instance, DiskRetryCountChange, "DiskRetryCount");
            BindingUtils.BindValue(udDiskRetryWait, Instance, DiskRetryWaitChange, "DiskRetryWait");

            // With UseChangeParametrs off, the seven boxes get Style16 and drop out of the tab
            // order; with it on, they keep the default style and are tabbable.
            var checkStyles = Instance.UseChangeParametrs ? DevExpress.XtraEditors.Controls.CheckStyles.Default : DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            var tabstop = Instance.UseChangeParametrs;
            foreach (var chBox in chackBox)
            {
                chBox.Properties.CheckStyle = checkStyles;
                chBox.TabStop = tabstop;
            }

            BindingUtils.Bind(lblThreads, "Checked", Instance, BackupThreadsChange);
            BindingUtils.Bind(lblAffinity, "Checked", Instance, AffinityChange);
            BindingUtils.Bind(lblMaxTransferSize, "Checked", Instance, MaxTransferSizeChange);
            BindingUtils.Bind(lblBuffer, "Checked", Instance, BufferCountChange);
            BindingUtils.Bind(lblPriority, "Checked", Instance, PriorityChange);
            BindingUtils.Bind(lblThrottle, "Checked", Instance, ThrottleChange);
            BindingUtils.Bind(lblComment, "Checked", Instance, CommentChange);

            BindingUtils.Bind(btAffinity, "Enabled", Instance, AffinityChange);

            // The disk-retry boxes go through BindCheckBox with two flags, DiskIOFlagCanChange
            // plus their own flag, instead of the single-flag Checked binding used above.
            BindingUtils.BindCheckBox(lblDiskretryCount, Instance, DiskIOFlagCanChange, DiskRetryCountChange);
            BindingUtils.BindCheckBox(lblDiskRetryWait, Instance,DiskIOFlagCanChange, DiskRetryWaitChange);

            // Sets the lowest MaxAffinity bits, so MaxAffinity 4 gives 1|2|4|8 = 15.
            ulong maxAffinity = 0;
            for (int i = 0; i < Instance.MaxAffinity; i++)
                maxAffinity |= 1UL << i;

            udAffinity.Minimum = new decimal(0);
            // Replaces the designer's int.MaxValue limit with the mask of all available bits.
            udAffinity.Maximum = maxAffinity;
		}

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // Only the "Reset" notification triggers a re-read of the Checked and Enabled values
            // of the seven boxes in the array.
            if (property.Equals("Reset"))
            {
                BindingUtils.SafeReadValue(chackBox, "Checked");
                BindingUtils.SafeReadValue(chackBox, "Enabled");
            }
        }

		#region Обработчики событий
        private void AffinityClick(object sender, EventArgs e)
        {
            uint mask;

            // Text that is not a plain unsigned integer, such as an empty or negative entry,
            // starts the dialog from mask 0.
            if (!uint.TryParse(udAffinity.Text, out mask))
                mask = 0;

            if (mask < 0)
                mask = 0;

            // The dialog receives the bit count and the current mask. On OK, the chosen mask is
            // written into udAffinity, and the value binding carries it to Instance.
            var view = new SelectAffinityDialog((uint)Instance.MaxAffinity, mask);
            if (view.ShowDialog() == DialogResult.OK)
                udAffinity.Value = view.Affinity;
        }

        private void txtDefaultThread_EnabledChanged(object sender, EventArgs e)
        {
            // Shows the read-only placeholder with a window background while enabled and greys it
            // out while disabled.
            txtDefaultThread.BackColor = txtDefaultThread.Enabled ? SystemColors.Window : SystemColors.Control; 
        }

        private void txtDefaultThread_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing a digit into the placeholder moves that value into udThread: for example, '3'
            // sets 3 and focuses the editor, while '0' is ignored and the placeholder stays.
            if (Char.IsNumber(e.KeyChar))
            {
                int num = int.Parse(new String(e.KeyChar, 1));
                if (num > 0)
                {
                    udThread.Value = num;
                    udThread.Focus();
                }
            }
        }

        private void udThread_EditValueChanging(object sender, EventArgs e)
        {
            // Wired to ValueChanged in the designer. A value of 0 shows and focuses the
            // placeholder and takes udThread out of the tab order; any value from 1 to 64 hides
            // the placeholder again.
            bool flag = udThread.Value < 1;
            txtDefaultThread.Visible = flag;
            if (flag) txtDefaultThread.Focus();
            udThread.TabStop = !flag;            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // components owns the UpDown editors and the priority combo created with it, so
            // disposing it releases them.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Quest.MaintenancePlan.UI.Components.Backup.SelectAdvancedOptionsControl));
            this.lblThreads = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblAffinity = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblMaxTransferSize = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblBuffer = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblPriority = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblThrottle = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblComment = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.txtComment = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.btAffinity = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.txtDefaultThread = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.udAffinity = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.udMaxTransferSize = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.udThread = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.udBufferCount = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.udThrottle = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.cmbPriority = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.labeledLine1 = new LabeledLine();
            this.lblDiskretryCount = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lblDiskRetryWait = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.udDiskRetryCount = new UpDown(this.components);
            this.udDiskRetryWait = new UpDown(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblThreads.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAffinity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxTransferSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuffer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThrottle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultThread.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAffinity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAffinity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxTransferSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxTransferSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThread.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBufferCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBufferCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThrottle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThrottle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiskretryCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiskRetryWait.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryWait.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblThreads
            // 
            resources.ApplyResources(this.lblThreads, "lblThreads");
            this.lblThreads.Name = "lblThreads";
            this.lblThreads.Properties.Caption = resources.GetString("lblThreads.Properties.Caption");
            // 
            // lblAffinity
            // 
            resources.ApplyResources(this.lblAffinity, "lblAffinity");
            this.lblAffinity.Name = "lblAffinity";
            this.lblAffinity.Properties.Caption = resources.GetString("lblAffinity.Properties.Caption");
            // 
            // lblMaxTransferSize
            // 
            resources.ApplyResources(this.lblMaxTransferSize, "lblMaxTransferSize");
            this.lblMaxTransferSize.Name = "lblMaxTransferSize";
            this.lblMaxTransferSize.Properties.Caption = resources.GetString("lblMaxTransferSize.Properties.Caption");
            // 
            // lblBuffer
            // 
            resources.ApplyResources(this.lblBuffer, "lblBuffer");
            this.lblBuffer.Name = "lblBuffer";
            this.lblBuffer.Properties.Caption = resources.GetString("lblBuffer.Properties.Caption");
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Properties.Caption = resources.GetString("lblPriority.Properties.Caption");
            // 
            // lblThrottle
            // 
            resources.ApplyResources(this.lblThrottle, "lblThrottle");
            this.lblThrottle.Name = "lblThrottle";
            this.lblThrottle.Properties.Caption = resources.GetString("lblThrottle.Properties.Caption");
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            this.lblComment.Properties.Caption = resources.GetString("lblComment.Properties.Caption");
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.MaxLength = 0;
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = false;
            // 
            // btAffinity
            // 
            resources.ApplyResources(this.btAffinity, "btAffinity");
            this.btAffinity.Name = "btAffinity";
            this.btAffinity.UseVisualStyleBackColor = true;
            // 
            // txtDefaultThread
            // 
            resources.ApplyResources(this.txtDefaultThread, "txtDefaultThread");
            this.txtDefaultThread.MaxLength = 0;
            this.txtDefaultThread.Name = "txtDefaultThread";
            this.txtDefaultThread.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultThread.Properties.Appearance.Options.UseBackColor = true;
            this.txtDefaultThread.Properties.ReadOnly = true;
            this.txtDefaultThread.ReadOnly = true;
            this.txtDefaultThread.EnabledChanged += new System.EventHandler(this.txtDefaultThread_EnabledChanged);
            this.txtDefaultThread.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDefaultThread_KeyPress);
            // 
            // udAffinity
            // 
            resources.ApplyResources(this.udAffinity, "udAffinity");
            this.udAffinity.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.udAffinity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udAffinity.Name = "udAffinity";
            this.udAffinity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udAffinity.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udAffinity.Properties.IsFloatValue = false;
            this.udAffinity.Properties.Mask.EditMask = resources.GetString("udAffinity.Properties.Mask.EditMask");
            this.udAffinity.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            // 
            // udMaxTransferSize
            // 
            resources.ApplyResources(this.udMaxTransferSize, "udMaxTransferSize");
            this.udMaxTransferSize.CheckValid = false;
            this.udMaxTransferSize.Maximum = new decimal(new int[] {
            4194304,
            0,
            0,
            0});
            this.udMaxTransferSize.Minimum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.udMaxTransferSize.Name = "udMaxTransferSize";
            this.udMaxTransferSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udMaxTransferSize.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udMaxTransferSize.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udMaxTransferSize.Properties.IsFloatValue = false;
            this.udMaxTransferSize.Properties.Mask.EditMask = resources.GetString("udMaxTransferSize.Properties.Mask.EditMask");
            this.udMaxTransferSize.Properties.MaxValue = new decimal(new int[] {
            4194304,
            0,
            0,
            0});
            this.udMaxTransferSize.Properties.MinValue = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            // 
            // udThread
            // 
            resources.ApplyResources(this.udThread, "udThread");
            this.udThread.CheckValid = false;
            this.udThread.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.udThread.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udThread.Name = "udThread";
            this.udThread.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udThread.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udThread.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udThread.Properties.IsFloatValue = false;
            this.udThread.Properties.Mask.EditMask = resources.GetString("udThread.Properties.Mask.EditMask");
            this.udThread.Properties.MaxValue = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.udThread.TabStop = false;
            this.udThread.ValueChanged += new System.EventHandler(this.udThread_EditValueChanging);
            // 
            // udBufferCount
            // 
            resources.ApplyResources(this.udBufferCount, "udBufferCount");
            this.udBufferCount.CheckValid = false;
            this.udBufferCount.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udBufferCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udBufferCount.Name = "udBufferCount";
            this.udBufferCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udBufferCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udBufferCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udBufferCount.Properties.IsFloatValue = false;
            this.udBufferCount.Properties.Mask.EditMask = resources.GetString("udBufferCount.Properties.Mask.EditMask");
            this.udBufferCount.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udBufferCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // udThrottle
            // 
            resources.ApplyResources(this.udThrottle, "udThrottle");
            this.udThrottle.CheckValid = false;
            this.udThrottle.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udThrottle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udThrottle.Name = "udThrottle";
            this.udThrottle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udThrottle.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udThrottle.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udThrottle.Properties.IsFloatValue = false;
            this.udThrottle.Properties.Mask.EditMask = resources.GetString("udThrottle.Properties.Mask.EditMask");
            this.udThrottle.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udThrottle.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbPriority
            // 
            resources.ApplyResources(this.cmbPriority, "cmbPriority");
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPriority.Properties.Buttons"))))});
            this.cmbPriority.Properties.NullText = resources.GetString("cmbPriority.Properties.NullText");
            this.cmbPriority.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbPriority.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cmbPriority.Properties.ShowFooter = false;
            this.cmbPriority.Properties.ShowHeader = false;
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // lblDiskretryCount
            // 
            resources.ApplyResources(this.lblDiskretryCount, "lblDiskretryCount");
            this.lblDiskretryCount.Name = "lblDiskretryCount";
            this.lblDiskretryCount.Properties.Caption = resources.GetString("lblDiskretryCount.Properties.Caption");
            // 
            // lblDiskRetryWait
            // 
            resources.ApplyResources(this.lblDiskRetryWait, "lblDiskRetryWait");
            this.lblDiskRetryWait.Name = "lblDiskRetryWait";
            this.lblDiskRetryWait.Properties.Caption = resources.GetString("lblDiskRetryWait.Properties.Caption");
            // 
            // udDiskRetryCount
            // 
            resources.ApplyResources(this.udDiskRetryCount, "udDiskRetryCount");
            this.udDiskRetryCount.CheckValid = false;
            this.udDiskRetryCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udDiskRetryCount.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udDiskRetryCount.Name = "udDiskRetryCount";
            this.udDiskRetryCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udDiskRetryCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udDiskRetryCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udDiskRetryCount.Properties.IsFloatValue = false;
            this.udDiskRetryCount.Properties.Mask.EditMask = resources.GetString("udDiskRetryCount.Properties.Mask.EditMask");
            this.udDiskRetryCount.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udDiskRetryCount.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // udDiskRetryWait
            // 
            resources.ApplyResources(this.udDiskRetryWait, "udDiskRetryWait");
            this.udDiskRetryWait.CheckValid = false;
            this.udDiskRetryWait.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.udDiskRetryWait.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udDiskRetryWait.Name = "udDiskRetryWait";
            this.udDiskRetryWait.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udDiskRetryWait.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udDiskRetryWait.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udDiskRetryWait.Properties.IsFloatValue = false;
            this.udDiskRetryWait.Properties.Mask.EditMask = resources.GetString("udDiskRetryWait.Properties.Mask.EditMask");
            this.udDiskRetryWait.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.udDiskRetryWait);
            this.Controls.Add(this.udDiskRetryCount);
            this.Controls.Add(this.lblDiskRetryWait);
            this.Controls.Add(this.lblDiskretryCount);
            this.Controls.Add(this.labeledLine1);
            this.Controls.Add(this.txtDefaultThread);
            this.Controls.Add(this.udAffinity);
            this.Controls.Add(this.udMaxTransferSize);
            this.Controls.Add(this.udThread);
            this.Controls.Add(this.udBufferCount);
            this.Controls.Add(this.udThrottle);
            this.Controls.Add(this.btAffinity);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblThreads);
            this.Controls.Add(this.lblAffinity);
            this.Controls.Add(this.lblMaxTransferSize);
            this.Controls.Add(this.lblBuffer);
            this.Controls.Add(this.cmbPriority);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lblThrottle);
            this.Name = "SelectAdvancedOptionsControl";
            ((System.ComponentModel.ISupportInitialize)(this.lblThreads.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAffinity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxTransferSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBuffer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThrottle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultThread.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAffinity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAffinity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxTransferSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxTransferSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThread.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBufferCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBufferCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThrottle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udThrottle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiskretryCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDiskRetryWait.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryWait.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDiskRetryWait)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

    }
}
