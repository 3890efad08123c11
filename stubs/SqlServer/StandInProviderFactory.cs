// Stands in for SQL Server's ADO.NET client: the provider factory App.config names
// (system.data/DbProviderFactories, invariant name Stubs.SqlServer). Loading it starts the
// stand-in's server browser.
using System.Data.Common;

namespace Stubs.SqlServer
{
	public sealed class StandInProviderFactory : DbProviderFactory
	{
		public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

		private StandInProviderFactory()
		{
			ServerBrowserResponder.Start();
		}

		public override DbConnection CreateConnection()
		{
			return new StandInConnection();
		}

		public override DbCommand CreateCommand()
		{
			return new StandInCommand();
		}

		public override DbParameter CreateParameter()
		{
			return new StandInParameter();
		}

		public override DbConnectionStringBuilder CreateConnectionStringBuilder()
		{
			return new DbConnectionStringBuilder();
		}
	}
}
