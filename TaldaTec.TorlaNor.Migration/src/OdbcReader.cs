using System;
using System.Diagnostics;
using System.Data;
using System.Data.Odbc;


namespace TaldaTec.TorlaNor.Migration
{
	/// <summary>
	/// OdbcReader is meant to read TorlaNor 4 data.
	/// </summary>
	class OdbcReader : DbReader
	{
		private string m_connectionString;

		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="dataSourceName">The ODBC data source name.</param>
		/// <param name="databaseName">The database to open.</param>
		public OdbcReader(string dataSourceName, string databaseName)
		{
			// The values go into the string as given, so a semicolon or brace in either name would
			// change the meaning of the connection string.
			m_connectionString = String.Format("DSN={0};DATABASE={1};",dataSourceName, databaseName);
		}

		/// <summary>
		/// The ODBC connection string.
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				return m_connectionString;
			}
		}

		/// <summary>
		/// Runs a command and returns its results.
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		protected override DataSet GetDataSet(string s)
		{
			// The adapter opens and closes the connection itself during Fill, so the connection is
			// not opened here.
			OdbcConnection	odbcConnection	= new OdbcConnection(ConnectionString);
			OdbcCommand		odbcCommand		= new OdbcCommand(s, odbcConnection);
			DataSet			ds				= new DataSet();
					
			try 
			{						
				OdbcDataAdapter da = new OdbcDataAdapter(odbcCommand);
				// Fill adds one table per result set, so a batch of several statements gives
				// several tables.
				da.Fill(ds);
				return ds;
			} 
			catch (OdbcException ex) 
			{
				// Failures are only traced; the caller sees null and must check for it before use.
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			} 
			catch (InvalidOperationException ex) 
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			}

			// Return indeterminate data.
			return null;
		}


		/// <summary>
		/// Runs a command and returns its results as a named table.
		/// </summary>
		/// <param name="command"></param>
		/// <param name="tableName"></param>
		/// <returns></returns>
		public override DataTable GetDataTable(string command, string tableName)
		{
			OdbcConnection	odbcConnection	= new OdbcConnection(ConnectionString);
			OdbcCommand		odbcCommand		= new OdbcCommand(command, odbcConnection);
			DataSet			ds				= new DataSet();
					
			try 
			{						
				OdbcDataAdapter da = new OdbcDataAdapter(odbcCommand);
				// Fill with a table name puts the first result set under that name, which is why
				// it can be looked up right after.
				da.Fill(ds,tableName);
				return ds.Tables[tableName];
			} 
			catch (OdbcException ex) 
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			} 
			catch (InvalidOperationException ex) 
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			}

			// Return indeterminate data.
			return null;
		}

		/// <summary>
		/// Returns the schema table listing the tables of the data source.
		/// </summary>
		/// <returns></returns>
		public override DataTable GetTableList()
		{
			// Unlike the other two methods, this one opens the connection itself, because
			// GetSchema needs an open connection.
			OdbcConnection odbcConnection = new OdbcConnection(ConnectionString);
			DataTable		schemaTable   = null;

			try 
			{
				odbcConnection.Open();
				// The rows come from the driver's own schema, so the columns and which table types
				// appear depend on the ODBC driver.
				schemaTable = odbcConnection.GetSchema("Tables");
				// If GetSchema throws, this Close is skipped and the connection is left open.
				odbcConnection.Close();
			} 
			catch (OdbcException ex) 
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			} 
			catch (InvalidOperationException ex) 
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			} 
			catch (Exception ex) 
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
			}
			return schemaTable;
		}
	}
}
