/*
 * Stands in for System.Data.OleDb.OleDbParameterCollection with the Jet provider, which binds
 * parameters to the ? markers by position: the name given to AddWithValue is only a label.
 */
namespace System.Data.OleDb
{
	using System.Collections.Generic;

	public class OleDbParameterCollection
	{
		internal readonly List<object> Values = new List<object>();

		public void AddWithValue(string parameterName, object value)
		{
			Values.Add(value);
		}
	}
}
