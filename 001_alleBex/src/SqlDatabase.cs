/*
 * Wraps one SqlConnection to run text or stored-procedure commands and return a copied DataTable,
 * a converted scalar, or an affected-row count. Each Execute method builds its command through
 * CreateCommand, which applies the shared Timeout, any parameters and any transaction, and opens
 * the connection if it is closed. Each Execute method disposes its command afterwards. The
 * connection stays open between calls until CloseConnection or Dispose closes it. Two static
 * helpers build quoted name text from format strings read through StringResource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;

namespace alleBex
{
	internal sealed class SqlDatabase : IDisposable
	{
		public SqlConnection Connection
		{
			get
			{
				return this.connection;
			}
			set
			{
				this.connection = value;
			}
		}

		public int Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}

		/// <summary>
		/// The connection is only created here; the first CreateCommand call opens it.
		/// </summary>
		public SqlDatabase(string connectionString)
		{
			this.Connection = new SqlConnection(connectionString);
		}

		public void Dispose()
		{
			this.Dispose2(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Closes the connection at most once, and only when disposing is true; the SqlConnection
		/// object itself is closed, not disposed.
		/// </summary>
		protected void Dispose2(bool disposing)
		{
			if (!this.disposed & disposing)
			{
				this.CloseConnection();
				this.disposed = true;
			}
		}

		public DataTable ExecuteDataTable(string commandText, string tableName = "NewTable", CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> parameters = null, SqlTransaction transaction = null)
		{
			SqlCommand sqlCommand = this.CreateCommand(commandText, commandType, parameters, transaction);
			DataTable result;
			try
			{
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				try
				{
					DataSet dataSet = new DataSet();
					int num = sqlDataAdapter.Fill(dataSet, tableName);
					// Copy gives the caller a table that is not held by the local DataSet.
					result = dataSet.Tables[tableName].Copy();
				}
				finally
				{
					if (sqlDataAdapter != null)
					{
						sqlDataAdapter.Dispose();
					}
				}
			}
			finally
			{
				if (sqlCommand != null)
				{
					sqlCommand.Dispose();
				}
			}
			return result;
		}

		public ElementType2 ExecuteScalarOrDefault<ElementType2>(string commandText, ElementType2 defaultValue, CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> parameters = null, SqlTransaction transaction = null)
		{
			SqlCommand sqlCommand = this.CreateCommand(commandText, commandType, parameters, transaction);
			ElementType2 result;
			try
			{
				object obj = sqlCommand.ExecuteScalar();
				// A null result, which happens when the query returns no rows, is treated like
				// DBNull. Both yield defaultValue, which still goes through Convert.ChangeType.
				// For example, no rows with a default of 0 returns 0.
				bool flag = obj == null;
				bool flag2 = flag;
				if (flag2)
				{
					obj = DBNull.Value;
				}
				object obj2 = obj;
				result = (ElementType2)Convert.ChangeType((obj2 != DBNull.Value) ? obj2 : defaultValue, typeof(ElementType2));
			}
			finally
			{
				if (sqlCommand != null)
				{
					sqlCommand.Dispose();
				}
			}
			return result;
		}

		public int ExecuteNonQuery(string commandText, CommandType commandType = CommandType.Text, IEnumerable<SqlParameter> parameters = null, SqlTransaction transaction = null)
		{
			SqlCommand sqlCommand = this.CreateCommand(commandText, commandType, parameters, transaction);
			int result;
			try
			{
				result = sqlCommand.ExecuteNonQuery();
			}
			finally
			{
				if (sqlCommand != null)
				{
					sqlCommand.Dispose();
				}
			}
			return result;
		}

		public void OpenConnection()
		{
			// Only the Closed state triggers Open; any other state leaves the connection as it is.
			bool flag = this.Connection != null && this.Connection.State == System.Data.ConnectionState.Closed;
			if (flag)
			{
				this.Connection.Open();
			}
		}

		public void CloseConnection()
		{
			bool flag = this.Connection != null && this.Connection.State == System.Data.ConnectionState.Open;
			if (flag)
			{
				this.Connection.Close();
			}
		}

		/// <summary>
		/// Because the connection is opened here, a caller that builds a command directly must
		/// dispose it, as the Execute methods do.
		/// </summary>
		public SqlCommand CreateCommand(string commandText, CommandType commandType, IEnumerable<SqlParameter> parameters, SqlTransaction transaction)
		{
			SqlCommand sqlCommand = new SqlCommand(commandText, this.Connection);
			sqlCommand.CommandType = commandType;
			sqlCommand.CommandTimeout = this.Timeout;
			bool flag = parameters != null;
			if (flag)
			{
				sqlCommand.Parameters.AddRange(parameters.ToArray<SqlParameter>());
			}
			bool flag2 = transaction != null;
			if (flag2)
			{
				sqlCommand.Transaction = transaction;
			}
			this.OpenConnection();
			return sqlCommand;
		}

		public static string QuoteIdentifier(string name, bool quote = true)
		{
			string format = StringResource.ReadString(297331);
			// Each occurrence of the first resource string in name is replaced before formatting.
			// When quote is false, the second format argument is empty.
			string escaped = name.Replace(StringResource.ReadString(1880), StringResource.ReadString(296907));
			string result;
			if (!quote)
			{
				result = "";
			}
			else
			{
				result = StringResource.ReadString(1880);
			}
			return string.Format(format, escaped, result);
		}

		public static string QuoteQualifiedName(string name, bool quote = true)
		{
			string text = name;
			// Splits on the full-width comma '，' (U+FF0C), not the ASCII comma. Each piece is
			// escaped, optionally wrapped with the open and close strings, then rejoined with no
			// separator.
			char[] array = new char[1];
			int num = 0;
			array[num] = '，';
			string[] array2 = text.Split(array);
			int i = 0;
			while (i < array2.Length)
			{
				string format = StringResource.ReadString(296912);
				string escaped = array2[i].Replace(StringResource.ReadString(3785), StringResource.ReadString(297350)).Replace(StringResource.ReadString(1683), StringResource.ReadString(297355));
				string open;
				if (!quote)
				{
					open = "";
				}
				else
				{
					open = StringResource.ReadString(3785);
				}
				string close;
				if (!quote)
				{
					close = "";
				}
				else
				{
					close = StringResource.ReadString(1683);
				}
				array2[i] = string.Format(format, escaped, open, close);
				i++;
			}
			return string.Concat(array2);
		}

		private bool disposed;

		private SqlConnection connection;

		/// <summary>
		/// This default comes from ResourceData, and CreateCommand copies it into the
		/// CommandTimeout of every command.
		/// </summary>
		private int timeout = ResourceData.ReadInt32(65216);
	}
}
