using System;

namespace Quest.MaintenancePlan.Interfaces.Delegates
{
	/// <summary>
	/// How a piece of work ended.
	/// </summary>
	public enum WorkCompleteResult
	{
		Ok,
		Failed,
	}

	/// <summary>
	/// What a finished piece of work tells: its result, the message shown for it and, on
	/// failure, the exception.
	/// </summary>
	public class NotifyWorkCompleteArgs
	{
		public NotifyWorkCompleteArgs(WorkCompleteResult result, string resultMessage, Exception exception)
		{
			Result = result;
			ResultMessage = resultMessage;
			Exception = exception;
		}

		public WorkCompleteResult Result { get; private set; }

		public string ResultMessage { get; private set; }

		public Exception Exception { get; private set; }
	}

	/// <summary>
	/// Called when a piece of work ends; the state is its NotifyWorkCompleteArgs.
	/// </summary>
	public delegate void NotifyWorkCompleteHandler(object state);
}
