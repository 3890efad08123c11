/*
 * A text box with a "..." button for entering a path on a server. The button is enabled only while
 * a Connection is assigned. Clicking it opens a folder browser over that connection, seeded with
 * the current text and Mode, and a confirmed choice replaces the text. Text changes, whether typed
 * or from the dialog, push Value to its bindings through BindingUtils.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Components.FolderBrowser;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils.Browser;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Components
{
	/// <summary>
	/// Displays a control to allow the user to select a path.
	/// </summary>
	/// <devdoc>
	/// <para>Displays a control to allow the user to select a path.</para>
	/// </devdoc>
	public class SelectFolderOrFile : CoreControl
	{
		#region variable

		private CoreConnection connection;

		/// <summary>
		/// Defaults to file browsing. It is read only when the button is clicked, so changing it
		/// affects the next dialog.
		/// </summary>
		private BrowserMode mode = BrowserMode.FileBrowser;

		#endregion variable

		#region [ public ] [ constructor ] [      ]
		/// <summary>
		/// Contruct a new instance of the C# folder or file text box control.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public SelectFolderOrFile()
		{
			InitializeComponent();
			btnOpen.Click += OnSelect;
			// Disabled until Connection is assigned, matching the null check in OnSelect.
			btnOpen.Enabled = false;
			// Each keystroke pushes Value to bindings, not just focus loss.
			txtValue.TextChanged += DoTextChanged;
		}

		#endregion [ public ] [ constructor ] [      ]

		#region [ public ] [ property ] [      ]
		#region ShowIntelliSense
		[DefaultValue(true), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public bool ShowIntelliSense
		{
			get { return txtValue.ShowIntelliSense; }

			set { txtValue.ShowIntelliSense = value; }
		}
		#endregion ShowIntelliSense

		#region Value
		[DefaultValue(""), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public string Value
		{
			get { return txtValue.Text; }
			set { txtValue.Text = value; }
		}
		#endregion Value
		#region Mode
		/// <summary>
		/// Gets/Sets whether folders, files or both are browsed.
		/// </summary>
		[DefaultValue(BrowserMode.FileBrowser), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public BrowserMode Mode
		{
			get { return mode; }

			set { mode = value; }
		}
		#endregion Mode

		#region Connection
		/// <summary>
		/// Gets/Sets the server connection used for browsing.
		/// </summary>
		[DefaultValue(null), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes") ]
		public CoreConnection Connection
		{
			get { return connection; }

			set
			{
				// No same-reference check, so every assignment updates the button state, and null
				// disables it.
				connection = value;
				btnOpen.Enabled = connection != null;
			}
		}
		#endregion Connection

		#endregion

		#region [ private ] [ function ] [      ]
		#region DoTextChanged

		/// <summary>
		/// PropertyChanged
		/// </summary>
		/// <devdoc>
		/// PropertyChanged
		/// </devdoc>
		private void PropertyChanged()
		{
			// Writes the "Value" property back through its data binding, shared by typing and the
			// browse dialog.
			BindingUtils.SafeWriteValueOnPropertyChanged(this, "Value");
		}

		/// <summary>
		/// Occurs when the text is changed.
		/// </summary>
		private void DoTextChanged(object sender, EventArgs Event)
		{
			PropertyChanged();
		}
		#endregion DoTextChanged

		#region OnSelect

		/// <summary>
		/// Occurs when the control is clicked.
		/// </summary>
		/// <devdoc>Occurs when the control is clicked.</devdoc>
		private void OnSelect(object sender, EventArgs Event)
		{

			if (connection != null)
			{
				try
				{
					var desc = ResourcesUI.SelectTheFolderOrFile;
					// Any mode other than FolderBrowser or FileBrowser keeps the combined
					// folder-or-file description.
					switch (mode)
					{
						case BrowserMode.FolderBrowser:
							desc = ResourcesUI.SelectTheFolder;
							break;
						case BrowserMode.FileBrowser:
							desc = ResourcesUI.SelectTheFile;
							break;
					}
					// A new browser helper is built from the current connection on each click, and
					// the dialog opens at the path already typed.
					var form = new FolderBrowserForm
					{
						SQLBrowserHelper = new SQLBrowserHelper(connection),
						SelectedPath = txtValue.Text,
						BrowserMode = mode,
						Caption = ResourcesUI.ServerDesc + " " + connection.ServerName,
						Description = desc
					};

					// Cancelling leaves the text unchanged.
					if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						txtValue.Text = form.SelectedPath;
						PropertyChanged();
					}
				}
				catch (Exception t)
				{
					// Errors from building the helper or showing the dialog are reported, and the
					// text keeps its old value.
					MsgBox.ShowError(this, t);
				}
			}
		}
		#endregion OnSelect
		#endregion [ private ] [ function ] [      ]

		#region designer

		private IContainer components;
		private IntelliSenseTextBox txtValue;
		private Button btnOpen;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The text box stretches with the control's width while the button stays
		/// anchored to the right edge.
		/// </summary>
		private void InitializeComponent()
		{
			txtValue = new IntelliSenseTextBox();
			btnOpen = new Button();
			SuspendLayout();
			// 
			// txtValue
			// 
			txtValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtValue.Location = new System.Drawing.Point(0, 2);
			txtValue.Name = "txtValue";
			txtValue.Size = new System.Drawing.Size(140, 20);
			txtValue.TabIndex = 0;
			// 
			// btnOpen
			// 
			btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btnOpen.Location = new System.Drawing.Point(146, 0);
			btnOpen.Name = "btnOpen";
			btnOpen.Size = new System.Drawing.Size(57, 23);
			btnOpen.TabIndex = 1;
			btnOpen.Text = "...";
			// 
			// SelectFolderOrFile
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(btnOpen);
			Controls.Add(txtValue);
			Name = "SelectFolderOrFile";
			Size = new System.Drawing.Size(203, 23);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion designer
	}
}
