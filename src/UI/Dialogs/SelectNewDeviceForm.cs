using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	/// <summary>
	/// Adds a backup device to the task's server: a logical name for a file, or for a tape drive
	/// when the task backs up to tape.
	/// </summary>
	public class SelectNewDeviceForm : CoreDialogEditUI
	{
		private Components.Alias.Label lblName;
		private Components.Alias.TextBox txtName;
		private Components.Alias.Label lblPath;
		private Components.Alias.TextBox txtPath;

		public SelectNewDeviceForm()
		{
			InitializeComponent();
		}

		public BackupTask Task { get; set; }

		private bool Tape
		{
			get { return Task != null && Task.BackupPhisycalDestinationType == EnumBackupDeviceType.Tape; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			lblPath.Text = Tape ? "Tape drive:" : "File name:";
		}

		/// <summary>
		/// The device is made on the server when OK is pressed; an error keeps the dialog open.
		/// </summary>
		protected override bool OnCloseQuery()
		{
			string name = txtName.Text.Trim(), path = txtPath.Text.Trim();
			if (name.Length == 0 || path.Length == 0)
				return false;
			try
			{
				Task.TaskConnection.QueryHelper.AddBackupDevice(Tape, name, path);
				return true;
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex.Message);
				return false;
			}
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new Components.Alias.Label();
			this.txtName = new Components.Alias.TextBox();
			this.lblPath = new Components.Alias.Label();
			this.txtPath = new Components.Alias.TextBox();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new Point(12, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(90, 13);
			this.lblName.Text = "Device name:";
			// 
			// txtName
			// 
			this.txtName.Location = new Point(108, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(280, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblPath
			// 
			this.lblPath.Location = new Point(12, 46);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new Size(90, 13);
			this.lblPath.Text = "File name:";
			// 
			// txtPath
			// 
			this.txtPath.Location = new Point(108, 42);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new Size(280, 20);
			this.txtPath.TabIndex = 1;
			// 
			// SelectNewDeviceForm
			// 
			this.ClientSize = new Size(400, 116);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Name = "SelectNewDeviceForm";
			this.Text = "New Backup Device";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
