// Stands in for SQL Server's errors as its ADO.NET client raises them: a message and its number.
using System.Data.Common;

namespace Stubs.SqlServer
{
	public sealed class StandInException : DbException
	{
		public StandInException(int number, string message) : base(message, number)
		{
		}
	}
}
