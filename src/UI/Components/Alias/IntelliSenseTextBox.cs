using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
	/// <summary>
	/// A text box that offers its items in a drop-down when the token character is typed.
	/// </summary>
	public class IntelliSenseTextBox : DevExpress.XtraEditors.ComboBoxEdit
	{
		public IntelliSenseTextBox()
		{
			ShowIntelliSense = true;
			Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
		}

		/// <summary>
		/// Whether typing the token opens the item list.
		/// </summary>
		public bool ShowIntelliSense { get; set; }

		public char AutoCompleteToken { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (ShowIntelliSense && AutoCompleteToken != '\0' && e.KeyChar == AutoCompleteToken && Properties.Items.Count > 0)
				ShowPopup();
		}
	}
}
