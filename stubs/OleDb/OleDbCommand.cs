/*
 * Stands in for System.Data.OleDb.OleDbCommand with the Jet provider. The SQL text is handed to
 * SQLite as it is; the parameters bind to its ? markers in the order they were added.
 */
namespace System.Data.OleDb
{
	using Mono.Data.Sqlite;

	public class OleDbCommand
	{
		public OleDbCommand()
		{
			CommandType = CommandType.Text;
			CommandTimeout = 30;
			Parameters = new OleDbParameterCollection();
		}

		public OleDbCommand(string commandText, OleDbConnection connection) : this()
		{
			CommandText = commandText;
			Connection = connection;
		}

		public string CommandText { get; set; }
		public CommandType CommandType { get; set; }
		public int CommandTimeout { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		public OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			SqliteCommand command = CreateSqliteCommand();
			try
			{
				return new OleDbDataReader(command, command.ExecuteReader(behavior));
			}
			catch (SqliteException e)
			{
				command.Dispose();
				throw new OleDbException(e);
			}
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = CreateSqliteCommand())
			{
				try
				{
					return command.ExecuteNonQuery();
				}
				catch (SqliteException e)
				{
					throw new OleDbException(e);
				}
			}
		}

		internal SqliteCommand CreateSqliteCommand()
		{
			SqliteCommand command = new SqliteCommand(CommandText, Connection.SqliteConnection);
			command.CommandType = CommandType;
			command.CommandTimeout = CommandTimeout;
			// Unnamed SQLite parameters fill the ? markers by position, as Jet's do.
			foreach (object value in Parameters.Values)
			{
				SqliteParameter parameter = new SqliteParameter();
				parameter.Value = value;
				command.Parameters.Add(parameter);
			}
			return command;
		}
	}
}
