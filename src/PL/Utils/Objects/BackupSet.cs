using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// One backup set of a medium as the server reads it from the medium's header.
	/// </summary>
	public class BackupSet : IBackupSet
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public int Position { get; set; }

		public PlanBackupType Type { get; set; }

		public long NativeSize { get; set; }

		public string ServerName { get; set; }

		public string DatabaseName { get; set; }

		public string UserName { get; set; }

		public DateTime Date { get; set; }

		public DateTime Expiration { get; set; }
	}
}
