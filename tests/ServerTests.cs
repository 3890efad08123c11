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
			return new CoreConnection { ServerName = ConfigurationManager.AppSettings["ServerName"] };
		}

		[Fact]
		public void ReadsEveryListTheEditorsOffer()
		{
			QueryHelper query = Configured().QueryHelper;

			Assert.Equal(new[] { "CORP\\dbadmins", "CORP\\maint", "reporting", "sa" }, query.GetLogins());
			Assert.Equal(new[] { "DBA Team", "Night Shift" }, query.GetOperators().Select(o => o.Name));
			Assert.Equal(new[] { "Alerts", "DefaultProfile" }, query.GetMailProfiles());
			Assert.Contains(query.GetJobs(), j => j.Name == "Nightly ETL" && j.Description == "Loads the staging data");

			List<DatabaseDescription> databases = query.GetDatabases();
			DatabaseDescription archive = databases.Single(d => d.Name == "Archive");
			Assert.True(archive.IsStateOffLine);
			Assert.Equal(RecoveryModel.SIMPLE, databases.Single(d => d.Name == "Inventory").RecoveryModel);
			Assert.Equal("RESTORING", databases.Single(d => d.Name == "Reports").State);

			List<DatabaseFilegroup> filegroups = query.GetFilegroups("Sales");
			Assert.Equal(new[] { "ARCHIVE", "PRIMARY" }, filegroups.Select(f => f.Name));
			Assert.Equal(new[] { "Sales_Archive1", "Sales_Archive2" }, filegroups[0].Files.Select(f => f.Name));
			Assert.Same(filegroups[0].Files[1], filegroups[filegroups.IndexOf(new DatabaseFilegroup("ARCHIVE", "Sales"))]["Sales_Archive2"]);

			List<BackupMedia> devices = query.GetBackupDevices();
			Assert.Equal(new List<LiteSpeedBackupDeviceType> { LiteSpeedBackupDeviceType.SQLiteSpeed, LiteSpeedBackupDeviceType.Tape }, new[] { "SalesDevice", "TapeDevice" }.Select(n => devices.Single(d => d.Name == n).Type));
			Assert.Equal(new[] { "\\\\.\\Tape0", "\\\\.\\Tape1" }, query.GetTapes().Select(t => t.Name));

			var mediaSet = query.GetMediaSet(devices[0]);
			Assert.Equal("SalesDevice", mediaSet.Name);
			var file = query.GetMediaSet(new BackupMedia("C:\\Backup\\Sales.bak", "C:\\Backup\\Sales.bak", LiteSpeedBackupDeviceType.File));
			Assert.Equal(new List<PlanBackupType> { PlanBackupType.Full, PlanBackupType.Differential, PlanBackupType.TransactionLog }, file.BackupContent.Select(s => s.Type));
			Assert.Equal(DateTime.MaxValue, file.BackupContent[1].Expiration);
			Assert.NotNull(query.GetPlans());
		}

		[Fact]
		public void ListsTheTablesOfOneDatabaseOnly()
		{
			QueryHelper query = Configured().QueryHelper;

			Assert.Equal(new[] { "[dbo].[Customers]", "[dbo].[OrderLines]", "[dbo].[Orders]", "[sales].[Regions]" },
				query.GetTables("Sales", false).Select(t => t.ToString()));
			Assert.Equal("OrderTotals", query.GetTables("Sales", true).Single(t => t.IsView).Name);
			Assert.Equal(new[] { "Items", "Stock" }, query.GetTables("Inventory", true).Select(t => t.Name));
			// An offline database can't be opened.
			Assert.ThrowsAny<DbException>(() => query.GetTables("Archive", false));
		}

		[Fact]
		public void WritesPlansAndJobsThatReadBack()
		{
			QueryHelper query = Configured().QueryHelper;

			query.SavePlan("Nightly checks", "first", "<plan version=\"1\"/>");
			query.SavePlan("Nightly checks", "second", "<plan version=\"2\"/>");
			Assert.Single(query.GetPlans(), "Nightly checks");
			Assert.Equal("<plan version=\"2\"/>", query.LoadPlan("Nightly checks"));
			Assert.Null(query.LoadPlan("No such plan"));

			Guid job = query.AddJob("Nightly checks.Subplan_1", "", new CoreMaintenanceSubplan { Description = "Runs the subplan" });
			query.AddJobStep(job, "Check", "DBCC CHECKDB(N'Sales')", "master", false);
			Assert.Contains(query.GetJobs(), j => j.Name == "Nightly checks.Subplan_1");
			Assert.ThrowsAny<DbException>(() => query.AddJob("Nightly checks.Subplan_1", "", new CoreMaintenanceSubplan()));
			query.DeleteJob("Nightly checks.Subplan_1");
			Assert.DoesNotContain(query.GetJobs(), j => j.Name == "Nightly checks.Subplan_1");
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
