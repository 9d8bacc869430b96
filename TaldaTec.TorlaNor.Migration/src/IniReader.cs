using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Ini file reader. Read values from .ini file and parse it as a
/// readable value or string.
/// </summary>
public class IniReader
{
	private const int MAX_ENTRY = 32768;	// size of buffer for value-reading

	private string m_Filename;
	private string m_Section;

	/// <summary>
	/// Every read checks this first and returns its fallback without touching iniModule, which exists
	/// only when the file did.
	/// </summary>
	private bool file_exists;

	private IniReaderModule iniModule;
	private List<string> values;

	/// <summary>
	/// Constructor; this provides the inner-working with the file path.
	/// </summary>
	/// <param name="file">Path to the ini file</param>
	public IniReader(string file)
	{
		// A missing file leaves Filename null, but the object is still built and every read
		// returns its fallback.
		Filename = file;

		if (File.Exists(file))
		{
			// The file is read twice: once parsed by IniReaderModule for key lookups, once kept as
			// raw lines for the section methods.
			using (StreamReader sr = new StreamReader(file))
			{
				iniModule = new IniReaderModule(sr);
				sr.Close();
			}
			file_exists = true;
		}
		else
			file_exists = false;

		values = new List<string>();

		// Any failure here, such as a missing file, is swallowed and leaves the line list empty.
		try
		{
			using(StreamReader sr = new StreamReader(file))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
					values.Add(line);
			}
		}catch{}
	}

	#region File Fields
	/// <summary>
	/// I/O property. Used to get and set the location of the .ini file
	/// to be opened.
	/// </summary>
	public string Filename
	{
		get
		{
			return m_Filename;
		}

		set
		{
			m_Filename = (File.Exists(value)) ? value : null;
		}
	}

	/// <summary>
	/// I/O property. Used to get and set the current section used by the ini file.
	/// </summary>
	public string Section
	{
		get
		{
			return m_Section;
		}
		set
		{
			m_Section = value;
		}
	}
	#endregion

	#region Data Access

	/// <summary>
	/// Read an integer value for the given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>An integer value for the given key</returns>
	public int ReadInteger(string section, string key, int defVal)
	{
		if (!file_exists)
			return defVal;

		try
		{
			// A missing key, null value or parse failure returns defVal. Parse rejects thousands
			// separators ("1,000") and values beyond int range ("3000000000").
			return Int32.Parse(iniModule.GetValue(section, key));
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read an integer value for a specified key in a given section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>An integer value for the given key</returns>
	public int ReadInteger(string section, string key)
	{
		if (!file_exists)
			return 0;

		try
		{
			return Int32.Parse(iniModule.GetValue(section, key));
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// Read an integer value for given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>An integer value for the given key</returns>
	public int ReadInteger(string key, int defVal)
	{
		if (!file_exists)
			return defVal;

		try
		{
			return Int32.Parse(iniModule.GetValue(key));
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read an integer value for given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>An integer value for the given key</returns>
	public int ReadInteger(string key)
	{
		if (!file_exists)
			return 0;

		try
		{
			return Int32.Parse(iniModule.GetValue(key));
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// Read a string value for a given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>A string value for the given key</returns>
	public string ReadString(string section, string key, string defVal)
	{
		// A missing file returns null, not defVal. defVal is used only when the lookup throws.
		if (!file_exists)
			return null;

		try
		{
			return iniModule.GetValue(section, key);
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read a string value for a given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>A string value for the given key</returns>
	public string ReadString(string section, string key)
	{
		if (!file_exists)
			return null;

		try
		{
			return iniModule.GetValue(section, key);
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Read a string for a given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>A string value for the given key</returns>
	public string ReadString(string key)
	{
		if (!file_exists)
			return null;

		try
		{
			return iniModule.GetValue(key);
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Read a Long value for a given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>Long value for the given key</returns>
	public long ReadLong(string section, string key, long defVal)
	{
		if (!file_exists)
			return defVal;

		try
		{
			// Int64 range, so "3000000000" parses here although ReadInteger would fall back.
			return Int64.Parse(iniModule.GetValue(section, key));
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read a Long value for a given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>Long value for the given key</returns>
	public long ReadLong(string section, string key)
	{
		if (!file_exists)
			return 0;

		try
		{
			return Int64.Parse(iniModule.GetValue(section, key));
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// Read a Long value for a given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>Long value for the given key</returns>
	public long ReadLong(string key, long defVal)
	{
		if (!file_exists)
			return defVal;

		try
		{
			return Int64.Parse(iniModule.GetValue(key));
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read a Long value for a given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>Long value for the given key</returns>
	public long ReadLong(string key)
	{
		if (!file_exists)
			return 0;

		try
		{
			return Int64.Parse(iniModule.GetValue(key));
		}
		catch
		{
			return 0;
		}
	}

	/// <summary>
	/// Read a boolean value for a given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>A boolean value for the given key</returns>
	public bool ReadBoolean(string section, string key, bool defVal)
	{
		if (!file_exists)
			return defVal;

		try
		{
			// Boolean.Parse accepts only "true" or "false", ignoring case and surrounding
			// whitespace. "1" or "yes" give the fallback.
			return Boolean.Parse(iniModule.GetValue(section, key));
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read a boolean value for a given key in a specified section.
	/// </summary>
	/// <param name="section">Section to look for the key at</param>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>A boolean value for the given key</returns>
	public bool ReadBoolean(string section, string key)
	{
		if (!file_exists)
			return false;

		try
		{
			return Boolean.Parse(iniModule.GetValue(section, key));
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Read a boolean value for a given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <param name="defVal">Default value if read failed</param>
	/// <returns>A boolean value for the given key</returns>
	public bool ReadBoolean(string key, bool defVal)
	{
		// A missing file returns false, not defVal. defVal is used only when the lookup or parse
		// fails.
		if (!file_exists)
			return false;

		try
		{
			return Boolean.Parse(iniModule.GetValue(key));
		}
		catch
		{
			return defVal;
		}
	}

	/// <summary>
	/// Read a boolean value for a given key in the inner section.
	/// </summary>
	/// <param name="key">Key to read/search from the section</param>
	/// <returns>A boolean value for the given key</returns>
	public bool ReadBoolean(string key)
	{
		if (!file_exists)
			return false;

		try
		{
			return Boolean.Parse(iniModule.GetValue(key));
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Add the names of all sections in the file to the given list.
	/// </summary>
	/// <param name="ls">List that receives the section names</param>
	/// <returns>True if read succeeded, otherwise false</returns>
	public bool GetSectionNames(ref List<string> ls)
	{
		if (!file_exists)
			return false;

		try
		{
			// Any line starting with '[' counts as a header, and its first and last characters are
			// dropped, so "[Mail]" yields "Mail". A lone "[" makes Substring throw and returns
			// false, with names found before it already added.
			foreach (string s in values)
				if (s.StartsWith("["))
					ls.Add(s.Substring(1, s.Length - 2));
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Add all lines of the given section to the given list.
	/// </summary>
	/// <param name="section">Section to read</param>
	/// <param name="ls">List that receives the lines of the section</param>
	/// <returns>True if read succeeded, otherwise false</returns>
	public bool GetSectionData(string section, ref List<string> ls)
	{
		if (!file_exists)
			return false;

		try
		{
			bool flag = false;
			foreach (string s in values)
			{
				// Headers match on the full bracketed name, so section "Mail" does not match a "[MailBox]" line.
				if (s.StartsWith("[" + section + "]"))
					flag = true;
				else if (flag)
				{
					// Collection stops at the next header. Lines are kept as found, including
					// blank and comment lines.
					if (s.StartsWith("["))
						break;
					else
						ls.Add(s);
				}
			}
			// Also true when the section is absent, leaving the list unchanged.
			return true;
		}
		catch
		{
			return false;
		}
	}

	#endregion
}
