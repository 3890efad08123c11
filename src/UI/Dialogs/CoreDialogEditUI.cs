using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Quest.MaintenancePlan.Interfaces.Edit;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;
using Panel = Quest.MaintenancePlan.UI.Components.Alias.Panel;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	/// <summary>
	/// Base of the dialogs that edit one model object above an OK/Cancel bottom panel. Edit sets
	/// Instance, lets the dialog bind it, shows it and returns true on OK; OK closes only when
	/// OnCloseQuery agrees.
	/// </summary>
	public class CoreDialogEditUI : CoreForm, IEditUI
	{
		#region Fields
		protected Panel panelBottom;
		protected LabeledLine dnLine;
		protected Button btnOK;
		protected Button btnCancel;
		private object instance;
		#endregion

		public CoreDialogEditUI()
		{
			InitializeComponent();
		}

		#region Properties
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Instance
		{
			get { return instance; }
		}

		protected Button OkButton
		{
			get { return btnOK; }
		}
		#endregion

		#region IEditUI
		public bool Edit(object instance, EditModeUI mode)
		{
			this.instance = instance;
			XmlElement saved = Snapshot(instance as Element);
			OnBeforeInitializeInstance();
			OnInitializeInstance();
			OnChangeEditMode(mode);
			INotifyPropertyChanged notify = instance as INotifyPropertyChanged;
			if (notify != null)
				notify.PropertyChanged += DoInstancePropertyChanged;
			try
			{
				if (ShowDialog() == DialogResult.OK)
					return true;
				if (saved != null)
					((Element)instance).RestoreFrom(saved);
				return false;
			}
			finally
			{
				if (notify != null)
					notify.PropertyChanged -= DoInstancePropertyChanged;
			}
		}

		/// <summary>
		/// The element as it was before the dialog, for Cancel to put back.
		/// </summary>
		private static XmlElement Snapshot(Element element)
		{
			if (element == null)
				return null;
			XmlElement node = XmlHelper.AppendElement(XmlHelper.CreateXmlDocument(), "Saved");
			element.SaveTo(node);
			return node;
		}
		#endregion

		#region Virtual methods
		protected virtual void OnBeforeInitializeInstance()
		{
		}

		/// <summary>
		/// Binds the dialog's controls to Instance.
		/// </summary>
		protected virtual void OnInitializeInstance()
		{
		}

		protected virtual void OnChangeEditMode(EditModeUI mode)
		{
		}

		/// <summary>
		/// Asked when OK is pressed; false keeps the dialog open.
		/// </summary>
		protected virtual bool OnCloseQuery()
		{
			return true;
		}

		/// <summary>
		/// The help file's topic for the dialog; null when it has none.
		/// </summary>
		protected virtual string GetHelpTopic()
		{
			return null;
		}

		/// <summary>
		/// Takes a change of Instance first; true when it was handled, so InstancePropertyChanged
		/// is not called for it.
		/// </summary>
		protected virtual bool PreProcessPropertyChanged(string name)
		{
			return false;
		}

		protected virtual void InstancePropertyChanged(string name)
		{
		}
		#endregion

		#region Event handlers
		private void DoInstancePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (!PreProcessPropertyChanged(e.PropertyName))
				InstancePropertyChanged(e.PropertyName);
		}

		/// <summary>
		/// An OK button that closes nothing (DialogResult None) asks OnCloseQuery on its click.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (btnOK.DialogResult == DialogResult.None)
				OnCloseQuery();
		}

		/// <summary>
		/// OK closes only when OnCloseQuery agrees. Asked here, as the dialog closes, because Mono
		/// closes a modal form as soon as the OK button sets its DialogResult, before Click is raised.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && !OnCloseQuery())
				e.Cancel = true;
			base.OnFormClosing(e);
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			string topic = GetHelpTopic();
			if (topic != null)
				hevent.Handled = HelpFileHelper.ShowHelp(topic);
			base.OnHelpRequested(hevent);
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.panelBottom = new Panel();
			this.dnLine = new LabeledLine();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.dnLine);
			this.panelBottom.Controls.Add(this.btnOK);
			this.panelBottom.Controls.Add(this.btnCancel);
			this.panelBottom.Dock = DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 226);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(400, 40);
			this.panelBottom.TabIndex = 100;
			// 
			// dnLine
			// 
			this.dnLine.Location = new System.Drawing.Point(8, 2);
			this.dnLine.Name = "dnLine";
			this.dnLine.Size = new System.Drawing.Size(384, 4);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(236, 10);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(317, 10);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// CoreDialogEditUI
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 266);
			this.Controls.Add(this.panelBottom);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CoreDialogEditUI";
			((ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
