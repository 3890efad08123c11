// Stands in for SQL Server's query processor: evaluates the T-SQL the model sends against the
// stand-in's catalog. It knows the subset the model uses: SELECT with expressions, FROM one
// table or view with inner joins, WHERE with comparisons, IN, IS NULL, AND, OR, NOT, ORDER BY,
// the functions SERVERPROPERTY and DB_NAME, and RESTORE LABELONLY / HEADERONLY FROM DISK or TAPE.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs.SqlServer
{
	internal sealed class SqlEvaluator
	{
		#region Tokens

		private enum Kind { Name, Param, Text, Number, Symbol, End }

		private struct Token
		{
			public Kind Kind;
			public string Text;
		}

		private readonly List<Token> tokens = new List<Token>();
		private int position;
		private readonly DbParameterCollection parameters;
		private readonly string database;

		/// <summary>
		/// A row being evaluated: the current row of each source, by alias.
		/// </summary>
		private sealed class Env : Dictionary<string, Dictionary<string, object>>
		{
			public Env() : base(StringComparer.OrdinalIgnoreCase) { }
		}

		private SqlEvaluator(string sql, DbParameterCollection parameters, string database)
		{
			this.parameters = parameters;
			this.database = database;
			Tokenize(sql);
		}

		private void Tokenize(string sql)
		{
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				if (char.IsWhiteSpace(c))
				{
					i++;
				}
				else if (c == '[')
				{
					int end = sql.IndexOf(']', i);
					tokens.Add(new Token { Kind = Kind.Name, Text = sql.Substring(i + 1, end - i - 1) });
					i = end + 1;
				}
				else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
				{
					var text = new StringBuilder();
					i = sql.IndexOf('\'', i) + 1;
					while (true)
					{
						if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'') { text.Append('\''); i += 2; }
						else if (sql[i] == '\'') { i++; break; }
						else text.Append(sql[i++]);
					}
					tokens.Add(new Token { Kind = Kind.Text, Text = text.ToString() });
				}
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
				{
					int start = i++;
					while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
					tokens.Add(new Token { Kind = c == '@' ? Kind.Param : Kind.Name, Text = sql.Substring(start, i - start) });
				}
				else if (char.IsDigit(c))
				{
					int start = i;
					while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
					tokens.Add(new Token { Kind = Kind.Number, Text = sql.Substring(start, i - start) });
				}
				else
				{
					string two = i + 1 < sql.Length ? sql.Substring(i, 2) : null;
					string symbol = two == "<>" || two == "!=" || two == "<=" || two == ">=" ? two : c.ToString();
					tokens.Add(new Token { Kind = Kind.Symbol, Text = symbol });
					i += symbol.Length;
				}
			}
			tokens.Add(new Token { Kind = Kind.End, Text = string.Empty });
		}

		private Token Peek
		{
			get { return tokens[position]; }
		}

		private bool IsWord(string word)
		{
			return Peek.Kind == Kind.Name && string.Equals(Peek.Text, word, StringComparison.OrdinalIgnoreCase);
		}

		private bool Accept(string text)
		{
			if ((Peek.Kind == Kind.Symbol && Peek.Text == text) || IsWord(text))
			{
				position++;
				return true;
			}
			return false;
		}

		private void Expect(string text)
		{
			if (!Accept(text))
			{
				throw new StandInException(102, "Incorrect syntax near '" + Peek.Text + "'.");
			}
		}

		private string Name()
		{
			if (Peek.Kind != Kind.Name)
			{
				throw new StandInException(102, "Incorrect syntax near '" + Peek.Text + "'.");
			}
			return tokens[position++].Text;
		}

		#endregion

		/// <summary>
		/// Runs one statement in the given database.
		/// </summary>
		public static Result Execute(string sql, DbParameterCollection parameters, string database)
		{
			var evaluator = new SqlEvaluator(sql, parameters, database);
			// Only SELECT and RESTORE statements run here; any other statement, such as INSERT or
			// EXEC, fails with error 102, where SQL Server would execute it.
			Result result = evaluator.Accept("SELECT") ? evaluator.Select() : evaluator.Accept("RESTORE") ? evaluator.Restore() : null;
			if (result == null || evaluator.Peek.Kind != Kind.End && !evaluator.Accept(";"))
			{
				throw new StandInException(102, "Incorrect syntax near '" + evaluator.Peek.Text + "'.");
			}
			return result;
		}

		/// <summary>
		/// The full three-part name of an object, lower-cased: [db].[schema].[name].
		/// </summary>
		public static string NormalizeName(string name, string database)
		{
			var evaluator = new SqlEvaluator(name, null, database);
			return string.Join(".", evaluator.ObjectName()).ToLowerInvariant();
		}

		private string[] ObjectName()
		{
			var parts = new List<string> { Name() };
			while (Accept("."))
			{
				parts.Add(Peek.Kind == Kind.Symbol && Peek.Text == "." ? string.Empty : Name());
			}
			while (parts.Count < 3) parts.Insert(0, parts.Count == 1 ? "dbo" : database);
			if (parts[1].Length == 0) parts[1] = "dbo";
			return parts.ToArray();
		}

		#region RESTORE

		private Result Restore()
		{
			bool header = Accept("HEADERONLY");
			if (!header) Expect("LABELONLY");
			Expect("FROM");
			string kind = Name().ToUpperInvariant();
			Expect("=");
			return ServerCatalog.ReadMedium(kind, Convert.ToString(Expression()(new Env())), header);
		}

		#endregion

		#region SELECT

		private Result Select()
		{
			var items = new List<KeyValuePair<string, Func<Env, object>>>();
			bool star = false;
			do
			{
				if (Accept("*"))
				{
					star = true;
					continue;
				}
				Func<Env, object> expression = Expression();
				string name = tokens[position - 1].Kind == Kind.Name ? tokens[position - 1].Text : string.Empty;
				if (Accept("AS") || Peek.Kind == Kind.Name && !IsWord("FROM"))
				{
					name = Name();
				}
				items.Add(new KeyValuePair<string, Func<Env, object>>(name, expression));
			}
			while (Accept(","));

			var sources = new List<KeyValuePair<string, CatalogTable>>();
			var envs = new List<Env> { new Env() };
			if (Accept("FROM"))
			{
				envs = Join(new List<Env> { new Env() }, sources, null);
				while (Accept("JOIN") || Accept("INNER") && Accept("JOIN"))
				{
					envs = Join(envs, sources, true);
				}
			}
			if (Accept("WHERE"))
			{
				Func<Env, bool?> where = Condition();
				envs = envs.Where(e => where(e) == true).ToList();
			}
			if (Accept("ORDER"))
			{
				Expect("BY");
				var keys = new List<KeyValuePair<Func<Env, object>, bool>>();
				do
				{
					Func<Env, object> key = Expression();
					bool descending = Accept("DESC");
					if (!descending) Accept("ASC");
					keys.Add(new KeyValuePair<Func<Env, object>, bool>(key, descending));
				}
				while (Accept(","));
				envs.Sort((a, b) =>
				{
					foreach (var key in keys)
					{
						int order = Compare(key.Key(a), key.Key(b)) ?? 0;
						if (order != 0) return key.Value ? -order : order;
					}
					return 0;
				});
			}

			var result = new Result();
			if (star)
			{
				foreach (var source in sources)
				{
					foreach (string column in source.Value.Columns)
					{
						string alias = source.Key;
						items.Add(new KeyValuePair<string, Func<Env, object>>(column, e => e[alias][column]));
					}
				}
			}
			result.Columns.AddRange(items.Select(i => i.Key));
			foreach (Env env in envs)
			{
				result.Rows.Add(items.Select(i => i.Value(env)).ToArray());
			}
			return result;
		}

		/// <summary>
		/// Joins the rows so far with the next source, keeping the pairs its ON condition accepts.
		/// </summary>
		private List<Env> Join(List<Env> envs, List<KeyValuePair<string, CatalogTable>> sources, bool? hasCondition)
		{
			string[] name = ObjectName();
			CatalogTable table = ServerCatalog.Find(name[0], name[1] + "." + name[2]);
			string alias = name[2];
			if (Accept("AS") || Peek.Kind == Kind.Name && !IsWord("WHERE") && !IsWord("ORDER") && !IsWord("JOIN") && !IsWord("INNER") && !IsWord("ON"))
			{
				alias = Name();
			}
			sources.Add(new KeyValuePair<string, CatalogTable>(alias, table));
			Func<Env, bool?> on = e => true;
			if (hasCondition == true)
			{
				Expect("ON");
				on = Condition();
			}
			var joined = new List<Env>();
			foreach (Env env in envs)
			{
				foreach (var row in table.Rows)
				{
					var next = new Env();
					foreach (var pair in env) next[pair.Key] = pair.Value;
					next[alias] = row;
					if (on(next) == true) joined.Add(next);
				}
			}
			return joined;
		}

		#endregion

		#region Conditions and expressions

		private Func<Env, bool?> Condition()
		{
			return Logical("OR", AndCondition, true);
		}

		private Func<Env, bool?> AndCondition()
		{
			return Logical("AND", NotCondition, false);
		}

		/// <summary>
		/// Terms joined by AND or OR in the server's three-valued logic: the deciding value (true
		/// for OR, false for AND) wins, else the result is unknown where a term is.
		/// </summary>
		private Func<Env, bool?> Logical(string word, Func<Func<Env, bool?>> term, bool deciding)
		{
			Func<Env, bool?> left = term();
			while (Accept(word))
			{
				Func<Env, bool?> l = left, right = term();
				left = e => { bool? a = l(e), b = right(e); return a == deciding || b == deciding ? deciding : a == null || b == null ? (bool?)null : !deciding; };
			}
			return left;
		}

		private Func<Env, bool?> NotCondition()
		{
			if (Accept("NOT"))
			{
				Func<Env, bool?> inner = NotCondition();
				return e => !inner(e);
			}
			if (Accept("("))
			{
				Func<Env, bool?> inner = Condition();
				Expect(")");
				return inner;
			}
			Func<Env, object> left = Expression();
			if (Accept("IS"))
			{
				bool not = Accept("NOT");
				Expect("NULL");
				return e => (left(e) == null) != not;
			}
			bool notIn = Accept("NOT");
			if (Accept("IN"))
			{
				Expect("(");
				var list = new List<Func<Env, object>>();
				do list.Add(Expression()); while (Accept(","));
				Expect(")");
				return e =>
				{
					object value = left(e);
					bool? found = value == null ? (bool?)null : list.Any(x => Compare(value, x(e)) == 0);
					return notIn ? !found : found;
				};
			}
			string op = tokens[position++].Text;
			Func<Env, object> right = Expression();
			Func<int, bool> test;
			switch (op)
			{
				case "=": test = c => c == 0; break;
				case "<>": case "!=": test = c => c != 0; break;
				case "<": test = c => c < 0; break;
				case ">": test = c => c > 0; break;
				case "<=": test = c => c <= 0; break;
				case ">=": test = c => c >= 0; break;
				default: throw new StandInException(102, "Incorrect syntax near '" + op + "'.");
			}
			return e =>
			{
				int? order = Compare(left(e), right(e));
				return order == null ? (bool?)null : test(order.Value);
			};
		}

		private Func<Env, object> Expression()
		{
			Token token = tokens[position++];
			switch (token.Kind)
			{
				case Kind.Param:
					object value = ParameterValue(token.Text);
					return e => value;
				case Kind.Text:
					return e => token.Text;
				case Kind.Number:
					// Whole numbers are parsed as int, so a literal above 2147483647 throws
					// OverflowException here, where SQL Server types it as decimal. A leading
					// minus is a separate symbol token, so an expression such as -1 fails with
					// error 102 here, where SQL Server accepts it.
					object number = token.Text.Contains(".") ? (object)decimal.Parse(token.Text, CultureInfo.InvariantCulture) : int.Parse(token.Text, CultureInfo.InvariantCulture);
					return e => number;
				case Kind.Name:
					if (string.Equals(token.Text, "NULL", StringComparison.OrdinalIgnoreCase))
					{
						return e => null;
					}
					if (Accept("("))
					{
						return Function(token.Text);
					}
					string alias = null, column = token.Text;
					if (Accept("."))
					{
						alias = column;
						column = Name();
					}
					return e => Column(e, alias, column);
				default:
					throw new StandInException(102, "Incorrect syntax near '" + token.Text + "'.");
			}
		}

		private Func<Env, object> Function(string name)
		{
			var arguments = new List<Func<Env, object>>();
			if (!Accept(")"))
			{
				do arguments.Add(Expression()); while (Accept(","));
				Expect(")");
			}
			switch (name.ToUpperInvariant())
			{
				case "SERVERPROPERTY":
					return e => ServerCatalog.Property(Convert.ToString(arguments[0](e)));
				case "DB_NAME":
					// Any argument is parsed but ignored, and the connection's current database is
					// returned here, unlike SQL Server, where DB_NAME(id) names the database with
					// that id.
					return e => database;
				default:
					throw new StandInException(195, "'" + name + "' is not a recognized built-in function name.");
			}
		}

		private object ParameterValue(string name)
		{
			foreach (DbParameter parameter in parameters)
			{
				if (string.Equals(parameter.ParameterName.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
				{
					return parameter.Value == DBNull.Value ? null : parameter.Value;
				}
			}
			throw new StandInException(137, "Must declare the scalar variable \"" + name + "\".");
		}

		private static object Column(Env env, string alias, string column)
		{
			var rows = env.Where(p => alias == null ? p.Value.ContainsKey(column) : string.Equals(p.Key, alias, StringComparison.OrdinalIgnoreCase)).ToList();
			if (rows.Count != 1 || !rows[0].Value.ContainsKey(column))
			{
				throw new StandInException(rows.Count > 1 ? 209 : 207, (rows.Count > 1 ? "Ambiguous" : "Invalid") + " column name '" + column + "'.");
			}
			return rows[0].Value[column];
		}

		/// <summary>
		/// Compares two values as the server would: numbers by value, text without regard to case
		/// or trailing spaces; null where either is null.
		/// </summary>
		private static int? Compare(object a, object b)
		{
			if (a == null || b == null)
			{
				return null;
			}
			if (a is bool) a = (bool)a ? 1 : 0;
			if (b is bool) b = (bool)b ? 1 : 0;
			if (a is Guid || b is Guid)
			{
				// Guids are ordered by Guid.CompareTo here, unlike SQL Server's uniqueidentifier
				// order, which weighs the last six bytes first. Equality agrees in both.
				return (a is Guid ? (Guid)a : new Guid(a.ToString())).CompareTo(b is Guid ? (Guid)b : new Guid(b.ToString()));
			}
			if (a is byte[] && b is byte[])
			{
				return string.CompareOrdinal(BitConverter.ToString((byte[])a), BitConverter.ToString((byte[])b));
			}
			if (a is DateTime || b is DateTime)
			{
				return Convert.ToDateTime(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDateTime(b, CultureInfo.InvariantCulture));
			}
			if (!(a is string) && !(b is string))
			{
				return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
			}
			// When either side is text, both are compared as text here. So '10' against 9 compares
			// "10" with "9" and sorts lower, where SQL Server converts '10' to int and finds it
			// greater.
			return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture).TrimEnd(), Convert.ToString(b, CultureInfo.InvariantCulture).TrimEnd(), StringComparison.OrdinalIgnoreCase);
		}

		#endregion
	}
}
