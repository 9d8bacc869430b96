using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;


namespace TaldaTec.TorlaNor.Migration
{
	/// <summary>
	/// MS Access Database reader. Jet is not on this machine: the stand-in reads the same tables
	/// from the file as an SQLite database through unixODBC's SQLite3 driver (libsqliteodbc).
	/// </summary>
	class AccessReader : DbReader 
	{
		/// <summary>
		/// SQLite3 ODBC driver standing in for Jet 4.0. The file path is appended straight after
		/// this prefix to form the connection string.
		/// </summary>
		private const string provider = "Driver=SQLite3;Database=";
		private string m_Filename;
		OdbcConnection conn;
		OdbcCommand cmd;


		/// <summary>
		/// Constructor. Instantiate a new AccessReader class.
		/// </summary>
		/// <param name="file">Path to the MS Access database</param>
		public AccessReader(string file)
		{
			// Filename must be set before the connection is built because ConnectionString reads
			// it. A missing file throws here, so no connection is created.
			Filename = file;
			conn = new OdbcConnection(ConnectionString);
		}

		#region Fields and Implementations

		/// <summary>
		/// Write-read property to get/set the file or path of the
		/// working Access file.
		/// </summary>
		public string Filename
		{
			get
			{
				return m_Filename;
			}
			set
			{
				// For a missing file the field is set to null before the throw, so a failed
				// assignment also clears the previous filename.
				m_Filename = (System.IO.File.Exists(value)	// only accept existing file
					? value : null);

				// throw exceptions if file not exist
				if (m_Filename == null)
					throw new System.IO.FileNotFoundException(
						string.Format("Database {0} file not found", value));
			}
		}

		/// <summary>
		/// Read-only format of the connection string to an Access-2003 database
		/// </summary>
		public override string ConnectionString
		{
			get { return provider + this.Filename; }
		}

		/// <summary>
		/// Stream the command to the inner OleDBCommand.
		/// </summary>
		/// <param name="s">Command to be executed inside the database</param>
		/// <returns>A DataSet of Access data type or null if error occur</returns>
		override protected DataSet GetDataSet(string s)
		{
			// The connection is not opened here. The adapter opens a closed connection for Fill
			// and closes it again.
			cmd = new OdbcCommand(s, conn);
			DataSet dataSet = new DataSet();
			try
			{
				OdbcDataAdapter dataAdapter = new OdbcDataAdapter(cmd);
				dataAdapter.Fill(dataSet);
				return dataSet;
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
			return null;
		}
        /// <summary>
        /// Get the data table from the selected query
        /// </summary>
        /// <param name="command">SQL Query</param>
        /// <param name="tableName">Corresponding that contains fetched table</param>
        /// <returns><see cref="DataTable">DataTable</see> from the specific query</returns>
		public override DataTable GetDataTable(string command, string tableName)
		{
			cmd = new OdbcCommand(command, conn);
			DataSet dataSet = new DataSet();
			try
			{
				OdbcDataAdapter dataAdapter = new OdbcDataAdapter(cmd);
				dataAdapter.Fill(dataSet, tableName);
				// The table is looked up by the same name it was filled under. The name only
				// labels the result.
				return dataSet.Tables[tableName];
			}
			catch (OdbcException ex)
			{
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
			}
			catch (InvalidOperationException ex)
			{
				Trace.WriteLine(ex.Message);
				Trace.WriteLine(ex.StackTrace);
                // An InvalidOperationException is taken as a sign of an outdated data access
                // component. Both answers end the process, Yes only after opening the download
                // page.
                DialogResult dlg = MessageBox.Show("In order to continue you need to upgrade MDAC (Microsoft Data Access Component) to at least version 2.6.\nDo you want to download the MDAC version 2.8 SP1 now?", "Warning!!! Your MDAC is out of date.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dlg == System.Windows.Forms.DialogResult.Yes)
                {
                    MessageBox.Show("Please run the migiration tool again after installing MDAC.");
                    System.Diagnostics.Process sComInfo = new System.Diagnostics.Process();
                    sComInfo.StartInfo.UseShellExecute = true;
                    sComInfo.StartInfo.FileName = @"http://www.microsoft.com/downloads/en/details.aspx?familyid=78cac895-efc2-4f8e-a9e0-3a1afbd5922e&displaylang=en";
                    sComInfo.Start();
                    Environment.Exit(0);
                }
                else if (dlg == DialogResult.No)
                {
                    Environment.Exit(0);
                }
            
            }
            catch (Exception ex)
            {
                // Any other exception also ends the process, so null reaches the caller only after
                // an OdbcException.
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
                Environment.Exit(0);
            }
			return null;
		}

		/// <summary>
		/// Get table list from a selected database connection.
		/// </summary>
		/// <returns>DataTable of list of tables</returns>
		override public DataTable GetTableList()
		{
			DataTable dt = null;
			try
			{
				// The tables are listed from SQLite's catalog with the schema's column names, since
				// GetSchema is not implemented for ODBC on Mono.
				dt = GetDataTable("SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table'", "Tables");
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
			return dt;
		}
		
		#endregion 
		



	}
}
