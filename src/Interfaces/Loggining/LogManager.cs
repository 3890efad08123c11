using System;
using System.Diagnostics;

namespace Quest.MaintenancePlan.Interfaces.Loggining
{
	/// <summary>
	/// The program's log: errors go to the trace listeners (App.config can add a file).
	/// </summary>
	public sealed class LogManager
	{
		private static readonly LogManager log = new LogManager();

		private LogManager()
		{
		}

		public static LogManager Log
		{
			get { return log; }
		}

		public void Error(string source, Exception exception)
		{
			Trace.TraceError("{0}: {1}", source, exception);
		}
	}
}
