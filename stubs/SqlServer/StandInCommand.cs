// Stands in for a command to SQL Server: a T-SQL statement, evaluated against the stand-in's
// catalog, or a system procedure called with its parameters.
using System;
using System.Data;
using System.Data.Common;

namespace Stubs.SqlServer
{
	public sealed class StandInCommand : DbCommand
	{
		private readonly StandInParameterCollection parameters = new StandInParameterCollection();

		public override string CommandText { get; set; }

		/// <summary>
		/// Starts at 0 and is never read here, unlike SqlCommand, whose timeout defaults to 30
		/// seconds.
		/// </summary>
		public override int CommandTimeout { get; set; }

		public override CommandType CommandType { get; set; } = CommandType.Text;

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource { get; set; }

		protected override DbConnection DbConnection { get; set; }

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameters; }
		}

		protected override DbTransaction DbTransaction { get; set; }

		/// <summary>
		/// An empty body here; SqlCommand.Cancel tries to stop the running command.
		/// </summary>
		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new StandInParameter();
		}

		private Result Run()
		{
			if (DbConnection == null || DbConnection.State != ConnectionState.Open)
			{
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
			}
			lock (ServerCatalog.Sync)
			{
				return CommandType == CommandType.StoredProcedure
					? ServerCatalog.RunProcedure(CommandText, parameters)
					: SqlEvaluator.Execute(CommandText, parameters, DbConnection.Database);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return new StandInDataReader(Run());
		}

		public override int ExecuteNonQuery()
		{
			return Run().RecordsAffected;
		}

		public override object ExecuteScalar()
		{
			Result result = Run();
			return result.Rows.Count == 0 ? null : result.Rows[0][0] ?? DBNull.Value;
		}
	}
}
