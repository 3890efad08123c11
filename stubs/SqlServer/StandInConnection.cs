// Stands in for a connection to SQL Server: it opens only to a server name the stand-in answers
// to, and only in a database that exists and is online.
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Stubs.SqlServer
{
	public sealed class StandInConnection : DbConnection
	{
		private string database = "master";
		private ConnectionState state = ConnectionState.Closed;

		public override string ConnectionString { get; set; }

		public override string Database
		{
			get { return database; }
		}

		public override string DataSource
		{
			get { return Setting("Data Source"); }
		}

		public override string ServerVersion
		{
			get { return (string)ServerCatalog.Property("ProductVersion"); }
		}

		public override ConnectionState State
		{
			get { return state; }
		}

		/// <summary>
		/// Opening an already open connection simply opens again here, where SqlConnection throws
		/// InvalidOperationException.
		/// </summary>
		public override void Open()
		{
			if (!ServerCatalog.Knows(DataSource))
			{
				throw new StandInException(53, "A network-related or instance-specific error occurred while establishing a connection to SQL Server. The server '" + DataSource + "' was not found or was not accessible.");
			}
			state = ConnectionState.Open;
			ChangeDatabase(Setting("Initial Catalog") ?? "master");
		}

		public override void ChangeDatabase(string databaseName)
		{
			lock (ServerCatalog.Sync)
			{
				var row = ServerCatalog.Find(null, "sys.databases").Rows.FirstOrDefault(r => string.Equals((string)r["name"], databaseName, StringComparison.OrdinalIgnoreCase));
				if (row == null)
				{
					throw new StandInException(4060, "Cannot open database \"" + databaseName + "\" requested by the login. The login failed.");
				}
				if ((string)row["state_desc"] != "ONLINE")
				{
					throw new StandInException(942, "Database '" + databaseName + "' cannot be opened because it is " + ((string)row["state_desc"]).ToLowerInvariant() + ".");
				}
				database = (string)row["name"];
			}
		}

		public override void Close()
		{
			state = ConnectionState.Closed;
		}

		protected override DbCommand CreateDbCommand()
		{
			return new StandInCommand { Connection = this };
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			// Transactions are refused here, unlike SqlConnection.BeginTransaction, which starts
			// one on the server.
			throw new NotSupportedException();
		}

		private string Setting(string key)
		{
			var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
			object value;
			return builder.TryGetValue(key, out value) ? (string)value : null;
		}
	}
}
