/*
 * Edits one schedule object by tying each field of this DevExpress form to a property of that
 * object or of one of its parts: one-time, daily, weekly, monthly, daily frequency and duration.
 * The constructor builds the controls through InitializeComponent, and OnInitializeInstance then
 * binds them by property name through BindingUtils. The object's schedule type index picks the top
 * tab page, and its sub type index picks the daily, weekly or monthly page. After each property
 * change, OnPropertyChanged calls SafeReadValue for the description, the recurring panel and the
 * sub type page.
 */
using System.ComponentModel;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.EditControls
{
	public class ScheduleCtrl : ScheduleAbstractCtrl
	{
	    public ScheduleCtrl()
		{
			InitializeComponent();
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();

			var self = Instance;

			BindingUtils.Bind(txtName, "Text", self, "Name");
			// IsEnabled drives both the check box and the Enabled state of pnlRecurring, so
			// clearing the box disables every recurrence setting below it.
			BindingUtils.Bind(isEnabled, "Checked", self, IsEnabled);
			BindingUtils.Bind(pnlRecurring, "Enabled", self, IsEnabled);

			BindingUtils.Bind(txtDesc, "Text", self, "Description");

			BindingUtils.BindCombo(cbSchedType, self, "ScheduleTypeValue", self.ScheduleTypeList);

			// The tab index follows the page order added in InitializeComponent: tpAutoStart,
			// tpOnIdle, tpRecursing, tpOneTime. A ScheduleTypeIndex of 2, for example, selects
			// tpRecursing.
			BindingUtils.Bind(pages, "SelectedTabPageIndex", self, "ScheduleTypeIndex");

			BindingUtils.Bind(icOccurs, "EditValue", self, "ScheduleSubTypeValue");
			icOccurs.Items = self.ScheduleSubTypeList;
			// The pgOccurs pages are ordered tpDailly, tpWeekly, tpMonthly, so a
			// ScheduleSubTypeIndex of 1 shows the weekly page.
			BindingUtils.Bind(pgOccurs, "SelectedTabPageIndex", self, "ScheduleSubTypeIndex");

			var occ = self.OneTime;
			BindingUtils.Bind(ActiveStartDateOneTime, "EditValue", occ, "ActiveStartDate");
			BindingUtils.Bind(ActiveStartTimeOfDayOneTime, "EditValue", occ, "ActiveStartTimeOfDay");


			BindRecurs(udDaily, self.Daily, RecursEvery);
			var subDay = self.Weekly;
			// The weekly day picker is not bound. It is handed the object's own DaysOfWeekSelector
			// instead.
			selectDaysOfWeek.DaysOfWeekSelector = subDay.DaysOfWeekSelector;
			BindRecurs(udWeeklyEvery, subDay, RecursEvery);

			var month = self.Monthly;
			BindingUtils.Bind(FreqOccursOfDayList, "EditValue", month, OfDay);
			FreqOccursOfDayList.Items = FrequencyOccursMonthly.FreqOccursOfDayList;

			BindRecurs(udMonhtlyEvery, month, RecursEvery);
			// The day limit comes from DayMaxValue, replacing the designer's maximum of 1, before
			// the day itself is read, so a day above 1 is shown as it is.
			BindingUtils.Bind(udMonthly, "Maximum", month, "DayMaxValue");
			BindingUtils.Bind(udMonthly, "Value", month, "Day");
			// The two monthly modes are switched by separate properties: IsOfDay enables the
			// day-number controls, and TheDay enables the relative-interval group bound further
			// down.
			BindingUtils.Bind(new [] { udMonhtlyEvery, udMonthly}, "Enabled", month, "IsOfDay");

			BindingUtils.BindCombo(freqIntervalsList, month, "FreqRelativeIntervals", FrequencyOccursMonthly.FreqIntervalsList);
			BindingUtils.BindCombo(daysOfWeekList, month, "DaysOfMonth", FrequencyOccursMonthly.DaysOfMonthList);

			BindRecurs(udTheMonhtlyEvery, month, "TheRecursEvery");

			BindingUtils.Bind(new System.Windows.Forms.IBindableComponent[] { udTheMonhtlyEvery, daysOfWeekList, freqIntervalsList, lbMontlyOfDay, lbMontlyMonths }, "Enabled", month, TheDay);

			var freq = self.DailyFrequency;
			BindingUtils.Bind(FreqOccursOnceAtList, "EditValue", freq, OnceAt);
			FreqOccursOnceAtList.Items = DailyFrequency.FreqOccursOnceAtList;
			// Unlike Bind, BindEditValue takes a second property name (IsAt here, IsEvery below)
			// before the property that holds the edited value.
			BindingUtils.BindEditValue(ActiveStartTimeOnceAt, freq, "IsAt", "ActiveStartTimeOnceAt");


			BindRecurs(udDailyRecurs, freq, RecursEvery);
			BindingUtils.BindCombo(freqSubDayTypesList, freq, "FreqSubDayTypes", DailyFrequency.FreqSubDayTypesList);
			BindingUtils.BindEditValue(ActiveStartTimeOfDay, freq, IsEvery, "ActiveStartTimeOfDay");
			BindingUtils.BindEditValue(ActiveEndTimeOfDay, freq, IsEvery, "ActiveEndTimeOfDay");

			BindingUtils.Bind(new System.Windows.Forms.IBindableComponent[] { udDailyRecurs, freqSubDayTypesList }, "Enabled", freq, IsEvery );

			var dur = self.Duration;
			BindingUtils.Bind(ActiveStartDate, "EditValue", dur, "ActiveStartDate");

			BindingUtils.Bind(DurationEndDateList, "EditValue", dur, "NoEndDate");
			DurationEndDateList.Items = Duration.DurationEndDateList;

			BindingUtils.BindEditValue(ActiveEndDate, dur, "IsEndDate", "ActiveEndDate");

			// This call comes after every binding exists, so the top tab page reflects the loaded
			// schedule type.
			BindingUtils.SafeReadValue(pages, "SelectedTabPageIndex");
		}


	    /// <summary>
	    /// The description, the recurring panel state and the sub type page go through
	    /// SafeReadValue on every change. The top page does so only when ScheduleTypeValue changes.
	    /// </summary>
	    protected override void OnPropertyChanged(string property)
	    {
            base.OnPropertyChanged(property);
	        BindingUtils.SafeReadValue(txtDesc, "Text");
	        if (property.Equals("ScheduleTypeValue"))
	        {
                BindingUtils.SafeReadValue(pages, "SelectedTabPageIndex");
	        }
	        BindingUtils.SafeReadValue(pnlRecurring, "Enabled");
	        BindingUtils.SafeReadValue(pgOccurs, "SelectedTabPageIndex");
	    }

		/// <summary>
		/// These are property names on the bound objects. Binding is by string, so renaming one of
		/// those properties needs the matching constant changed too.
		/// </summary>
		private const string RecursEvery = "RecursEvery";
		private const string RecursMaxValue = "RecursMaxValue";
		private const string OfDay = "OfDay";
		private const string TheDay = "TheDay";
		private const string IsEvery = "IsEvery";
		private const string IsEnabled = "IsEnabled";
		private const string OnceAt = "OnceAt";

		/// <summary>
		/// The value property is passed in, so one helper serves both RecursEvery and
		/// TheRecursEvery. The maximum is always the RecursMaxValue of the same object.
		/// </summary>
		private static void BindRecurs(System.Windows.Forms.IBindableComponent ctrl, object self, string recursEvery)
		{
			// The designer gives every up-down a maximum of 1, so the range comes only from
			// RecursMaxValue; without this binding the control accepts nothing above 1. It is bound
			// before the value, so a loaded interval above 1 is not cut to 1.
			BindingUtils.Bind(ctrl, "Maximum", self, RecursMaxValue);
			BindingUtils.Bind(ctrl, "Value", self, recursEvery);
		}

		#region INITIALIZE COMPONENT

		/// <summary>
		/// The DateEdit, LookComboBox and UpDown controls are created with this container, and
		/// Dispose releases it together with them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// Builds the layout, with sizes and texts taken from the resource file. Every up-down
        /// starts with a minimum and maximum of 1 until OnInitializeInstance binds its range. The
        /// fields bound in OnInitializeInstance stay null until this has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
	        var resources = new ComponentResourceManager(typeof (ScheduleCtrl));
	        this.pnlRecurring = new Panel();
	        this.pnlSummary = new Panel();
	        this.txtDesc = new DevExpress.XtraEditors.MemoEdit();
	        this.lbDesc = new Label();
	        this.labeledLine1 = new LabeledLine();
	        this.pages = new DevExpress.XtraTab.XtraTabControl();
	        this.tpRecursing = new TabPage();
	        this.pnlDuration = new Panel();
	        this.DurationEndDateList = new SelectItemControl();
	        this.ActiveEndDate = new DateEdit(this.components);
	        this.ActiveStartDate = new DateEdit(this.components);
	        this.label11 = new Label();
	        this.labeledLine5 = new LabeledLine();
	        this.pnlDailyFreq = new Panel();
	        this.FreqOccursOnceAtList = new SelectItemControl();
	        this.ActiveEndTimeOfDay = new TimeEdit();
	        this.label10 = new Label();
	        this.ActiveStartTimeOfDay = new TimeEdit();
	        this.label9 = new Label();
	        this.freqSubDayTypesList = new LookComboBox(this.components);
	        this.udDailyRecurs = new UpDown(this.components);
	        this.ActiveStartTimeOnceAt = new TimeEdit();
	        this.labeledLine4 = new LabeledLine();
	        this.pnlFreq = new Panel();
	        this.pgOccurs = new DevExpress.XtraTab.XtraTabControl();
	        this.tpWeekly = new TabPage();
	        this.selectDaysOfWeek = new SelectDaysOfWeek();
	        this.label8 = new Label();
	        this.udWeeklyEvery = new UpDown(this.components);
	        this.label2 = new Label();
	        this.tpDailly = new TabPage();
	        this.label3 = new Label();
	        this.udDaily = new UpDown(this.components);
	        this.label1 = new Label();
	        this.tpMonthly = new TabPage();
	        this.FreqOccursOfDayList = new SelectItemControl();
	        this.lbMontlyMonths = new Label();
	        this.udTheMonhtlyEvery = new UpDown(this.components);
	        this.lbMontlyOfDay = new Label();
	        this.daysOfWeekList = new LookComboBox(this.components);
	        this.freqIntervalsList = new LookComboBox(this.components);
	        this.label5 = new Label();
	        this.udMonhtlyEvery = new UpDown(this.components);
	        this.udMonthly = new UpDown(this.components);
	        this.label4 = new Label();
	        this.icOccurs = new SelectItemControl();
	        this.lbOccurs = new Label();
	        this.labeledLine3 = new LabeledLine();
	        this.tpAutoStart = new TabPage();
	        this.tpOnIdle = new TabPage();
	        this.tpOneTime = new TabPage();
	        this.ActiveStartTimeOfDayOneTime = new TimeEdit();
	        this.lbTimeAt = new Label();
	        this.ActiveStartDateOneTime = new DateEdit(this.components);
	        this.lbDateAt = new Label();
	        this.labeledLine2 = new LabeledLine();
	        this.pnlTop = new Panel();
	        this.isEnabled = new CheckBox();
	        this.cbSchedType = new LookComboBox(this.components);
	        this.lbType = new Label();
	        this.txtName = new TextBox();
	        this.lbName = new Label();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlRecurring)).BeginInit();
	        this.pnlRecurring.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlSummary)).BeginInit();
	        this.pnlSummary.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pages)).BeginInit();
	        this.pages.SuspendLayout();
	        this.tpRecursing.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlDuration)).BeginInit();
	        this.pnlDuration.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.DurationEndDateList.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveEndDate.Properties.VistaTimeProperties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveEndDate.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDate.Properties.VistaTimeProperties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDate.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlDailyFreq)).BeginInit();
	        this.pnlDailyFreq.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.FreqOccursOnceAtList.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveEndTimeOfDay.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartTimeOfDay.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.freqSubDayTypesList.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udDailyRecurs)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udDailyRecurs.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartTimeOnceAt.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlFreq)).BeginInit();
	        this.pnlFreq.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.pgOccurs)).BeginInit();
	        this.pgOccurs.SuspendLayout();
	        this.tpWeekly.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.udWeeklyEvery)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udWeeklyEvery.Properties)).BeginInit();
	        this.tpDailly.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.udDaily)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udDaily.Properties)).BeginInit();
	        this.tpMonthly.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.FreqOccursOfDayList.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udTheMonhtlyEvery)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udTheMonhtlyEvery.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.daysOfWeekList.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.freqIntervalsList.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonhtlyEvery)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonhtlyEvery.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonthly)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonthly.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.icOccurs.Properties)).BeginInit();
	        this.tpOneTime.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartTimeOfDayOneTime.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDateOneTime.Properties.VistaTimeProperties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDateOneTime.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
	        this.pnlTop.SuspendLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.isEnabled.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.cbSchedType.Properties)).BeginInit();
	        ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // pnlRecurring
	        // 
	        this.pnlRecurring.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.pnlRecurring.Appearance.Options.UseBackColor = true;
	        this.pnlRecurring.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        this.pnlRecurring.Controls.Add(this.pnlSummary);
	        this.pnlRecurring.Controls.Add(this.pages);
	        resources.ApplyResources(this.pnlRecurring, "pnlRecurring");
	        this.pnlRecurring.Name = "pnlRecurring";
	        // 
	        // pnlSummary
	        // 
	        this.pnlSummary.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.pnlSummary.Appearance.Options.UseBackColor = true;
	        this.pnlSummary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        this.pnlSummary.Controls.Add(this.txtDesc);
	        this.pnlSummary.Controls.Add(this.lbDesc);
	        this.pnlSummary.Controls.Add(this.labeledLine1);
	        resources.ApplyResources(this.pnlSummary, "pnlSummary");
	        this.pnlSummary.Name = "pnlSummary";
	        // 
	        // txtDesc
	        // 
	        resources.ApplyResources(this.txtDesc, "txtDesc");
	        this.txtDesc.Name = "txtDesc";
	        this.txtDesc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.txtDesc.Properties.Appearance.Options.UseFont = true;
	        this.txtDesc.Properties.ReadOnly = true;
	        // 
	        // lbDesc
	        // 
	        this.lbDesc.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbDesc.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbDesc, "lbDesc");
	        this.lbDesc.Name = "lbDesc";
	        // 
	        // labeledLine1
	        // 
	        resources.ApplyResources(this.labeledLine1, "labeledLine1");
	        this.labeledLine1.Name = "labeledLine1";
	        // 
	        // pages
	        // 
	        resources.ApplyResources(this.pages, "pages");
	        this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
	        this.pages.Name = "pages";
	        this.pages.SelectedTabPage = this.tpRecursing;
	        this.pages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpAutoStart,
            this.tpOnIdle,
            this.tpRecursing,
            this.tpOneTime});
	        // 
	        // tpRecursing
	        // 
	        this.tpRecursing.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
	        this.tpRecursing.Appearance.PageClient.Options.UseBackColor = true;
	        this.tpRecursing.Controls.Add(this.pnlDuration);
	        this.tpRecursing.Controls.Add(this.pnlDailyFreq);
	        this.tpRecursing.Controls.Add(this.pnlFreq);
	        resources.ApplyResources(this.tpRecursing, "tpRecursing");
	        this.tpRecursing.Name = "tpRecursing";
	        // 
	        // pnlDuration
	        // 
	        this.pnlDuration.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.pnlDuration.Appearance.Options.UseBackColor = true;
	        this.pnlDuration.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        this.pnlDuration.Controls.Add(this.DurationEndDateList);
	        this.pnlDuration.Controls.Add(this.ActiveEndDate);
	        this.pnlDuration.Controls.Add(this.ActiveStartDate);
	        this.pnlDuration.Controls.Add(this.label11);
	        this.pnlDuration.Controls.Add(this.labeledLine5);
	        resources.ApplyResources(this.pnlDuration, "pnlDuration");
	        this.pnlDuration.Name = "pnlDuration";
	        // 
	        // DurationEndDateList
	        // 
	        this.DurationEndDateList.Items = this.DurationEndDateList.Properties.Items;
	        resources.ApplyResources(this.DurationEndDateList, "DurationEndDateList");
	        this.DurationEndDateList.Name = "DurationEndDateList";
	        this.DurationEndDateList.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.DurationEndDateList.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.DurationEndDateList.Properties.Appearance.Options.UseBackColor = true;
	        this.DurationEndDateList.Properties.Appearance.Options.UseFont = true;
	        this.DurationEndDateList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        // 
	        // ActiveEndDate
	        // 
	        resources.ApplyResources(this.ActiveEndDate, "ActiveEndDate");
	        this.ActiveEndDate.Name = "ActiveEndDate";
	        this.ActiveEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
	        this.ActiveEndDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveEndDate.Properties.Appearance.Options.UseFont = true;
	        this.ActiveEndDate.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.ActiveEndDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
	        this.ActiveEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // ActiveStartDate
	        // 
	        resources.ApplyResources(this.ActiveStartDate, "ActiveStartDate");
	        this.ActiveStartDate.Name = "ActiveStartDate";
	        this.ActiveStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
	        this.ActiveStartDate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveStartDate.Properties.Appearance.Options.UseFont = true;
	        this.ActiveStartDate.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.ActiveStartDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
	        this.ActiveStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // label11
	        // 
	        this.label11.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label11.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label11, "label11");
	        this.label11.Name = "label11";
	        // 
	        // labeledLine5
	        // 
	        resources.ApplyResources(this.labeledLine5, "labeledLine5");
	        this.labeledLine5.Name = "labeledLine5";
	        // 
	        // pnlDailyFreq
	        // 
	        this.pnlDailyFreq.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.pnlDailyFreq.Appearance.Options.UseBackColor = true;
	        this.pnlDailyFreq.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        this.pnlDailyFreq.Controls.Add(this.FreqOccursOnceAtList);
	        this.pnlDailyFreq.Controls.Add(this.ActiveEndTimeOfDay);
	        this.pnlDailyFreq.Controls.Add(this.label10);
	        this.pnlDailyFreq.Controls.Add(this.ActiveStartTimeOfDay);
	        this.pnlDailyFreq.Controls.Add(this.label9);
	        this.pnlDailyFreq.Controls.Add(this.freqSubDayTypesList);
	        this.pnlDailyFreq.Controls.Add(this.udDailyRecurs);
	        this.pnlDailyFreq.Controls.Add(this.ActiveStartTimeOnceAt);
	        this.pnlDailyFreq.Controls.Add(this.labeledLine4);
	        resources.ApplyResources(this.pnlDailyFreq, "pnlDailyFreq");
	        this.pnlDailyFreq.Name = "pnlDailyFreq";
	        // 
	        // FreqOccursOnceAtList
	        // 
	        this.FreqOccursOnceAtList.Items = this.FreqOccursOnceAtList.Properties.Items;
	        resources.ApplyResources(this.FreqOccursOnceAtList, "FreqOccursOnceAtList");
	        this.FreqOccursOnceAtList.Name = "FreqOccursOnceAtList";
	        this.FreqOccursOnceAtList.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.FreqOccursOnceAtList.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.FreqOccursOnceAtList.Properties.Appearance.Options.UseBackColor = true;
	        this.FreqOccursOnceAtList.Properties.Appearance.Options.UseFont = true;
	        this.FreqOccursOnceAtList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        // 
	        // ActiveEndTimeOfDay
	        // 
	        resources.ApplyResources(this.ActiveEndTimeOfDay, "ActiveEndTimeOfDay");
	        this.ActiveEndTimeOfDay.Name = "ActiveEndTimeOfDay";
	        this.ActiveEndTimeOfDay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveEndTimeOfDay.Properties.Appearance.Options.UseFont = true;
	        this.ActiveEndTimeOfDay.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // label10
	        // 
	        this.label10.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label10.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label10, "label10");
	        this.label10.Name = "label10";
	        // 
	        // ActiveStartTimeOfDay
	        // 
	        resources.ApplyResources(this.ActiveStartTimeOfDay, "ActiveStartTimeOfDay");
	        this.ActiveStartTimeOfDay.Name = "ActiveStartTimeOfDay";
	        this.ActiveStartTimeOfDay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveStartTimeOfDay.Properties.Appearance.Options.UseFont = true;
	        this.ActiveStartTimeOfDay.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // label9
	        // 
	        this.label9.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label9.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label9, "label9");
	        this.label9.Name = "label9";
	        // 
	        // freqSubDayTypesList
	        // 
	        resources.ApplyResources(this.freqSubDayTypesList, "freqSubDayTypesList");
	        this.freqSubDayTypesList.Name = "freqSubDayTypesList";
	        this.freqSubDayTypesList.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.freqSubDayTypesList.Properties.Appearance.Options.UseFont = true;
	        this.freqSubDayTypesList.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("freqSubDayTypesList.Properties.Buttons"))))
            });
	        this.freqSubDayTypesList.Properties.NullText = resources.GetString("freqSubDayTypesList.Properties.NullText");
	        this.freqSubDayTypesList.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
	        this.freqSubDayTypesList.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
	        this.freqSubDayTypesList.Properties.ShowFooter = false;
	        this.freqSubDayTypesList.Properties.ShowHeader = false;
	        // 
	        // udDailyRecurs
	        // 
	        resources.ApplyResources(this.udDailyRecurs, "udDailyRecurs");
	        this.udDailyRecurs.Maximum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udDailyRecurs.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udDailyRecurs.Name = "udDailyRecurs";
	        this.udDailyRecurs.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.udDailyRecurs.Properties.Appearance.Options.UseFont = true;
	        this.udDailyRecurs.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.udDailyRecurs.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
	        this.udDailyRecurs.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.udDailyRecurs.Properties.IsFloatValue = false;
	        this.udDailyRecurs.Properties.Mask.EditMask = resources.GetString("udDailyRecurs.Properties.Mask.EditMask");
	        this.udDailyRecurs.Properties.MaxValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udDailyRecurs.Properties.MinValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        // 
	        // ActiveStartTimeOnceAt
	        // 
	        resources.ApplyResources(this.ActiveStartTimeOnceAt, "ActiveStartTimeOnceAt");
	        this.ActiveStartTimeOnceAt.Name = "ActiveStartTimeOnceAt";
	        this.ActiveStartTimeOnceAt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveStartTimeOnceAt.Properties.Appearance.Options.UseFont = true;
	        this.ActiveStartTimeOnceAt.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // labeledLine4
	        // 
	        resources.ApplyResources(this.labeledLine4, "labeledLine4");
	        this.labeledLine4.Name = "labeledLine4";
	        // 
	        // pnlFreq
	        // 
	        this.pnlFreq.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.pnlFreq.Appearance.Options.UseBackColor = true;
	        this.pnlFreq.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        this.pnlFreq.Controls.Add(this.pgOccurs);
	        this.pnlFreq.Controls.Add(this.icOccurs);
	        this.pnlFreq.Controls.Add(this.lbOccurs);
	        this.pnlFreq.Controls.Add(this.labeledLine3);
	        resources.ApplyResources(this.pnlFreq, "pnlFreq");
	        this.pnlFreq.Name = "pnlFreq";
	        // 
	        // pgOccurs
	        // 
	        resources.ApplyResources(this.pgOccurs, "pgOccurs");
	        this.pgOccurs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.pgOccurs.LookAndFeel.UseDefaultLookAndFeel = false;
	        this.pgOccurs.Name = "pgOccurs";
	        this.pgOccurs.SelectedTabPage = this.tpWeekly;
	        this.pgOccurs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpDailly,
            this.tpWeekly,
            this.tpMonthly});
	        // 
	        // tpWeekly
	        // 
	        this.tpWeekly.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
	        this.tpWeekly.Appearance.PageClient.Options.UseBackColor = true;
	        this.tpWeekly.Controls.Add(this.selectDaysOfWeek);
	        this.tpWeekly.Controls.Add(this.label8);
	        this.tpWeekly.Controls.Add(this.udWeeklyEvery);
	        this.tpWeekly.Controls.Add(this.label2);
	        resources.ApplyResources(this.tpWeekly, "tpWeekly");
	        this.tpWeekly.Name = "tpWeekly";
	        // 
	        // selectDaysOfWeek
	        // 
	        resources.ApplyResources(this.selectDaysOfWeek, "selectDaysOfWeek");
	        this.selectDaysOfWeek.BackColor = System.Drawing.SystemColors.Control;
	        this.selectDaysOfWeek.Name = "selectDaysOfWeek";
	        this.selectDaysOfWeek.UseShortPanel = false;
	        // 
	        // label8
	        // 
	        this.label8.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label8.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label8, "label8");
	        this.label8.Name = "label8";
	        // 
	        // udWeeklyEvery
	        // 
	        resources.ApplyResources(this.udWeeklyEvery, "udWeeklyEvery");
	        this.udWeeklyEvery.Maximum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udWeeklyEvery.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udWeeklyEvery.Name = "udWeeklyEvery";
	        this.udWeeklyEvery.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.udWeeklyEvery.Properties.Appearance.Options.UseFont = true;
	        this.udWeeklyEvery.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.udWeeklyEvery.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
	        this.udWeeklyEvery.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.udWeeklyEvery.Properties.IsFloatValue = false;
	        this.udWeeklyEvery.Properties.Mask.EditMask = resources.GetString("udWeeklyEvery.Properties.Mask.EditMask");
	        this.udWeeklyEvery.Properties.MaxValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udWeeklyEvery.Properties.MinValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        // 
	        // label2
	        // 
	        this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label2.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label2, "label2");
	        this.label2.Name = "label2";
	        // 
	        // tpDailly
	        // 
	        this.tpDailly.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
	        this.tpDailly.Appearance.PageClient.Options.UseBackColor = true;
	        this.tpDailly.Controls.Add(this.label3);
	        this.tpDailly.Controls.Add(this.udDaily);
	        this.tpDailly.Controls.Add(this.label1);
	        resources.ApplyResources(this.tpDailly, "tpDailly");
	        this.tpDailly.Name = "tpDailly";
	        // 
	        // label3
	        // 
	        this.label3.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label3.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label3, "label3");
	        this.label3.Name = "label3";
	        // 
	        // udDaily
	        // 
	        resources.ApplyResources(this.udDaily, "udDaily");
	        this.udDaily.Maximum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udDaily.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udDaily.Name = "udDaily";
	        this.udDaily.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.udDaily.Properties.Appearance.Options.UseFont = true;
	        this.udDaily.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.udDaily.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
	        this.udDaily.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.udDaily.Properties.IsFloatValue = false;
	        this.udDaily.Properties.Mask.EditMask = resources.GetString("udDaily.Properties.Mask.EditMask");
	        this.udDaily.Properties.MaxValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udDaily.Properties.MinValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        // 
	        // label1
	        // 
	        this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label1.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label1, "label1");
	        this.label1.Name = "label1";
	        // 
	        // tpMonthly
	        // 
	        this.tpMonthly.Controls.Add(this.FreqOccursOfDayList);
	        this.tpMonthly.Controls.Add(this.lbMontlyMonths);
	        this.tpMonthly.Controls.Add(this.udTheMonhtlyEvery);
	        this.tpMonthly.Controls.Add(this.lbMontlyOfDay);
	        this.tpMonthly.Controls.Add(this.daysOfWeekList);
	        this.tpMonthly.Controls.Add(this.freqIntervalsList);
	        this.tpMonthly.Controls.Add(this.label5);
	        this.tpMonthly.Controls.Add(this.udMonhtlyEvery);
	        this.tpMonthly.Controls.Add(this.udMonthly);
	        this.tpMonthly.Controls.Add(this.label4);
	        resources.ApplyResources(this.tpMonthly, "tpMonthly");
	        this.tpMonthly.Name = "tpMonthly";
	        // 
	        // FreqOccursOfDayList
	        // 
	        this.FreqOccursOfDayList.Items = this.FreqOccursOfDayList.Properties.Items;
	        resources.ApplyResources(this.FreqOccursOfDayList, "FreqOccursOfDayList");
	        this.FreqOccursOfDayList.Name = "FreqOccursOfDayList";
	        this.FreqOccursOfDayList.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
	        this.FreqOccursOfDayList.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.FreqOccursOfDayList.Properties.Appearance.Options.UseBackColor = true;
	        this.FreqOccursOfDayList.Properties.Appearance.Options.UseFont = true;
	        this.FreqOccursOfDayList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        // 
	        // lbMontlyMonths
	        // 
	        this.lbMontlyMonths.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbMontlyMonths.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbMontlyMonths, "lbMontlyMonths");
	        this.lbMontlyMonths.Name = "lbMontlyMonths";
	        // 
	        // udTheMonhtlyEvery
	        // 
			resources.ApplyResources(this.udTheMonhtlyEvery, "udTheMonhtlyEvery");
	        this.udTheMonhtlyEvery.Maximum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udTheMonhtlyEvery.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udTheMonhtlyEvery.Name = "udTheMonhtlyEvery";
	        this.udTheMonhtlyEvery.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.udTheMonhtlyEvery.Properties.Appearance.Options.UseFont = true;
	        this.udTheMonhtlyEvery.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.udTheMonhtlyEvery.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
	        this.udTheMonhtlyEvery.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.udTheMonhtlyEvery.Properties.IsFloatValue = false;
	        this.udTheMonhtlyEvery.Properties.Mask.EditMask = resources.GetString("udTheMonhtlyEvery.Properties.Mask.EditMask");
	        this.udTheMonhtlyEvery.Properties.MaxValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udTheMonhtlyEvery.Properties.MinValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        // 
	        // lbMontlyOfDay
	        // 
	        this.lbMontlyOfDay.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbMontlyOfDay.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbMontlyOfDay, "lbMontlyOfDay");
	        this.lbMontlyOfDay.Name = "lbMontlyOfDay";
	        // 
	        // daysOfWeekList
	        // 
	        resources.ApplyResources(this.daysOfWeekList, "daysOfWeekList");
	        this.daysOfWeekList.Name = "daysOfWeekList";
	        this.daysOfWeekList.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.daysOfWeekList.Properties.Appearance.Options.UseFont = true;
	        this.daysOfWeekList.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("daysOfWeekList.Properties.Buttons"))))
            });
	        this.daysOfWeekList.Properties.NullText = resources.GetString("daysOfWeekList.Properties.NullText");
	        this.daysOfWeekList.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
	        this.daysOfWeekList.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
	        this.daysOfWeekList.Properties.ShowFooter = false;
	        this.daysOfWeekList.Properties.ShowHeader = false;
	        // 
	        // freqIntervalsList
	        // 
	        resources.ApplyResources(this.freqIntervalsList, "freqIntervalsList");
	        this.freqIntervalsList.Name = "freqIntervalsList";
	        this.freqIntervalsList.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.freqIntervalsList.Properties.Appearance.Options.UseFont = true;
	        this.freqIntervalsList.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("freqIntervalsList.Properties.Buttons"))))
            });
	        this.freqIntervalsList.Properties.NullText = resources.GetString("freqIntervalsList.Properties.NullText");
	        this.freqIntervalsList.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
	        this.freqIntervalsList.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
	        this.freqIntervalsList.Properties.ShowFooter = false;
	        this.freqIntervalsList.Properties.ShowHeader = false;
	        // 
	        // label5
	        // 
	        this.label5.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label5.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label5, "label5");
	        this.label5.Name = "label5";
	        // 
	        // udMonhtlyEvery
	        // 
            resources.ApplyResources(this.udMonhtlyEvery, "udMonhtlyEvery");
	        this.udMonhtlyEvery.Maximum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udMonhtlyEvery.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udMonhtlyEvery.Name = "udMonhtlyEvery";
	        this.udMonhtlyEvery.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.udMonhtlyEvery.Properties.Appearance.Options.UseFont = true;
	        this.udMonhtlyEvery.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.udMonhtlyEvery.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
	        this.udMonhtlyEvery.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.udMonhtlyEvery.Properties.IsFloatValue = false;
	        this.udMonhtlyEvery.Properties.Mask.EditMask = resources.GetString("udMonhtlyEvery.Properties.Mask.EditMask");
	        this.udMonhtlyEvery.Properties.MaxValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udMonhtlyEvery.Properties.MinValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        // 
	        // udMonthly
	        // 
            resources.ApplyResources(this.udMonthly, "udMonthly");
	        this.udMonthly.Maximum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udMonthly.Minimum = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udMonthly.Name = "udMonthly";
	        this.udMonthly.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.udMonthly.Properties.Appearance.Options.UseFont = true;
	        this.udMonthly.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.udMonthly.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
	        this.udMonthly.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.udMonthly.Properties.IsFloatValue = false;
	        this.udMonthly.Properties.Mask.EditMask = resources.GetString("udMonthly.Properties.Mask.EditMask");
	        this.udMonthly.Properties.MaxValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        this.udMonthly.Properties.MinValue = new decimal(new[] {
            1,
            0,
            0,
            0});
	        // 
	        // label4
	        // 
	        this.label4.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.label4.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.label4, "label4");
	        this.label4.Name = "label4";
	        // 
	        // icOccurs
	        // 
	        this.icOccurs.Items = this.icOccurs.Properties.Items;
	        resources.ApplyResources(this.icOccurs, "icOccurs");
	        this.icOccurs.Name = "icOccurs";
	        this.icOccurs.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.icOccurs.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.icOccurs.Properties.Appearance.Options.UseBackColor = true;
	        this.icOccurs.Properties.Appearance.Options.UseFont = true;
	        this.icOccurs.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        // 
	        // lbOccurs
	        // 
	        this.lbOccurs.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbOccurs.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbOccurs, "lbOccurs");
	        this.lbOccurs.Name = "lbOccurs";
	        // 
	        // labeledLine3
	        // 
	        resources.ApplyResources(this.labeledLine3, "labeledLine3");
	        this.labeledLine3.Name = "labeledLine3";
	        // 
	        // tpAutoStart
	        // 
	        this.tpAutoStart.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
	        this.tpAutoStart.Appearance.PageClient.Options.UseBackColor = true;
	        resources.ApplyResources(this.tpAutoStart, "tpAutoStart");
	        this.tpAutoStart.Name = "tpAutoStart";
	        // 
	        // tpOnIdle
	        // 
	        resources.ApplyResources(this.tpOnIdle, "tpOnIdle");
	        this.tpOnIdle.Name = "tpOnIdle";
	        // 
	        // tpOneTime
	        // 
	        this.tpOneTime.Controls.Add(this.ActiveStartTimeOfDayOneTime);
	        this.tpOneTime.Controls.Add(this.lbTimeAt);
	        this.tpOneTime.Controls.Add(this.ActiveStartDateOneTime);
	        this.tpOneTime.Controls.Add(this.lbDateAt);
	        this.tpOneTime.Controls.Add(this.labeledLine2);
	        resources.ApplyResources(this.tpOneTime, "tpOneTime");
	        this.tpOneTime.Name = "tpOneTime";
	        // 
	        // ActiveStartTimeOfDayOneTime
	        // 
	        resources.ApplyResources(this.ActiveStartTimeOfDayOneTime, "ActiveStartTimeOfDayOneTime");
	        this.ActiveStartTimeOfDayOneTime.Name = "ActiveStartTimeOfDayOneTime";
	        this.ActiveStartTimeOfDayOneTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveStartTimeOfDayOneTime.Properties.Appearance.Options.UseFont = true;
	        this.ActiveStartTimeOfDayOneTime.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // lbTimeAt
	        // 
	        this.lbTimeAt.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbTimeAt.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbTimeAt, "lbTimeAt");
	        this.lbTimeAt.Name = "lbTimeAt";
	        // 
	        // ActiveStartDateOneTime
	        // 
	        resources.ApplyResources(this.ActiveStartDateOneTime, "ActiveStartDateOneTime");
	        this.ActiveStartDateOneTime.Name = "ActiveStartDateOneTime";
	        this.ActiveStartDateOneTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
	        this.ActiveStartDateOneTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.ActiveStartDateOneTime.Properties.Appearance.Options.UseFont = true;
	        this.ActiveStartDateOneTime.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        this.ActiveStartDateOneTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
	        this.ActiveStartDateOneTime.Properties.VistaTimeProperties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton()
            });
	        // 
	        // lbDateAt
	        // 
	        this.lbDateAt.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbDateAt.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbDateAt, "lbDateAt");
	        this.lbDateAt.Name = "lbDateAt";
	        // 
	        // labeledLine2
	        // 
	        resources.ApplyResources(this.labeledLine2, "labeledLine2");
	        this.labeledLine2.Name = "labeledLine2";
	        // 
	        // pnlTop
	        // 
	        this.pnlTop.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.pnlTop.Appearance.Options.UseBackColor = true;
	        this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
	        this.pnlTop.Controls.Add(this.isEnabled);
	        this.pnlTop.Controls.Add(this.cbSchedType);
	        this.pnlTop.Controls.Add(this.lbType);
	        this.pnlTop.Controls.Add(this.txtName);
	        this.pnlTop.Controls.Add(this.lbName);
	        resources.ApplyResources(this.pnlTop, "pnlTop");
	        this.pnlTop.Name = "pnlTop";
	        // 
	        // isEnabled
	        // 
	        resources.ApplyResources(this.isEnabled, "isEnabled");
	        this.isEnabled.Name = "isEnabled";
	        this.isEnabled.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.isEnabled.Properties.Appearance.Options.UseFont = true;
	        this.isEnabled.Properties.Caption = resources.GetString("isEnabled.Properties.Caption");
	        // 
	        // cbSchedType
	        // 
	        resources.ApplyResources(this.cbSchedType, "cbSchedType");
	        this.cbSchedType.Name = "cbSchedType";
	        this.cbSchedType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.cbSchedType.Properties.Appearance.Options.UseFont = true;
	        this.cbSchedType.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSchedType.Properties.Buttons"))))
            });
	        this.cbSchedType.Properties.NullText = resources.GetString("cbSchedType.Properties.NullText");
	        this.cbSchedType.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
	        this.cbSchedType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
	        this.cbSchedType.Properties.ShowFooter = false;
	        this.cbSchedType.Properties.ShowHeader = false;
	        // 
	        // lbType
	        // 
	        this.lbType.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbType.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbType, "lbType");
	        this.lbType.Name = "lbType";
	        // 
	        // txtName
	        // 
	        resources.ApplyResources(this.txtName, "txtName");
	        this.txtName.MaxLength = 0;
	        this.txtName.Name = "txtName";
	        this.txtName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.txtName.Properties.Appearance.Options.UseFont = true;
	        this.txtName.ReadOnly = false;
	        // 
	        // lbName
	        // 
	        this.lbName.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
	        this.lbName.Appearance.Options.UseFont = true;
	        resources.ApplyResources(this.lbName, "lbName");
	        this.lbName.Name = "lbName";
	        // 
	        // $this
	        // 
	        resources.ApplyResources(this, "$this");
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.Controls.Add(this.pnlRecurring);
	        this.Controls.Add(this.pnlTop);
	        this.Name = "ScheduleCtrl";
	        ((System.ComponentModel.ISupportInitialize)(this.pnlRecurring)).EndInit();
	        this.pnlRecurring.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.pnlSummary)).EndInit();
	        this.pnlSummary.ResumeLayout(false);
	        this.pnlSummary.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pages)).EndInit();
	        this.pages.ResumeLayout(false);
	        this.tpRecursing.ResumeLayout(false);
	        ((System.ComponentModel.ISupportInitialize)(this.pnlDuration)).EndInit();
	        this.pnlDuration.ResumeLayout(false);
	        this.pnlDuration.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.DurationEndDateList.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveEndDate.Properties.VistaTimeProperties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveEndDate.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDate.Properties.VistaTimeProperties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDate.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlDailyFreq)).EndInit();
	        this.pnlDailyFreq.ResumeLayout(false);
	        this.pnlDailyFreq.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.FreqOccursOnceAtList.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveEndTimeOfDay.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartTimeOfDay.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.freqSubDayTypesList.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udDailyRecurs.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udDailyRecurs)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartTimeOnceAt.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlFreq)).EndInit();
	        this.pnlFreq.ResumeLayout(false);
	        this.pnlFreq.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.pgOccurs)).EndInit();
	        this.pgOccurs.ResumeLayout(false);
	        this.tpWeekly.ResumeLayout(false);
	        this.tpWeekly.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.udWeeklyEvery.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udWeeklyEvery)).EndInit();
	        this.tpDailly.ResumeLayout(false);
	        this.tpDailly.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.udDaily.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udDaily)).EndInit();
	        this.tpMonthly.ResumeLayout(false);
	        this.tpMonthly.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.FreqOccursOfDayList.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udTheMonhtlyEvery.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udTheMonhtlyEvery)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.daysOfWeekList.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.freqIntervalsList.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonhtlyEvery.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonhtlyEvery)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonthly.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.udMonthly)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.icOccurs.Properties)).EndInit();
	        this.tpOneTime.ResumeLayout(false);
	        this.tpOneTime.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartTimeOfDayOneTime.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDateOneTime.Properties.VistaTimeProperties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.ActiveStartDateOneTime.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
	        this.pnlTop.ResumeLayout(false);
	        this.pnlTop.PerformLayout();
	        ((System.ComponentModel.ISupportInitialize)(this.isEnabled.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.cbSchedType.Properties)).EndInit();
	        ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
	        this.ResumeLayout(false);

        }

	    #endregion

		#region REFERENCES
        /// <summary>
        /// Only the editors and the tab and panel controls are bound. The labels and labeled lines
        /// are layout only.
        /// </summary>
        private DateEdit ActiveStartDateOneTime;
        private Panel pnlRecurring;
		private Panel pnlSummary;
		private DevExpress.XtraEditors.MemoEdit txtDesc;
		private Label lbDesc;
		private LabeledLine labeledLine1;
		private DevExpress.XtraTab.XtraTabControl pages;
        private TabPage tpRecursing;
		private Panel pnlDuration;
		private SelectItemControl DurationEndDateList;
		private DateEdit ActiveEndDate;
		private DateEdit ActiveStartDate;
		private Label label11;
		private LabeledLine labeledLine5;
		private Panel pnlDailyFreq;
		private SelectItemControl FreqOccursOnceAtList;
		private TimeEdit ActiveEndTimeOfDay;
		private Label label10;
		private TimeEdit ActiveStartTimeOfDay;
		private Label label9;
		private LookComboBox freqSubDayTypesList;
		private UpDown udDailyRecurs;
		private TimeEdit ActiveStartTimeOnceAt;
		private LabeledLine labeledLine4;
		private Panel pnlFreq;
		private DevExpress.XtraTab.XtraTabControl pgOccurs;
        private TabPage tpWeekly;
		private SelectDaysOfWeek selectDaysOfWeek;
		private Label label8;
		private UpDown udWeeklyEvery;
		private Label label2;
        private TabPage tpDailly;
		private Label label3;
		private UpDown udDaily;
		private Label label1;
        private TabPage tpMonthly;
		private SelectItemControl FreqOccursOfDayList;
		private Label lbMontlyMonths;
		private UpDown udTheMonhtlyEvery;
		private Label lbMontlyOfDay;
		private LookComboBox daysOfWeekList;
		private LookComboBox freqIntervalsList;
		private Label label5;
		private UpDown udMonhtlyEvery;
		private UpDown udMonthly;
		private Label label4;
		private SelectItemControl icOccurs;
		private Label lbOccurs;
		private LabeledLine labeledLine3;
        private TabPage tpAutoStart;
        private TabPage tpOnIdle;
        private TabPage tpOneTime;
		private TimeEdit ActiveStartTimeOfDayOneTime;
		private Label lbTimeAt;
		private Label lbDateAt;
		private LabeledLine labeledLine2;
		private Panel pnlTop;
		private CheckBox isEnabled;
		private LookComboBox cbSchedType;
		private Label lbType;
		private TextBox txtName;
		private Label lbName;
		#endregion
    }
}
