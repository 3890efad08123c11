// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms): the look-and-feel settings the designer
// code sets. They only style, so they are kept and nothing more.
namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Skin }

	public class UserLookAndFeel
	{
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}
}
