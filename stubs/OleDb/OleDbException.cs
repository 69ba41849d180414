/*
 * Stands in for System.Data.OleDb.OleDbException: the error the Jet provider raises. The stand-in
 * raises it for any SQLite error, carrying SQLite's message.
 */
namespace System.Data.OleDb
{
	using System.Data.Common;
	using Mono.Data.Sqlite;

	public sealed class OleDbException : DbException
	{
		internal OleDbException(SqliteException e) : base(e.Message, e)
		{
		}
	}
}
