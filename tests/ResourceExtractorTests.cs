using System;
using Quest.Shared.Resources;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	public class ResourceExtractorTests
	{
		[Fact]
		public void ReadsAndFormatsAStringFromAnEmbeddedStream()
		{
			var extractor = new ResourceExtractor(typeof(ResourceExtractorTests).Assembly, ".TestData.resources");

			Assert.Equal("Hello {0}", extractor.GetResource<string>("Greeting"));
			Assert.Equal("Hello plan", extractor.GetStringFromResources("Greeting", "plan"));
			Assert.False(extractor.Contains("Missing"));
		}

		[Fact]
		public void BadResourcePathGivesNullOrThrows()
		{
			var missing = new ResourceExtractor(typeof(ResourceExtractorTests).Assembly, ".NoSuch.resources");

			Assert.Null(missing.GetResource("Greeting"));
			Assert.Throws<ArgumentException>(() => new ResourceExtractor(typeof(ResourceExtractorTests).Assembly, ""));
		}
	}
}
