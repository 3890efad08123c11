/*
 * Edits one subplan: the name, description, schedule, enabled flag and date fields in panel1 are
 * bound by name to properties of Instance. The five notification controls in pnlAdv each receive a
 * sub-object of Instance and a caption taken from it. OnInitializeInstance does all this wiring
 * after the base class has run its own initialization. The schedule text box is read-only, so the
 * edit button opens the schedule's own editor and then rereads the text so the box shows the
 * change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Primitive;




namespace Quest.MaintenancePlan.UI.EditControls
{
	/// <summary>
	/// Summary description for SubplanCtrl.
	/// </summary>
	public class SubplanCtrl : Quest.MaintenancePlan.UI.Components.Alias.SubplanAbstractCtrl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the five notification controls and the labeledLine1 separator; panel1 holds the
		/// general fields.
		/// </summary>
		private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlAdv;
		private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine1;
		private Quest.MaintenancePlan.UI.Components.Alias.Panel panel1;
		/// <summary>
		/// The three date boxes are read-only and skipped by Tab; they only display DateLastRun,
		/// DateModified and DateCreated.
		/// </summary>
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtLastRun;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtModified;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtCreated;
		private Quest.MaintenancePlan.UI.Components.Alias.Label label3;
		private Quest.MaintenancePlan.UI.Components.Alias.Label label2;
		private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
		private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chEnabled;
		private Quest.MaintenancePlan.UI.Components.Alias.Button btnEdit;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblSchedule;
		/// <summary>
		/// Read-only, so the schedule can be changed only through btnEdit.
		/// </summary>
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtSchedule;
		private System.Windows.Forms.RichTextBox textDescription;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblName;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox textName;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblDescription;
		/// <summary>
		/// These two controls get no operator list; only the three send controls below share
		/// Instance.OperatorList.
		/// </summary>
		private Quest.MaintenancePlan.UI.Components.NotifyOperationCtrl AutomaticalyDelete;
		private Quest.MaintenancePlan.UI.Components.NotifyOperationCtrl WriteWindowsLog;
		private Quest.MaintenancePlan.UI.Components.SendNotifyOperationCtrl NetSendOperator;
		private Quest.MaintenancePlan.UI.Components.SendNotifyOperationCtrl PageOperator;
		private Quest.MaintenancePlan.UI.Components.SendNotifyOperationCtrl EmailOperator;
		public SubplanCtrl()
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance (); 
			// MaxLength is bound as well as Text, so the designer's MaxLength of 0 is replaced by
			// the limits that Instance reports for name and description.
			BindingUtils.Bind(this.textName,"Text",Instance,"Name");
			BindingUtils.Bind(this.textName,"MaxLength",Instance,"MaxNameLength");
			BindingUtils.Bind(this.textDescription,"Text",Instance,"Description");
			BindingUtils.Bind(this.textDescription,"MaxLength",Instance,"MaxDescriptionLength");
			BindingUtils.Bind(this.txtSchedule,"Text",Instance,"Schedule");
			BindingUtils.Bind(this.chEnabled,"Checked",Instance,"Enabled");
			BindingUtils.Bind(this.txtCreated,"Text",Instance,"DateCreated");
			BindingUtils.Bind(this.txtModified,"Text",Instance,"DateModified");
			BindingUtils.Bind(this.txtLastRun,"Text",Instance,"DateLastRun");

			// Each send control gets its notify sub-object from Instance, the same operator list
			// to choose from, and a caption from Instance.PropertyDescription keyed by the
			// property name.
			EmailOperator.Instance = Instance.NotifyEmail;
			EmailOperator.DataSource = Instance.OperatorList;
			EmailOperator.Caption = Instance.PropertyDescription("NotifyEmail");
			PageOperator.Instance = Instance.NotifyPage;
			PageOperator.DataSource = Instance.OperatorList;
			PageOperator.Caption = Instance.PropertyDescription("NotifyPage");
			NetSendOperator.Instance = Instance.NotifyNetsend;
			NetSendOperator.DataSource = Instance.OperatorList;
			NetSendOperator.Caption = Instance.PropertyDescription("NotifyNetsend");
			WriteWindowsLog.Instance = Instance.WriteWindowsLog;
			WriteWindowsLog.Caption = Instance.PropertyDescription("WriteWindowsLog");
			AutomaticalyDelete.Instance = Instance.AutomaticalyDelete;
			AutomaticalyDelete.Caption = Instance.PropertyDescription("AutomaticalyDelete");
				
			
		}
	
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Edits go through the Schedule object itself, not through txtSchedule.
			Instance.Schedule.EditGUI();
			// Rereads txtSchedule's Text through its binding, so the box shows the schedule as it
			// stands after the editor closes.
			BindingUtils.SafeReadValue(txtSchedule,"Text");
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is created in InitializeComponent; the null check covers a Dispose
				// that happens before it has run.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubplanCtrl));
            this.pnlAdv = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.AutomaticalyDelete = new Quest.MaintenancePlan.UI.Components.NotifyOperationCtrl();
            this.WriteWindowsLog = new Quest.MaintenancePlan.UI.Components.NotifyOperationCtrl();
            this.NetSendOperator = new Quest.MaintenancePlan.UI.Components.SendNotifyOperationCtrl();
            this.PageOperator = new Quest.MaintenancePlan.UI.Components.SendNotifyOperationCtrl();
            this.EmailOperator = new Quest.MaintenancePlan.UI.Components.SendNotifyOperationCtrl();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.panel1 = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.txtLastRun = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.txtModified = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.txtCreated = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.label3 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label2 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.chEnabled = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.btnEdit = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.lblSchedule = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtSchedule = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.textDescription = new System.Windows.Forms.RichTextBox();
            this.lblName = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.textName = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.lblDescription = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdv)).BeginInit();
            this.pnlAdv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModified.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAdv
            // 
            this.pnlAdv.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlAdv.Appearance.Options.UseBackColor = true;
            this.pnlAdv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAdv.Controls.Add(this.AutomaticalyDelete);
            this.pnlAdv.Controls.Add(this.WriteWindowsLog);
            this.pnlAdv.Controls.Add(this.NetSendOperator);
            this.pnlAdv.Controls.Add(this.PageOperator);
            this.pnlAdv.Controls.Add(this.EmailOperator);
            this.pnlAdv.Controls.Add(this.labeledLine1);
            resources.ApplyResources(this.pnlAdv, "pnlAdv");
            this.pnlAdv.Name = "pnlAdv";
            // 
            // AutomaticalyDelete
            // 
            resources.ApplyResources(this.AutomaticalyDelete, "AutomaticalyDelete");
            this.AutomaticalyDelete.Name = "AutomaticalyDelete";
            // 
            // WriteWindowsLog
            // 
            resources.ApplyResources(this.WriteWindowsLog, "WriteWindowsLog");
            this.WriteWindowsLog.Name = "WriteWindowsLog";
            // 
            // NetSendOperator
            // 
            resources.ApplyResources(this.NetSendOperator, "NetSendOperator");
            this.NetSendOperator.Name = "NetSendOperator";
            // 
            // PageOperator
            // 
            resources.ApplyResources(this.PageOperator, "PageOperator");
            this.PageOperator.Name = "PageOperator";
            // 
            // EmailOperator
            // 
            resources.ApplyResources(this.EmailOperator, "EmailOperator");
            this.EmailOperator.Name = "EmailOperator";
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.txtLastRun);
            this.panel1.Controls.Add(this.txtModified);
            this.panel1.Controls.Add(this.txtCreated);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chEnabled);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.lblSchedule);
            this.panel1.Controls.Add(this.txtSchedule);
            this.panel1.Controls.Add(this.textDescription);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.textName);
            this.panel1.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtLastRun
            // 
            resources.ApplyResources(this.txtLastRun, "txtLastRun");
            this.txtLastRun.MaxLength = 0;
            this.txtLastRun.Name = "txtLastRun";
            this.txtLastRun.Properties.ReadOnly = true;
            this.txtLastRun.ReadOnly = true;
            this.txtLastRun.TabStop = false;
            // 
            // txtModified
            // 
            resources.ApplyResources(this.txtModified, "txtModified");
            this.txtModified.MaxLength = 0;
            this.txtModified.Name = "txtModified";
            this.txtModified.Properties.ReadOnly = true;
            this.txtModified.ReadOnly = true;
            this.txtModified.TabStop = false;
            // 
            // txtCreated
            // 
            resources.ApplyResources(this.txtCreated, "txtCreated");
            this.txtCreated.MaxLength = 0;
            this.txtCreated.Name = "txtCreated";
            this.txtCreated.Properties.ReadOnly = true;
            this.txtCreated.ReadOnly = true;
            this.txtCreated.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chEnabled
            // 
            resources.ApplyResources(this.chEnabled, "chEnabled");
            this.chEnabled.Name = "chEnabled";
            this.chEnabled.Properties.Caption = resources.GetString("chEnabled.Properties.Caption");
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Image = global::Quest.MaintenancePlan.Properties.Resources.sched_sched;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblSchedule
            // 
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            this.lblSchedule.Name = "lblSchedule";
            // 
            // txtSchedule
            // 
            resources.ApplyResources(this.txtSchedule, "txtSchedule");
            this.txtSchedule.MaxLength = 0;
            this.txtSchedule.Name = "txtSchedule";
            this.txtSchedule.Properties.ReadOnly = true;
            this.txtSchedule.ReadOnly = true;
            // 
            // textDescription
            // 
            resources.ApplyResources(this.textDescription, "textDescription");
            this.textDescription.Name = "textDescription";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // textName
            // 
            resources.ApplyResources(this.textName, "textName");
            this.textName.MaxLength = 0;
            this.textName.Name = "textName";
            this.textName.ReadOnly = false;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // SubplanCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAdv);
            this.Controls.Add(this.panel1);
            this.Name = "SubplanCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdv)).EndInit();
            this.pnlAdv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModified.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
