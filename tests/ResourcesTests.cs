using System.ComponentModel;
using System.Drawing;
using Quest.MaintenancePlan.Utils;
using Quest.MaintenancePlan.Utils.GlobalizedProperties;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void EveryStronglyTypedClassFindsItsStream()
		{
			Assert.Equal("Confirmation", UI.ResourcesUI.ConfirmationDesc);
			Assert.Equal("Selected Path", Components.Resources.ProjectStrings.SelectedPath);
			Assert.Equal("Line {0} of {1}", Properties.Resources.strLineOf);
			Assert.Contains("<NAME>", Utils.Resources.ProjectStrings.msgConnectBroken);
			Assert.IsType<Bitmap>(Properties.Resources.save);
			Assert.IsType<Icon>(Utils.Resources.Icons.defaultIcon);
			Assert.IsType<Icon>(Images.CommonImages.schedule);
		}

		private class Labelled : GlobalizedObject
		{
			[GlobalizedName("NoSuchKey")]
			[GlobalizedDescription("NoSuchKeyEither")]
			[GlobalizedCategory("UIWrapperCategory_General")]
			public string Unnamed { get { return ""; } }

			public string Plain { get { return ""; } }
		}

		[Fact]
		public void MissingKeyGivesNoTextWhereAnUnmarkedPropertyKeepsItsOwn()
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(new Labelled());

			Assert.Null(props["Unnamed"].DisplayName);
			Assert.Null(props["Unnamed"].Description);
			Assert.Equal("General", props["Unnamed"].Category);
			Assert.Equal("Plain", props["Plain"].DisplayName);
		}
	}
}
