using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// One backup set inside a backup medium, as its header tells.
	/// </summary>
	public interface IBackupSet
	{
		string Name { get; }

		string Description { get; }

		int Position { get; }

		PlanBackupType Type { get; }

		long NativeSize { get; }

		string ServerName { get; }

		string DatabaseName { get; }

		string UserName { get; }

		DateTime Date { get; }

		DateTime Expiration { get; }
	}
}
