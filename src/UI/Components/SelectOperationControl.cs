/*
 * Shows operator names in a checked list and keeps SelectedOperators equal to the names checked.
 * DataSource refills the list and checks the names already selected, and setting SelectedOperators
 * rechecks the existing items. Both raise the filling flag, so their own check changes are not
 * taken as user edits. A user's click rebuilds the selection and reports the property change.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.UI.Components
{
	/// <summary>
	/// A checked list of the server's operators; SelectedOperators holds the names checked.
	/// </summary>
	public class SelectOperationControl : Alias.CoreControl
	{
		private CheckedListBox lbOperators;
		private ArrayList selectedOperators = new ArrayList();
		/// <summary>
		/// True while code fills or checks items, so lbOperators_ItemCheck ignores those changes.
		/// </summary>
		private bool filling;

		public SelectOperationControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The operators offered (OperatorDescription); the names in SelectedOperators come checked.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public IList DataSource
		{
			set
			{
				filling = true;
				try
				{
					lbOperators.Items.Clear();
					foreach (OperatorDescription item in value ?? new OperatorDescription[0])
						lbOperators.Items.Add(item.Name, selectedOperators.Contains(item.Name));
				}
				finally
				{
					filling = false;
				}
			}
		}

		[Bindable(true), Browsable(false), DefaultValue(null)]
		public ArrayList SelectedOperators
		{
			get { return selectedOperators; }
			set
			{
				selectedOperators = value ?? new ArrayList();
				filling = true;
				try
				{
					for (int i = 0; i < lbOperators.Items.Count; i++)
						lbOperators.SetItemChecked(i, selectedOperators.Contains((string)lbOperators.Items[i]));
				}
				finally
				{
					filling = false;
				}
			}
		}

		private void lbOperators_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (filling)
				return;
			var names = new ArrayList();
			for (int i = 0; i < lbOperators.Items.Count; i++)
				if (i == e.Index ? e.NewValue == CheckState.Checked : lbOperators.GetItemChecked(i))
					names.Add((string)lbOperators.Items[i]);
			selectedOperators = names;
			BindingUtils.SafeWriteValueOnPropertyChanged(this, "SelectedOperators");
		}

		private void InitializeComponent()
		{
			this.lbOperators = new CheckedListBox();
			this.SuspendLayout();
			// 
			// lbOperators
			// 
			this.lbOperators.CheckOnClick = true;
			this.lbOperators.Dock = DockStyle.Fill;
			this.lbOperators.IntegralHeight = false;
			this.lbOperators.Name = "lbOperators";
			this.lbOperators.TabIndex = 0;
			this.lbOperators.ItemCheck += new ItemCheckEventHandler(this.lbOperators_ItemCheck);
			// 
			// SelectOperationControl
			// 
			this.Controls.Add(this.lbOperators);
			this.Name = "SelectOperationControl";
			this.ResumeLayout(false);
		}
	}
}
