/*
 * Stands in for System.Data.OleDb.OleDbConnection with the Jet 4.0 provider, which Mono does not
 * implement. It opens the SQLite file that the connection string's Data Source names, reading
 * backslashes as directory separators, through Mono.Data.Sqlite. A missing file fails on Open, as
 * Jet does, instead of creating an empty database.
 */
namespace System.Data.OleDb
{
	using System.Data.Common;
	using System.IO;
	using Mono.Data.Sqlite;

	public class OleDbConnection
	{
		internal readonly SqliteConnection SqliteConnection;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder given = new DbConnectionStringBuilder();
			given.ConnectionString = connectionString;
			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = ((string)given["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
			sqlite.FailIfMissing = true;
			SqliteConnection = new SqliteConnection(sqlite.ConnectionString);
		}

		public void Open()
		{
			try
			{
				SqliteConnection.Open();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		public void Close()
		{
			SqliteConnection.Close();
		}
	}
}
