using System;
using System.Configuration;
using System.Data.Common;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// A connection to one database server: its server side. The provider and the connection
	/// options are the App.config settings DbProvider and ConnectionOptions.
	/// </summary>
	public partial class CoreConnection
	{
		#region Fields

		private string serverName;
		private ConnectionServerInfo serverInfo;
		private QueryHelper queryHelper;

		#endregion

		#region Server

		/// <summary>
		/// The server's name; a new name drops what was read from the previous server.
		/// </summary>
		public string ServerName
		{
			get { return serverName; }
			set
			{
				serverName = value;
				serverInfo = null;
			}
		}

		/// <summary>
		/// What the server tells of itself, read once on first use.
		/// </summary>
		public ConnectionServerInfo ServerInfo
		{
			get
			{
				if (serverInfo == null)
				{
					serverInfo = new ConnectionServerInfo(this);
				}
				return serverInfo;
			}
		}

		/// <summary>
		/// The server's product version, e.g. "15.0.2000.5"; null when it can't be reached.
		/// </summary>
		public string ServerVersion
		{
			get { return ServerInfo.ProductVersion; }
		}

		/// <summary>
		/// The major part of the product version, 0 when the server can't be reached.
		/// </summary>
		public int ServerMajorVersion
		{
			get { return ServerVersion == null ? 0 : new Version(ServerVersion).Major; }
		}

		/// <summary>
		/// The backup engine's version on the server; 0.0 where the engine is not available.
		/// </summary>
		public Version Engine
		{
			get { return ServerInfo.LiteSpeedDescription.EngineVersion; }
		}

		public QueryHelper QueryHelper
		{
			get
			{
				if (queryHelper == null)
				{
					queryHelper = new QueryHelper(this);
				}
				return queryHelper;
			}
		}

		/// <summary>
		/// Opens an ADO.NET connection to the server, in the given database or in master.
		/// </summary>
		internal DbConnection Open(string database)
		{
			DbProviderFactory factory = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DbProvider"]);
			DbConnectionStringBuilder builder = factory.CreateConnectionStringBuilder() ?? new DbConnectionStringBuilder();
			builder.ConnectionString = ConfigurationManager.AppSettings["ConnectionOptions"] ?? string.Empty;
			builder["Data Source"] = serverName;
			builder["Initial Catalog"] = database ?? "master";

			DbConnection connection = factory.CreateConnection();
			connection.ConnectionString = builder.ConnectionString;
			try
			{
				connection.Open();
			}
			catch
			{
				connection.Dispose();
				throw;
			}
			return connection;
		}

		#endregion
	}
}
