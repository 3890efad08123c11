using System;
using System.Collections.Generic;
using Quest.MaintenancePlan.Interfaces.TSM;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A medium's media set as the server reads it from the medium's label, with its backup sets.
	/// </summary>
	public class BackupMediaSet : IBackupMediaSet
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public int FamilyCount { get; set; }

		public int FamilySequenceNumber { get; set; }

		public int MediaSequenceNumber { get; set; }

		public DateTime Date { get; set; }

		public IList<IBackupSet> BackupContent { get; } = new List<IBackupSet>();
	}
}
