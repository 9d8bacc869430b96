using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;


namespace TaldaTec.TorlaNor.Migration
{
	/// <summary>
	/// Database reader. This class is abstract. Reason to make this abstract is because
	/// it need to handle more than one type of database providers.
	/// </summary>
	abstract class DbReader
	{
		/// <summary>
		/// Connection string that need to be set by the extended class.
		/// </summary>
		public abstract string ConnectionString { get; }

		/// <summary>
		/// Implementations run the finished command text and return its rows, or null on failure.
		/// Every ReadData overload ends up here.
		/// </summary>
		abstract protected DataSet GetDataSet(string s);

		/// <summary>
		/// Get the datatable from given command and the name of the table.
		/// </summary>
		/// <param name="command">Command string</param>
		/// <param name="tableName">Table name that will be stored inside the dataset. The name can be anything.</param>
		/// <returns>DataTable of the corresponding database table,
		/// or null if error occur</returns>
		abstract public DataTable GetDataTable(string command, string tableName);

		#region ReadData Overloads
		/// <summary>
		/// All-in-one overload; read and query a value database table.
		/// </summary>
		/// <param name="table">Table to use</param>
		/// <param name="field">Field to query</param>
		/// <param name="recID">Record ID to search</param>
		/// <param name="recValue">Value of the record to match</param>
		/// <param name="recType">Specify the type of the record so that to distinguish the
		/// type of the RecValue. Possible type is Integer, String and Date.</param>
		/// <param name="op">Operator used in conditional query.</param>
		/// <returns>DataSet of the queried database table/field or null if error occur</returns>
		public DataSet ReadData(string table, string field, string recID, string recValue, string recType, string op)
		{
			// Any exception, including the ArgumentException thrown below for bad input, is traced
			// and becomes a null result. Callers must check for null rather than catch.
			try
			{
				if (string.IsNullOrEmpty(table))
					return null;

				// The table name is wrapped in square brackets below, so a closing bracket inside
				// it would end the name early. Such a name is rejected.
				if (table.IndexOf(']') >= 0)
					throw new ArgumentException("Invalid table name: " + table);

				// A null or empty field selects all columns.
				string f = "*";
				if (!string.IsNullOrEmpty(field))
					f = field;
				string cmd = "select " + f + " from [" + table + "]";

				// check if we need to attach condition
				if (!string.IsNullOrEmpty(recID) && !string.IsNullOrEmpty(recValue))
				{
					// Without an operator the test is equality, e.g. recID "ID" with value "5"
					// gives "where ID=5".
					string cond = (string.IsNullOrEmpty(op)) ? "=" : op;

					// The type name is compared without case. String values are quoted with each
					// single quote doubled, so O'Neil becomes 'O''Neil'.
					if (!string.IsNullOrEmpty(recType) && recType.ToLower() == "string")
						cmd += " where " + recID + cond + "'" + recValue.Replace("'", "''") + "'";
					else if (!string.IsNullOrEmpty(recType) && recType.ToLower() == "date")
					{
						// Date values are delimited by '#', so a '#' inside the value is rejected.
						if (recValue.IndexOf('#') >= 0)
							throw new ArgumentException("Invalid date value: " + recValue);
						cmd += " where " + recID + cond + "#" + recValue + "#";
					}
					else
					{
						// Any other or missing type is taken as a number. The trimmed value must
						// parse as an invariant-culture decimal, e.g. "1.5" or "1e3", but the
						// untrimmed text is what gets appended.
						decimal number;
						if (!decimal.TryParse(recValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
							throw new ArgumentException("Invalid numeric value: " + recValue);
						cmd += " where " + recID + cond + recValue;
					}
				}

				return GetDataSet(cmd);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message + "       #Ref 1 DBReader.cs");
			}
			return null;
		}

		/// <summary>
		/// Retrieve all values from a database table.
		/// </summary>
		/// <param name="table">Table to read</param>
		/// <returns>DataSet from the specified table or null if error occur</returns>
		public DataSet ReadData(string table)
		{
			return ReadData(table, null, null, null, null, null);
		}

		/// <summary>
		/// Retrieve a value/list of values from a database table.
		/// </summary>
		/// <param name="table">Table to read</param>
		/// <param name="field">Field to query</param>
		/// <returns>DataSet from the specified table and field or null if error occur</returns>
		public DataSet ReadData(string table, string field)
		{
			return ReadData(table, field, null, null, null, null);
		}

		/// <summary>
		/// Retrieve a list of records that match the given relation.
		/// </summary>
		/// <param name="table">Table to read</param>
		/// <param name="recID">Record ID to search</param>
		/// <param name="recValue">Value of the record to match</param>
		/// <returns>DataSet from the specified table and relation or null if error occur</returns>
		public DataSet ReadData(string table, string recID, string recValue)
		{
			return ReadData(table, null, recID, recValue, null, null);
		}

		/// <summary>
		/// Retrieve a list of records that match the given relation.
		/// </summary>
		/// <param name="table">Table to read</param>
		/// <param name="recID">Record ID to search</param>
		/// <param name="recValue">Value of the record to match</param>
		/// <param name="recType">Specify the type of the record so that to distinguish the
		/// type of the RecValue. Possible type is Integer, String and Date.</param>
		/// <returns>DataSet from the specified table and relation or null if error occur</returns>
		public DataSet ReadData(string table, string recID, string recValue, string recType)
		{
			return ReadData(table, null, recID, recValue, recType, null);
		}

		/// <summary>
		/// Retrieve a value/list of values that match a given relation.
		/// </summary>
		/// <param name="table">Table to read</param>
		/// <param name="field">Field to query</param>
		/// <param name="recID">Record ID to search</param>
		/// <param name="recValue">Value of the record to match</param>
		/// <param name="recType">Specify the type of the record so that to distinguish the
		/// type of the RecValue. Possible type is Integer, String and Date.</param>
		/// <returns>DataSet from the specified table, field and relation or null if error occur</returns>
		public DataSet ReadData(string table, string field, string recID, string recValue, string recType)
		{
			return ReadData(table, field, recID, recValue, recType, null);
		}
		#endregion
		/// <summary>
		/// Get list of table in a database. Specifically only for the given database connection.
		/// </summary>
		/// <returns>DataTable of list of tables</returns>
		abstract public DataTable GetTableList();
	}
}
