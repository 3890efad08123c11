using System;
using System.Data;
using System.Data.Common;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// The backup engine on a server, as its licence procedure answers. Where the engine refuses
	/// or is missing it is not supported, Exception says why and the version stays 0.0.
	/// </summary>
	public class EngineDescription
	{
		/// <summary>
		/// The engine's extended procedure that tells its version and licence.
		/// </summary>
		private const string LicenseProcedure = "master.dbo.xp_backupengine_licenseinfo";

		public EngineDescription()
		{
			EngineVersion = new Version(0, 0);
		}

		public bool Supported { get; private set; }

		public string Exception { get; private set; }

		public Version EngineVersion { get; private set; }

		public string LicenseString { get; private set; }

		internal void Read(DbConnection db)
		{
			try
			{
				using (DbCommand command = db.CreateCommand())
				{
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = LicenseProcedure;
					using (DbDataReader reader = command.ExecuteReader())
					{
						reader.Read();
						EngineVersion = new Version(Convert.ToString(reader["engine_version"]));
						LicenseString = Convert.ToString(reader["license"]);
						Supported = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Exception = ex.Message;
			}
		}
	}
}
