/*
 * Dialog for choosing a processor affinity bit mask. The constructor fills a checked list with one
 * entry per processor and ticks each entry whose bit is set in the given mask. Affinity reads the
 * choice back: 0 for "all processors", otherwise the checked positions as bits. The
 * selected-processors radio button enables or disables the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    /// <summary>
    /// Диалоговое окно для выбора привязки к процессору. Есть возможность указать, что исполняться будет на всех или на конкретных ядрах
    /// </summary>
    public class SelectAffinityDialog : CoreForm
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private Quest.MaintenancePlan.UI.Components.Alias.Button btnCancel;
		private Quest.MaintenancePlan.UI.Components.Alias.Button btnOK;
		private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine bottomLine;
		private System.Windows.Forms.CheckedListBox chlstProcessors;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblBuildAffinity;
		private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbSelectedProcessors;
		private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbAllProcessors;

		/// <summary>
		/// Default caption for list entries; {0} receives the 1-based processor number.
		/// </summary>
		private readonly string m_template = "Processor {0}";
		#endregion

		#region Ctor

		public SelectAffinityDialog(uint processorsCount, uint affinity)
		{
			InitializeComponent();
			InitProcessors(processorsCount, m_template, affinity);
		}

		public SelectAffinityDialog(uint processorsCount, uint affinity, string template)
		{
			InitializeComponent();
			InitProcessors(processorsCount, template, affinity);
		}

		#endregion

		#region [Helper] InitProcessors(uint count, string template, uint affinity)

		/// <summary>
		/// Switches to "selected processors" only when some bit below 2^count is set. For count 4
		/// and affinity 5: 5 % 16 = 5, so entries 1 and 3 are ticked. Affinity 0 or 16 keeps "all".
		/// Setting Checked raises rbSelectedProcessors_CheckedChanged, which enables the list.
		/// </summary>
		private void InitProcessors(uint count, string template, uint affinity)
		{
			if (affinity % (int)Math.Pow(2, count) != 0)
			{
				rbSelectedProcessors.Checked = true;
			}

			chlstProcessors.Items.Clear();
			for (int i = 0; i < count; i++)
			{
				// Bit i maps to list entry i, while its caption shows i + 1.
				bool check = ((affinity & (uint)Math.Pow(2, i)) != 0);
				chlstProcessors.Items.Add(string.Format(template, i + 1), check);
			}
		}

		#endregion

		/// <summary>
		/// With entries 0 and 2 checked this returns 1 + 4 = 5. A return of 0 means all processors.
		/// </summary>
		public uint Affinity
		{
			get
			{
				if (rbAllProcessors.Checked)
				{
					return 0;
				}
				else
				{
					uint curAffinity = 0;
					foreach (var index in chlstProcessors.CheckedIndices)
					{
						curAffinity += (uint)Math.Pow(2, (int)index);
					}
					return curAffinity;
				}
			}
		}

		#region Control Handlers

		/// <summary>
		/// Wired in the designer code. The list stays editable only while the selected-processors
		/// option is checked.
		/// </summary>
		private void rbSelectedProcessors_CheckedChanged(object sender, EventArgs e)
		{
			chlstProcessors.Enabled = rbSelectedProcessors.Checked;
		}
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer

		/// <summary>
		/// AcceptButton and CancelButton let Enter and Escape close the dialog with OK or Cancel
		/// through the buttons' DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAffinityDialog));
			this.btnCancel = new Quest.MaintenancePlan.UI.Components.Alias.Button();
			this.btnOK = new Quest.MaintenancePlan.UI.Components.Alias.Button();
			this.bottomLine = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
			this.chlstProcessors = new System.Windows.Forms.CheckedListBox();
			this.lblBuildAffinity = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.rbSelectedProcessors = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
			this.rbAllProcessors = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
			this.SuspendLayout();

			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";

			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";

			resources.ApplyResources(this.bottomLine, "bottomLine");
			this.bottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.bottomLine.Name = "bottomLine";

			this.chlstProcessors.CheckOnClick = true;
			resources.ApplyResources(this.chlstProcessors, "chlstProcessors");
			this.chlstProcessors.FormattingEnabled = true;
			this.chlstProcessors.MultiColumn = true;
			this.chlstProcessors.Name = "chlstProcessors";

			resources.ApplyResources(this.lblBuildAffinity, "lblBuildAffinity");
			this.lblBuildAffinity.Name = "lblBuildAffinity";

			resources.ApplyResources(this.rbSelectedProcessors, "rbSelectedProcessors");
			this.rbSelectedProcessors.Name = "rbSelectedProcessors";
			this.rbSelectedProcessors.UseVisualStyleBackColor = true;
			this.rbSelectedProcessors.CheckedChanged += new System.EventHandler(this.rbSelectedProcessors_CheckedChanged);

			resources.ApplyResources(this.rbAllProcessors, "rbAllProcessors");
			this.rbAllProcessors.Checked = true;
			this.rbAllProcessors.Name = "rbAllProcessors";
			this.rbAllProcessors.TabStop = true;
			this.rbAllProcessors.UseVisualStyleBackColor = true;

			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.rbAllProcessors);
			this.Controls.Add(this.rbSelectedProcessors);
			this.Controls.Add(this.lblBuildAffinity);
			this.Controls.Add(this.chlstProcessors);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.bottomLine);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectAffinityDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
