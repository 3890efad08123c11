/*
 * Edits two whole-number retry settings with up-down editors capped at 9999. OnInitializeInstance
 * binds them to Instance before calling the base class, and Dispose frees the container the
 * editors were created in.
 */
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.EditControls
{
	/// <summary>
	/// The statement's advanced page in old-style plans: how often and after how long the agent
	/// retries a failed step.
	/// </summary>
	public class ExecuteStatmentAdvanced : ExecuteStatmentAdvancedAbstractCtrl
	{
		private System.ComponentModel.IContainer components;
		private Label lblRetryAttempts;
		private UpDown nmRetryAttempts;
		private Label lblRetryInterval;
		private UpDown nmRetryInterval;

		public ExecuteStatmentAdvanced()
		{
			InitializeComponent();
		}

		protected override void OnInitializeInstance()
		{
			// Each editor's Value is bound to the matching property on Instance before the base
			// initialization runs.
			BindingUtils.Bind(nmRetryAttempts, "Value", Instance, "RetryAttempts");
			BindingUtils.Bind(nmRetryInterval, "Value", Instance, "RetryInterval");
			base.OnInitializeInstance();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblRetryAttempts = new Label();
			this.nmRetryAttempts = new UpDown(this.components);
			this.lblRetryInterval = new Label();
			this.nmRetryInterval = new UpDown(this.components);
			((System.ComponentModel.ISupportInitialize)(this.nmRetryAttempts.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmRetryInterval.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRetryAttempts
			// 
			this.lblRetryAttempts.Location = new System.Drawing.Point(8, 12);
			this.lblRetryAttempts.Name = "lblRetryAttempts";
			this.lblRetryAttempts.Size = new System.Drawing.Size(160, 16);
			this.lblRetryAttempts.Text = "Retry attempts:";
			// 
			// nmRetryAttempts
			// 
			this.nmRetryAttempts.Location = new System.Drawing.Point(176, 9);
			this.nmRetryAttempts.Name = "nmRetryAttempts";
			this.nmRetryAttempts.Properties.IsFloatValue = false;
			this.nmRetryAttempts.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
			this.nmRetryAttempts.Size = new System.Drawing.Size(80, 20);
			this.nmRetryAttempts.TabIndex = 0;
			// 
			// lblRetryInterval
			// 
			this.lblRetryInterval.Location = new System.Drawing.Point(8, 40);
			this.lblRetryInterval.Name = "lblRetryInterval";
			this.lblRetryInterval.Size = new System.Drawing.Size(160, 16);
			this.lblRetryInterval.Text = "Retry interval (minutes):";
			// 
			// nmRetryInterval
			// 
			this.nmRetryInterval.Location = new System.Drawing.Point(176, 37);
			this.nmRetryInterval.Name = "nmRetryInterval";
			this.nmRetryInterval.Properties.IsFloatValue = false;
			this.nmRetryInterval.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
			this.nmRetryInterval.Size = new System.Drawing.Size(80, 20);
			this.nmRetryInterval.TabIndex = 1;
			// 
			// ExecuteStatmentAdvanced
			// 
			this.Controls.Add(this.nmRetryInterval);
			this.Controls.Add(this.lblRetryInterval);
			this.Controls.Add(this.nmRetryAttempts);
			this.Controls.Add(this.lblRetryAttempts);
			this.Name = "ExecuteStatmentAdvanced";
			((System.ComponentModel.ISupportInitialize)(this.nmRetryAttempts.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmRetryInterval.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
