/*
 * Shows a fixed-size modal dialog where the user picks or types a domain name, offering the
 * domains returned by ServerInfo.FindDomains. The list is cached in a static array shared by every
 * instance, so the lookup repeats only while it keeps returning null. OK and Cancel close the
 * dialog with their set DialogResult, and DomainName reads the choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.Components.Alias;
using Label = Quest.MaintenancePlan.UI.Components.Alias.Label;
using ComboBox = Quest.MaintenancePlan.UI.Components.Alias.ComboBox;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;


namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class DomainDialog : CoreForm
	{
		private IContainer components;
		private Label label1;
		private ComboBox m_boxDomainName;
		private Button m_btnCancel;
		private Button m_btnOk;

		/// <summary>
		/// Null until a lookup returns an array; an empty array stays cached.
		/// </summary>
		private static string[] m_domains;


		public DomainDialog()
		{
			this.InitializeComponent();

			if (m_domains == null)
			{
				m_domains = ServerInfo.FindDomains(ServerInfo.DomainType.All);
			}

			m_boxDomainName.Items.Clear();

			// With no domains the constructor throws, so the dialog is never shown.
			if (m_domains == null || m_domains.Length <= 0)
			{
				throw new Exception("Domains not found.");
			}
			else
			{
				m_boxDomainName.Items.AddRange(m_domains);
			}
		}

		protected override void Dispose(bool disposing)
		{
			#region Auto-generate method
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
			#endregion
		}

		#region Auto-generate method
		private void InitializeComponent()
		{
			this.label1 = new Label();
			m_btnOk = new Button();
			m_btnCancel = new Button();
			m_boxDomainName = new ComboBox();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(20, 0x10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x4b, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Domain name:";
			this.m_btnOk.DialogResult = DialogResult.OK;
			this.m_btnOk.Location = new Point(0x6c, 0x40);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new Size(0x4e, 0x16);
			this.m_btnOk.TabIndex = 2;
			this.m_btnOk.Text = "OK";
			this.m_btnOk.UseVisualStyleBackColor = true;
			this.m_btnCancel.DialogResult = DialogResult.Cancel;
			this.m_btnCancel.Location = new Point(0xc0, 0x40);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new Size(0x4e, 0x16);
			this.m_btnCancel.TabIndex = 3;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_boxDomainName.FormattingEnabled = true;
			this.m_boxDomainName.Location = new Point(20, 0x20);
			this.m_boxDomainName.Name = "m_boxDomainName";
			this.m_boxDomainName.Size = new Size(0xfc, 0x15);
			this.m_boxDomainName.TabIndex = 4;
			this.AcceptButton = this.m_btnOk;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = this.m_btnCancel;
			base.ClientSize = new Size(0x123, 0x63);
			base.Controls.Add(this.m_boxDomainName);
			base.Controls.Add(this.m_btnCancel);
			base.Controls.Add(this.m_btnOk);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DomainDialog";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Domain";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		#endregion

		public string DomainName
		{
			get
			{
				// Normalized on read: typing " corp " returns "CORP".
				return m_boxDomainName.Text.Trim().ToUpper();
			}
			set
			{
				// A null value throws, since Trim is called on it.
				m_boxDomainName.Text = value.Trim().ToUpper();
			}
		}

	}
}
