// Stands in for the rows SQL Server returns for a statement.
using System;
using System.Collections;
using System.Data.Common;
using System.Linq;

namespace Stubs.SqlServer
{
	public sealed class StandInDataReader : DbDataReader
	{
		private readonly Result result;
		private int row = -1;
		private bool closed;

		internal StandInDataReader(Result result)
		{
			this.result = result;
		}

		public override int FieldCount
		{
			get { return result.Columns.Count; }
		}

		public override bool HasRows
		{
			get { return result.Rows.Count > 0; }
		}

		public override bool IsClosed
		{
			get { return closed; }
		}

		public override int RecordsAffected
		{
			get { return result.RecordsAffected; }
		}

		public override int Depth
		{
			get { return 0; }
		}

		public override object this[int ordinal]
		{
			get { return GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public override bool Read()
		{
			return ++row < result.Rows.Count;
		}

		public override bool NextResult()
		{
			return false;
		}

		public override void Close()
		{
			closed = true;
		}

		public override string GetName(int ordinal)
		{
			return result.Columns[ordinal];
		}

		public override int GetOrdinal(string name)
		{
			int ordinal = result.Columns.FindIndex(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
			if (ordinal < 0)
			{
				throw new IndexOutOfRangeException(name);
			}
			return ordinal;
		}

		/// <summary>
		/// Before the first Read this indexes row -1 and throws ArgumentOutOfRangeException, where
		/// SqlDataReader throws InvalidOperationException.
		/// </summary>
		public override object GetValue(int ordinal)
		{
			return result.Rows[row][ordinal] ?? DBNull.Value;
		}

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < count; i++) values[i] = GetValue(i);
			return count;
		}

		public override bool IsDBNull(int ordinal)
		{
			return result.Rows[row][ordinal] == null;
		}

		/// <summary>
		/// Taken from the first non-null value in the column, and string where every value is null.
		/// SqlDataReader reports the column's declared type instead.
		/// </summary>
		public override Type GetFieldType(int ordinal)
		{
			object value = result.Rows.Select(r => r[ordinal]).FirstOrDefault(v => v != null);
			return value == null ? typeof(string) : value.GetType();
		}

		/// <summary>
		/// Gives the CLR type name, such as Int32, where SqlDataReader gives the server's type
		/// name, such as int.
		/// </summary>
		public override string GetDataTypeName(int ordinal)
		{
			return GetFieldType(ordinal).Name;
		}

		public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }

		public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }

		public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }

		public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }

		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }

		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }

		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }

		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }

		public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }

		public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }

		public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }

		public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			var bytes = (byte[])GetValue(ordinal);
			if (buffer == null) return bytes.Length;
			int count = (int)Math.Min(length, bytes.Length - dataOffset);
			Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			string text = GetString(ordinal);
			if (buffer == null) return text.Length;
			int count = (int)Math.Min(length, text.Length - dataOffset);
			text.CopyTo((int)dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}
	}
}
