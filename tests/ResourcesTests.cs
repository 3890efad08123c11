using System.Drawing;
using System.Reflection;
using Quest.MaintenancePlan.Utils;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	public class ResourcesTests
	{
		private static object Read(string typeName, string member)
		{
			var type = typeof(GlobalizedObject).Assembly.GetType("Quest.MaintenancePlan." + typeName, true);
			return type.GetProperty(member, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}

		[Fact]
		public void EveryStronglyTypedClassFindsItsStream()
		{
			Assert.Equal("Confirmation", Read("UI.ResourcesUI", "ConfirmationDesc"));
			Assert.Equal("Selected Path", Read("Components.Resources.ProjectStrings", "SelectedPath"));
			Assert.Equal("Line {0} of {1}", Read("Properties.Resources", "strLineOf"));
			Assert.Contains("<NAME>", (string)Read("Utils.Resources.ProjectStrings", "msgConnectBroken"));
			Assert.IsType<Bitmap>(Read("Properties.Resources", "save"));
			Assert.IsType<Icon>(Read("Utils.Resources.Icons", "defaultIcon"));
			Assert.IsType<Icon>(Read("Images.CommonImages", "schedule"));
		}
	}
}
