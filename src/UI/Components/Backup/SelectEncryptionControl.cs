/*
 * Binds an encryption kind list and a password box to a backup task once Instance is set. The
 * password box and its label follow the task's CanModifyEncryptionPassword and are read again when
 * the engine switch changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.Backup
{
	/// <summary>
	/// The engine's encryption of a backup: its kind and the password.
	/// </summary>
	public class SelectEncryptionControl : CoreBinableControl<LiteSpeedBackupTask>
	{
		private IContainer components;
		private Alias.Label lblEncryption;
		private LookComboBox cmbEncryption;
		private Alias.Label lblPassword;
		private Alias.TextBox txtPassword;

		public SelectEncryptionControl()
		{
			InitializeComponent();
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
			// Binding happens here, not in the constructor, because Instance is null until
			// CoreBinableControl sets it and calls this method.
			BindingUtils.BindCombo(cmbEncryption, Instance, "EncryptionType", Instance.EncryptionTypeList);
			BindingUtils.BindTextBox(txtPassword, Instance, "CanModifyEncryptionPassword", "EncryptionPassword");
			BindingUtils.Bind(lblPassword, "Enabled", Instance, "CanModifyEncryptionPassword");
		}

		protected override void LiteSpeedEnabledChanged()
		{
			base.LiteSpeedEnabledChanged();
			// The base class sends a change of the engine switch here instead of to
			// OnPropertyChanged, and the Enabled bindings of the password box and its label are
			// then reread from the task.
			BindingUtils.SafeReadValue(new IBindableComponent[] { txtPassword, lblPassword }, "Enabled");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.components = new Container();
			this.lblEncryption = new Alias.Label();
			this.cmbEncryption = new LookComboBox(this.components);
			this.lblPassword = new Alias.Label();
			this.txtPassword = new Alias.TextBox();
			((ISupportInitialize)(this.cmbEncryption.Properties)).BeginInit();
			((ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblEncryption
			// 
			this.lblEncryption.Location = new Point(0, 4);
			this.lblEncryption.Name = "lblEncryption";
			this.lblEncryption.Size = new Size(110, 13);
			this.lblEncryption.Text = "Encryption:";
			// 
			// cmbEncryption
			// 
			this.cmbEncryption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmbEncryption.Location = new Point(115, 0);
			this.cmbEncryption.Name = "cmbEncryption";
			this.cmbEncryption.Size = new Size(185, 20);
			this.cmbEncryption.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new Point(0, 30);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new Size(110, 13);
			this.lblPassword.Text = "Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtPassword.Location = new Point(115, 26);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Properties.PasswordChar = '*';
			this.txtPassword.Size = new Size(185, 20);
			this.txtPassword.TabIndex = 1;
			// 
			// SelectEncryptionControl
			// 
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.cmbEncryption);
			this.Controls.Add(this.lblEncryption);
			this.Name = "SelectEncryptionControl";
			this.Size = new Size(300, 48);
			((ISupportInitialize)(this.cmbEncryption.Properties)).EndInit();
			((ISupportInitialize)(this.txtPassword.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
