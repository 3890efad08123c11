/*
 * Builds a CoreConnection to the server named in the app settings and checks what its QueryHelper
 * and ServerInfo read from it. The tests rely on that server holding Sales and Inventory
 * databases, an offline Archive database and a backup file at C:\Backup\Sales.bak, reporting
 * version 15.0.2000.5 RTM and refusing the backup engine's licence.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Threading;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.Utils.Objects;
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
			// Each call makes a new connection, so no state carries over between tests.
			return new CoreConnection { ServerName = ConfigurationManager.AppSettings["ServerName"] };
		}

		[Fact]
		public void GroupsFilesByFilegroupAndReadsTheSetsOfAFile()
		{
			QueryHelper query = Configured().QueryHelper;

			List<DatabaseFilegroup> filegroups = query.GetFilegroups("Sales");
			Assert.Equal(new[] { "Sales_Archive1", "Sales_Archive2" }, filegroups[0].Files.Select(f => f.Name));
			// IndexOf finds a newly built DatabaseFilegroup("ARCHIVE", "Sales"), so filegroups
			// compare by value; indexing it by file name returns the very object held in the first
			// group's list.
			Assert.Same(filegroups[0].Files[1], filegroups[filegroups.IndexOf(new DatabaseFilegroup("ARCHIVE", "Sales"))]["Sales_Archive2"]);

			var file = query.GetMediaSet(new BackupMedia("C:\\Backup\\Sales.bak", "C:\\Backup\\Sales.bak", LiteSpeedBackupDeviceType.File));
			// The file's sets come back in their order in the file: full, differential, then log.
			Assert.Equal(new List<PlanBackupType> { PlanBackupType.Full, PlanBackupType.Differential, PlanBackupType.TransactionLog }, file.BackupContent.Select(s => s.Type));
			Assert.Equal(DateTime.MaxValue, file.BackupContent[1].Expiration);
		}

		[Fact]
		public void ListsTheTablesOfOneDatabaseOnly()
		{
			QueryHelper query = Configured().QueryHelper;

			// With false, views are left out; ToString gives the bracketed schema and name, listed
			// by schema then name.
			Assert.Equal(new[] { "[dbo].[Customers]", "[dbo].[OrderLines]", "[dbo].[Orders]", "[sales].[Regions]" },
				query.GetTables("Sales", false).Select(t => t.ToString()));
			// With true, views are included and flagged by IsView.
			Assert.Equal("OrderTotals", query.GetTables("Sales", true).Single(t => t.IsView).Name);
			Assert.Equal(new[] { "Items", "Stock" }, query.GetTables("Inventory", true).Select(t => t.Name));
			// An offline database can't be opened.
			Assert.ThrowsAny<DbException>(() => query.GetTables("Archive", false));
		}

		[Fact]
		public void UnknownServerIsNotAccessible()
		{
			// An unreachable server yields a failed ServerInfo whose message names the server, a
			// major version of 0 and no engine support.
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
			// With the licence refused, Engine reports a version below 6.1.
			Assert.True(connection.Engine.CompareTo(new Version(6, 1)) < 0);
		}

		[Fact]
		public void EnumeratorFindsThisMachinesServer()
		{
			// Checking the server first separates an unreachable server from a failure of the
			// enumeration itself.
			Assert.True(Configured().ServerInfo.IsAccessible);
			var found = new ManualResetEvent(false);
			string version = null;
			var enumerator = new SqlInstancesEnumerator();
			enumerator.InstanceFound += (sender, e) =>
			{
				// Instances reported without a version are skipped; the first one with a version
				// releases the wait.
				if (e.Version != string.Empty)
				{
					version = e.Version;
					found.Set();
				}
			};
			enumerator.Start();
			try
			{
				// The enumerator reports on its own thread, so the test blocks for up to five
				// seconds on the event.
				Assert.True(found.WaitOne(5000));
				Assert.Equal("15.0.2000.5", version);
			}
			finally
			{
				// Stop runs in finally, so enumeration ends even when an assertion fails.
				enumerator.Stop();
			}
		}
	}
}
