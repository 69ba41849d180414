/*
 * Stands in for System.Data.OleDb.OleDbDataAdapter with the Jet provider: Fill runs SelectCommand
 * on SQLite and loads the rows into the DataSet under the table mappings given.
 */
namespace System.Data.OleDb
{
	using System.Data.Common;
	using Mono.Data.Sqlite;

	public class OleDbDataAdapter
	{
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
			TableMappings = new DataTableMappingCollection();
		}

		public OleDbCommand SelectCommand { get; set; }
		public DataTableMappingCollection TableMappings { get; private set; }

		public int Fill(DataSet dataSet)
		{
			using (SqliteCommand command = SelectCommand.CreateSqliteCommand())
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
			{
				foreach (DataTableMapping mapping in TableMappings)
				{
					adapter.TableMappings.Add(mapping.SourceTable, mapping.DataSetTable);
				}
				try
				{
					return adapter.Fill(dataSet);
				}
				catch (SqliteException e)
				{
					throw new OleDbException(e);
				}
			}
		}
	}
}
