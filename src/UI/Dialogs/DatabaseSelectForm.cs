/*
 * Lets the user pick databases for a DatabasesSelectedList held as Instance. OnInitializeInstance
 * connects three child controls to that list: the selection-type control, the database list fed
 * from PermissibleDatabases, and the advanced options. The database list's ReadOnly and AllowOrder
 * follow the instance's IsListReadOnly and Ordered properties. A DatabaseSelectionType change
 * reloads the database list, and list events supply per-item hints and colours. On close, the
 * instance's CheckOptions may run, depending on its settings and a confirmation prompt.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class DatabaseSelectForm : CoreDialogEditUI
    {
        /// <summary>
        /// Typed copy of Instance, set in OnInitializeInstance; the event handlers and OnCloseQuery
        /// read it, so they depend on initialization having run first.
        /// </summary>
        private DatabasesSelectedList databasesList=null;
        private System.ComponentModel.IContainer components;
        private Components.Alias.Panel pnlDown;
        private Components.Alias.Panel pnlUp;
        private Components.Alias.Panel pnlCenter;
        private Components.SelectObjectListControl selectObjectListControl;
        private Components.SelectAdvancedPropertiesControl selectAdvancedOptions;
        private Components.SelectSelectedType selectSelectedType;

        public DatabaseSelectForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            databasesList=(DatabasesSelectedList)Instance;
            this.selectSelectedType.DataSource=this.databasesList;
            this.selectObjectListControl.DataSource=databasesList.PermissibleDatabases;
            BindingUtils.Bind(this.selectObjectListControl,"ReadOnly",databasesList,"IsListReadOnly");
            this.selectAdvancedOptions.Instance=this.databasesList;
            BindingUtils.Bind(this.selectObjectListControl, "AllowOrder", databasesList, "Ordered");
        
        }

        protected override void InstancePropertyChanged(string name)
        {
            base.InstancePropertyChanged(name);
            // Only a selection-type change reassigns the list's DataSource from
            // PermissibleDatabases; other property changes leave the list as it is.
            if (name.Equals("DatabaseSelectionType"))
            {
                this.selectObjectListControl.DataSource=databasesList.PermissibleDatabases;    
            }
        }

        protected override bool OnCloseQuery()
        {
            bool retVal=base.OnCloseQuery ();
            if (retVal)
            {
                DatabasesSelectedList ds = this.databasesList;
                // CheckOptions runs when there is no list, when ApplyForAllPlan is false, or when
                // it is true and either IgnoreWarning is set or the user answers Yes; answering No
                // skips it.
                bool checkOptions = ds == null;
                if (!checkOptions)
                {
                    checkOptions = !ds.ApplyForAllPlan;
                    if (!checkOptions)
                    {
                        checkOptions = ds.IgnoreWarning ||
                            (MsgBox.ShowQuestionYesNo(ResourcesUI.SaveChanges, ResourcesUI.ConfirmationDesc) == DialogResult.Yes);
                    }
                }
                if (checkOptions)
                {
                    this.databasesList.CheckOptions();
                }
            }
            // The prompt's answer never decides whether the dialog closes; only the base result
            // does.
            return retVal;
        }

        private void selectObjectListControl_SelectedItemChanged(object sender, object item, ref string hint)
        {
            if (item is StateDescriptor)
            {
                // Deleted entries get the deleted hint and return before any database checks.
                StateDescriptor stateDesсriptor=item as StateDescriptor;
                //check if the database has been deleted
                if ((stateDesсriptor.State & StateDescriptor.States.Deleted) != 0)
                {
                    hint = ResourcesUI.csDeleted;
                    return;
                }

                DatabaseDescription database = stateDesсriptor.Descriptor as DatabaseDescription;
                if (database!=null)
                {
                    // The database's own state text is the default hint. The simple-recovery
                    // warning replaces it only when the database is not offline, warnings are on
                    // and the recovery model is SIMPLE.
                    hint=database.State;
                    if  (!database.IsStateOffLine && this.databasesList.WarnSimpleRecovery && database.RecoveryModel==Interfaces.Enumerations.RecoveryModel.SIMPLE)
                        hint=ResourcesUI.csDatabaseInSimpleMode;
                }
            }
            
        }

        private void selectObjectListControl_GetColor(object sender, object item, ref Color frgr, ref Color bkgr)
        {
            if  (item is StateDescriptor)
            {
                DatabaseDescription database=((StateDescriptor)item).Descriptor as DatabaseDescription;
                if (database!=null)
                {
                    // Unlike the hint, the colour skips the offline check, so an offline SIMPLE
                    // database is still drawn in MenuHighlight; the background colour is never
                    // changed.
                    if  (this.databasesList.WarnSimpleRecovery && database.RecoveryModel==Interfaces.Enumerations.RecoveryModel.SIMPLE)
                    {
                        frgr=SystemColors.MenuHighlight;
                        return;
                    }
                }
            }
        }

        private void selectObjectListControl_ChangeStateDescriptorItem(object sender, EventArgs e)
        {
            if (this.databasesList.DatabaseSelectionType != Interfaces.Enumerations.DatabaseSelectionType.AtLeastOne) return;

        }

        protected override string GetHelpTopic()
        {
            return "1028";
        }

        protected override void Dispose( bool disposing )
        {
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Docks the type selector at the top, the advanced options at the bottom and the database
		/// list in the space between, then wires the list's three events to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSelectForm));
            this.pnlDown = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.selectAdvancedOptions = new Quest.MaintenancePlan.UI.Components.SelectAdvancedPropertiesControl();
            this.pnlUp = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.selectSelectedType = new Quest.MaintenancePlan.UI.Components.SelectSelectedType();
            this.pnlCenter = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.selectObjectListControl = new Quest.MaintenancePlan.UI.Components.SelectObjectListControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUp)).BeginInit();
            this.pnlUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCenter)).BeginInit();
            this.pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            this.panelBottom.Location = new System.Drawing.Point(0, 592);
            this.panelBottom.Size = new System.Drawing.Size(426, 46);
            this.panelBottom.TabIndex = 1;
            // 
            // dnLine
            // 
            this.dnLine.Size = new System.Drawing.Size(415, 2);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(259, 14);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(341, 14);
            // 
            // pnlDown
            // 
            this.pnlDown.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDown.Appearance.Options.UseBackColor = true;
            this.pnlDown.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDown.Controls.Add(this.selectAdvancedOptions);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 427);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(426, 165);
            this.pnlDown.TabIndex = 1;
            // 
            // selectAdvancedOptions
            // 
            this.selectAdvancedOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectAdvancedOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.selectAdvancedOptions.Location = new System.Drawing.Point(0, 0);
            this.selectAdvancedOptions.Name = "selectAdvancedOptions";
            this.selectAdvancedOptions.Size = new System.Drawing.Size(426, 165);
            this.selectAdvancedOptions.TabIndex = 0;
            // 
            // pnlUp
            // 
            this.pnlUp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlUp.Appearance.Options.UseBackColor = true;
            this.pnlUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlUp.Controls.Add(this.selectSelectedType);
            this.pnlUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUp.Location = new System.Drawing.Point(0, 0);
            this.pnlUp.Name = "pnlUp";
            this.pnlUp.Size = new System.Drawing.Size(426, 203);
            this.pnlUp.TabIndex = 0;
            // 
            // selectSelectedType
            // 
            this.selectSelectedType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.selectSelectedType.Font = new System.Drawing.Font("Tahoma", 8F);
            this.selectSelectedType.Location = new System.Drawing.Point(3, 0);
            this.selectSelectedType.Name = "selectSelectedType";
            this.selectSelectedType.Size = new System.Drawing.Size(423, 211);
            this.selectSelectedType.TabIndex = 0;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.Appearance.Options.UseBackColor = true;
            this.pnlCenter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCenter.Controls.Add(this.selectObjectListControl);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 203);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(426, 224);
            this.pnlCenter.TabIndex = 3;
            // 
            // selectObjectListControl
            // 
            this.selectObjectListControl.AllowOrder = true;
            this.selectObjectListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectObjectListControl.Font = new System.Drawing.Font("Tahoma", 8F);
            this.selectObjectListControl.Location = new System.Drawing.Point(0, 0);
            this.selectObjectListControl.Name = "selectObjectListControl";
            this.selectObjectListControl.SelectedDatabases = ((System.Collections.ArrayList)(resources.GetObject("selectObjectListControl.SelectedDatabases")));
            this.selectObjectListControl.Size = new System.Drawing.Size(426, 224);
            this.selectObjectListControl.TabIndex = 0;
            this.selectObjectListControl.SelectedItemChanged += new Quest.MaintenancePlan.UI.Components.SelectObjectListControl.SelectedItemChangedEventHandler(this.selectObjectListControl_SelectedItemChanged);
            this.selectObjectListControl.ChangeStateDescriptorItem += new System.EventHandler(this.selectObjectListControl_ChangeStateDescriptorItem);
            this.selectObjectListControl.GetColor += new Quest.MaintenancePlan.UI.Components.Primitive.CheckedListBoxUpdate.GetItemColorEventHandler(this.selectObjectListControl_GetColor);
            // 
            // DatabaseSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(426, 638);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlUp);
            this.Controls.Add(this.pnlDown);
            this.Name = "DatabaseSelectForm";
            this.Text = "Select databases";
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.pnlDown, 0);
            this.Controls.SetChildIndex(this.pnlUp, 0);
            this.Controls.SetChildIndex(this.pnlCenter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlUp)).EndInit();
            this.pnlUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCenter)).EndInit();
            this.pnlCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
