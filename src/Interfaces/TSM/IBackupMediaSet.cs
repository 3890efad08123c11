using System;
using System.Collections.Generic;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// The media set a backup medium belongs to, as its label tells, with the backup sets it holds.
	/// </summary>
	public interface IBackupMediaSet
	{
		string Name { get; }

		string Description { get; }

		int FamilyCount { get; }

		int FamilySequenceNumber { get; }

		int MediaSequenceNumber { get; }

		DateTime Date { get; }

		IList<IBackupSet> BackupContent { get; }
	}
}
