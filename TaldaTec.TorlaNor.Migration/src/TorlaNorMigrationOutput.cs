using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security;


namespace TaldaTec.TorlaNor.Migration
{
	/// <summary>
	/// Writes migration messages to the console.
	/// </summary>
	public class TorlaNorMigrationOutput
	{
		public TorlaNorMigrationOutput()
		{
			
		}

		/// <summary>
		/// Each call ends the line, so a null or empty text prints a blank line.
		/// </summary>
		public void write(string text)
		{
			Console.Out.WriteLine(text);
		}

		~TorlaNorMigrationOutput()
		{
		}
	}
}
