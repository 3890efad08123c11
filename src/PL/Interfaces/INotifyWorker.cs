using Quest.MaintenancePlan.Interfaces.Delegates;

namespace Quest.MaintenancePlan.PL.Interfaces
{
	/// <summary>
	/// A piece of work that tells when it ends.
	/// </summary>
	public interface INotifyWorker
	{
		event NotifyWorkCompleteHandler NotifyWorkComplete;

		/// <summary>
		/// Starts the work; NotifyWorkComplete is raised on the caller's thread when it ends.
		/// </summary>
		void Execute();
	}

	/// <summary>
	/// A window that shows a piece of work while it runs and how it ended.
	/// </summary>
	public interface IExecuteUI
	{
		string Caption { get; set; }

		string WaitMessage { get; set; }

		void ShowProgress(INotifyWorker notifyWorker);
	}
}
