using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;


namespace TaldaTec.TorlaNor.Migration
{
	/// <summary>
	/// MS Access Database reader.
	/// </summary>
	class AccessReader : DbReader 
	{
		/// <summary>
		/// Jet 4.0 OLE DB provider. The file path is appended straight after this prefix to form
		/// the connection string.
		/// </summary>
		private const string provider = "Provider=Microsoft.Jet.OleDb.4.0;data source=";
		private string m_Filename;
		OleDbConnection conn;
		OleDbCommand cmd;


		/// <summary>
		/// Constructor. Instantiate a new AccessReader class.
		/// </summary>
		/// <param name="file">Path to the MS Access database</param>
		public AccessReader(string file)
		{
			// Filename must be set before the connection is built because ConnectionString reads
			// it. A missing file throws here, so no connection is created.
			Filename = file;
			conn = new OleDbConnection(ConnectionString);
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
			cmd = new OleDbCommand(s, conn);
			DataSet dataSet = new DataSet();
			try
			{
				OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmd);
				dataAdapter.Fill(dataSet);
				return dataSet;
			}
			catch (OleDbException ex)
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
			cmd = new OleDbCommand(command, conn);
			DataSet dataSet = new DataSet();
			try
			{
				OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmd);
				dataAdapter.Fill(dataSet, tableName);
				// The table is looked up by the same name it was filled under. The name only
				// labels the result.
				return dataSet.Tables[tableName];
			}
			catch (OleDbException ex)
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
                // an OleDbException.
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
				// Restrictions run catalog, schema, table name, table type. Only the type is set,
				// so only objects of type "Table" are listed.
				string[] restrictions = new string[4];
				restrictions[3] = "Table";
				// GetSchema needs an open connection. On failure the result stays null.
				conn.Open();
				dt = conn.GetSchema("Tables", restrictions);
				conn.Close();
			}
			catch (OleDbException ex)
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
