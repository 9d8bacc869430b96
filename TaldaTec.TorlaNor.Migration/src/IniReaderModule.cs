using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Parses an .ini file into [section] key=value pairs for IniReader. Names are matched without
/// case, as Windows does; no line is taken as a comment, so a key may start with ';'. A missing
/// key gives null.
/// </summary>
public class IniReaderModule
{
	private Dictionary<string, Dictionary<string, string>> m_sections =
		new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

	public IniReaderModule(StreamReader reader)
	{
		Dictionary<string, string> section = Section("");
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.StartsWith("[") && line.EndsWith("]"))
				section = Section(line.Substring(1, line.Length - 2).Trim());
			else if (line.IndexOf('=') > 0)
			{
				string key = line.Substring(0, line.IndexOf('=')).Trim();
				if (!section.ContainsKey(key))
					section[key] = line.Substring(line.IndexOf('=') + 1).Trim();
			}
		}
	}

	private Dictionary<string, string> Section(string name)
	{
		if (!m_sections.ContainsKey(name))
			m_sections[name] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		return m_sections[name];
	}

	public string GetValue(string section, string key)
	{
		Dictionary<string, string> values;
		string value;
		if (m_sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
			return value;
		return null;
	}

	/// <summary>
	/// The key's value in the first section that holds it.
	/// </summary>
	public string GetValue(string key)
	{
		foreach (Dictionary<string, string> values in m_sections.Values)
			if (values.ContainsKey(key))
				return values[key];
		return null;
	}
}
