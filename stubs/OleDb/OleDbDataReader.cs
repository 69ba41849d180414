/*
 * Stands in for System.Data.OleDb.OleDbDataReader with the Jet provider: reads the rows of a
 * SQLite query; Close also releases the command that produced them.
 */
namespace System.Data.OleDb
{
	using Mono.Data.Sqlite;

	public class OleDbDataReader
	{
		private readonly SqliteCommand command;
		private readonly SqliteDataReader reader;

		internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
		{
			this.command = command;
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public int GetInt32(int ordinal)
		{
			return reader.GetInt32(ordinal);
		}

		public string GetString(int ordinal)
		{
			return reader.GetString(ordinal);
		}

		public void Close()
		{
			reader.Close();
			command.Dispose();
		}
	}
}
