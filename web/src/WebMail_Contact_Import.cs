using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;

/// <summary>
/// One row of the CSV import's mapping grid: a field of the import and the CSV column it is read
/// from. The fields are listed in ~/App_Data/&lt;file&gt; (/fields/field/torlanor/@value), in the
/// order the import reads them by index; a field's csv/@value entries are other column names
/// that map to it.
/// </summary>
public class WebMail_Contact_Import
{
    private string m_torlanorField;
    private string m_csvField;

    public WebMail_Contact_Import(string torlanorField, string csvField)
    {
        m_torlanorField = torlanorField;
        m_csvField = csvField;
    }

    public string torlanorField { get { return m_torlanorField; } }
    public string csvField { get { return m_csvField; } }

    /// <summary>The fields of the mapping file, in file order.</summary>
    public static List<string> GetContactField(string file)
    {
        List<string> fields = new List<string>();
        foreach (XmlNode n in GetMapping(file).SelectNodes("field/torlanor"))
            fields.Add(n.Attributes["value"].Value);
        return fields;
    }

    /// <summary>The root node of the mapping file in ~/App_Data.</summary>
    public static XmlNode GetMapping(string file)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(HttpContext.Current.Server.MapPath("~/App_Data/" + file));
        return doc.DocumentElement;
    }

    /// <summary>
    /// The column of the CSV file (columns) that the field maps to: the one named like the field
    /// or like one of its csv entries, compared without case; empty when there is none.
    /// </summary>
    public static string GetMapping(XmlNode node, string field, List<string> columns)
    {
        foreach (XmlNode f in node.SelectNodes("field"))
        {
            if (f["torlanor"] == null || f["torlanor"].GetAttribute("value") != field)
                continue;
            foreach (XmlElement name in f.SelectNodes("*"))
            {
                string column = columns.Find(c => String.Equals(c, name.GetAttribute("value"), StringComparison.OrdinalIgnoreCase));
                if (column != null)
                    return column;
            }
        }
        return "";
    }
}
