using System;
using System.Data.Common;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// What a server tells of itself: whether it can be reached (else why not), its version and
	/// service pack level, and the backup engine it offers.
	/// </summary>
	public class ConnectionServerInfo
	{
		internal ConnectionServerInfo(CoreConnection connection)
		{
			LiteSpeedDescription = new EngineDescription();
			try
			{
				ProductVersion = connection.QueryHelper.GetServerProperty("ProductVersion");
				ServicePackLevel = connection.QueryHelper.GetServerProperty("ProductLevel");
				using (DbConnection db = connection.Open(null))
				{
					IsAccessible = true;
					LiteSpeedDescription.Read(db);
				}
			}
			catch (Exception ex)
			{
				ExceptionMsg = ex.Message;
			}
		}

		public bool IsAccessible { get; }

		public string ProductVersion { get; }

		public string ServicePackLevel { get; }

		/// <summary>
		/// Why the server can't be reached; null when it can.
		/// </summary>
		public string ExceptionMsg { get; }

		/// <summary>
		/// The backup engine on the server.
		/// </summary>
		public EngineDescription LiteSpeedDescription { get; }
	}
}
