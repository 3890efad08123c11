using System;
using System.Configuration;
using System.Threading;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.Components.Objects;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	/// <summary>
	/// The model's connection to the server named in the settings, as the program makes it.
	/// </summary>
	public class ServerTests
	{
		private static CoreConnection Configured()
		{
			return new CoreConnection { ServerName = ConfigurationManager.AppSettings["ServerName"] };
		}

		[Fact]
		public void UnknownServerIsNotAccessible()
		{
			var connection = new CoreConnection { ServerName = "NOSUCHSERVER" };

			Assert.False(connection.ServerInfo.IsAccessible);
			Assert.Contains("NOSUCHSERVER", connection.ServerInfo.ExceptionMsg);
			Assert.Equal(0, connection.ServerMajorVersion);
			Assert.False(connection.ServerInfo.LiteSpeedDescription.Supported);
		}

		[Fact]
		public void RefusedEngineLicenceKeepsTheEngineOff()
		{
			CoreConnection connection = Configured();
			ConnectionServerInfo info = connection.ServerInfo;

			Assert.True(info.IsAccessible);
			Assert.Equal("15.0.2000.5", info.ProductVersion);
			Assert.Equal("RTM", info.ServicePackLevel);
			Assert.Equal(15, connection.ServerMajorVersion);
			Assert.False(info.LiteSpeedDescription.Supported);
			Assert.False(string.IsNullOrEmpty(info.LiteSpeedDescription.Exception));
			Assert.True(connection.Engine.CompareTo(new Version(6, 1)) < 0);
		}

		[Fact]
		public void EnumeratorFindsThisMachinesServer()
		{
			Assert.True(Configured().ServerInfo.IsAccessible);
			var found = new ManualResetEvent(false);
			string version = null;
			var enumerator = new SqlInstancesEnumerator();
			enumerator.InstanceFound += (sender, e) =>
			{
				if (e.Version != string.Empty)
				{
					version = e.Version;
					found.Set();
				}
			};
			enumerator.Start();
			try
			{
				Assert.True(found.WaitOne(5000));
				Assert.Equal("15.0.2000.5", version);
			}
			finally
			{
				enumerator.Stop();
			}
		}
	}
}
