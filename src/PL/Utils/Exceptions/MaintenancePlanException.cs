using System;

namespace Quest.MaintenancePlan.PL.Utils.Exceptions
{
	/// <summary>
	/// A plan rule was broken; the message is shown to the user as it is.
	/// </summary>
	[Serializable]
	public class MaintenancePlanException : Exception
	{
		public MaintenancePlanException(string message)
			: base(message)
		{
		}
	}
}
