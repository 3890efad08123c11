using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics.CodeAnalysis;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components
{
	/// <summary>
	/// Represents a radio buttons group that allows users to select one option from a predefined set.
	/// </summary>
	/// <devdoc>
	/// <para>Represents a radio buttons group that allows users to select one option from a predefined set.</para>
	/// </devdoc>
	public class SelectItemControl : RadioGroup
	{
		#region [ public ] [ constructor ] [      ]

		/// <summary>
		/// Contruct a new instance of the C# radio group control.
		/// </summary>
		/// <devdoc>
		/// Contruct a new instance of the C# radio group control.
		/// </devdoc>
		public SelectItemControl()
		{
			Font = CacheFont.Font;
			Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			Properties.Appearance.Options.UseBackColor = true;
			Properties.BorderStyle = BorderStyles.NoBorder;
		}
		#endregion

		#region [ public ] [ property ] [      ]

		#region Items
		/// <summary>
		/// Gets/Sets the items displayed in this radio group control.
		/// </summary>
		/// <devdoc>
		/// Gets/Sets the items displayed in this radio group control.
		/// </devdoc>
		[DefaultValue(null), Localizable(true), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public object Items
		{
			// Returns the radio item collection, not the object that was assigned.
			get { return Properties.Items; }

			set
			{
                // Batches the clear and refill so the group redraws once.
                Properties.Items.BeginUpdate();
				Properties.Items.Clear();

				// A null or non-enumerable value leaves the group empty.
				var enumerable = value as IEnumerable;
				if (enumerable != null)
				{
				    // Every element must be a NamedDescription; the foreach cast throws for any
				    // other type.
				    foreach (NamedDescription item in enumerable)
                        Properties.Items.Add(new RadioGroupItem(item.Value, item.Name, item.Enabled));
				}

                // Each assignment selects the first item, so any earlier selection is dropped.
                if (Properties.Items.Count > 0)
					SelectedIndex = 0;

                Properties.Items.EndUpdate();
			}

		}
		#endregion Items

		#endregion
	}
}
