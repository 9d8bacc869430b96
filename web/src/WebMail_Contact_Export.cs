/*
 * Turns a contact folder into a CSV file, or a single contact into a vCard object. ExportCSV
 * creates a new subfolder under the contact export path and reads every item summary from the
 * folder. DisplayContact then picks one of three column layouts from the export type string and
 * fills one DataTable row per contact. CreateCSVFile writes that table to export.csv in the
 * subfolder, and the caller gets the subfolder id back through the out parameter. GetVCard is not
 * part of the CSV path; it maps one contact's names, emails, phones, addresses and web pages onto
 * a Thought.vCards object.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using TaldaTec.TorlaNor.Config;

using Thought.vCards;
using Resources;

/// <summary>
/// Holds only static members and keeps no instance state, so each call works on its own DataTable
/// or vCard.
/// </summary>
public class WebMail_Contact_Export
{
    /// <summary>
    /// Returns an empty string on success, because the return is reached only when CreateCSVFile
    /// reported no error; every failure is raised as an exception instead. The path of the written
    /// file is not returned; callers find the file through the out folder id, which names the
    /// subfolder holding export.csv.
    /// </summary>
    public static string ExportCSV(ITorlaNorFolder objFolder, string strType, out string folder)
    {
        string result = null;
        // The id is assigned before the try block, so the out parameter holds a value even when
        // the method throws. In that case it is the raw id, not the URL-encoded one set at the
        // end.
        folder = TorlaNorUtils.GenerateUniqueID();
        try
        {
            // A null folder is reported with the translated folder-not-found message, instead of a
            // NullReferenceException from ItemsCount further down.
            if (objFolder == null)
            {
                throw new Exception(Resources.Translation.ExceptionFolderNotFound);
            }

            // The returned path is joined directly to the id with no separator, so it must already
            // end with a directory separator for the subfolder to sit inside it.
            string exportpath = WebMail_Utility.GetContactExportPath(true);

            // Each export gets its own subfolder named by the generated id, so exports with
            // different ids write to different export.csv files. Example: with export path E and
            // id X the file becomes E + X + separator + export.csv.
            string folderpath = exportpath + folder + Path.DirectorySeparatorChar;
            if (!Directory.Exists(folderpath))
            {
                Directory.CreateDirectory(folderpath);
            }
            // result is the full path of export.csv in the new subfolder. It is passed to
            // CreateCSVFile but is not returned to the caller.
            result = folderpath + "export.csv";

            // Requests items from index 0 with a count equal to ItemsCount, so the whole folder
            // goes into one table in a single call.
            List<ITorlaNorFolderItem> objSummary = objFolder.GetItemSummary(0, objFolder.ItemsCount);
            DataTable dt = WebMail_Contact_Export.DisplayContact(objSummary, strType);

            // CreateCSVFile signals failure by returning a message; an empty string means the file
            // was written.
            string strError = WebMail_CommonFunctions.CreateCSVFile(dt, result);
            if (strError != "")
            {
                // Single quotes in the message are swapped for backticks before it becomes the
                // exception text.
                strError = strError.Replace('\'', '`');
                throw new Exception(strError);
            }

            // The id is encoded only after the file is written, so the id handed back can be
            // placed in a URL. Code that rebuilds the disk path from it has to undo the encoding
            // when the encoding changed the id.
            folder = HttpContext.Current.Server.UrlEncode(folder);

            return strError;
        }
        catch (Exception e)
        {
            throw e;
        }
    }
    /// <summary>
    /// Chooses the column layout from strType. The Outlook, Torlanor and Outlook Express types
    /// share one builder, which varies a few columns by type; IncrediMail and Thunderbird each have
    /// their own. Any other strType gives an empty table with no columns, which ExportCSV then
    /// passes to CreateCSVFile as it is.
    /// </summary>
    private static DataTable DisplayContact(List<ITorlaNorFolderItem> objSummary, string strType)
    {
        // The table is created here and filled by the chosen builder, which adds its own columns
        // before any rows.
        DataTable dt = new DataTable();
        if (strType == WebMail_Common_Contact.exportOutlook
            || strType == WebMail_Common_Contact.exportTorlanor
            || strType == WebMail_Common_Contact.exportOutlookExpress)
        {
            return WebMail_Contact_Export.DisplayContact_ExportOutlook(objSummary, dt, strType);
        }
        else if (strType == WebMail_Common_Contact.exportIncrediMail)
        {
            return WebMail_Contact_Export.DisplayContact_ExportIncrediMail(objSummary, dt);
        }
        else if (strType == WebMail_Common_Contact.exportThunderbird)
        {
            return WebMail_Contact_Export.DisplayContact_ExportThunderbird(objSummary, dt);
        }
        else if (strType == WebMail_Common_Contact.exportOutlook)
        {
            return WebMail_Contact_Export.DisplayContact_ExportOutlook(objSummary, dt, strType);
        }
        return dt;
    }
    /// <summary>
    /// The column order defines the row indexes used below: 0–3 names, 4 first email, 5–13 home
    /// fields and mobile, 14–26 business fields, 27 notes, 28–29 title and suffix, 30 categories,
    /// 31–32 second and third emails, 33 other phone, and 34 DisplayAs for Torlanor only. Adding or
    /// moving a column shifts every later index, so the dr[n] assignments must change with it.
    /// </summary>
    private static DataTable DisplayContact_ExportOutlook(List<ITorlaNorFolderItem> objSummary, DataTable dt, string strType)
    {
        dt.Columns.Add("First Name");
        dt.Columns.Add("Last Name");
        dt.Columns.Add("Middle Name");
        dt.Columns.Add("Name");
        dt.Columns.Add("E-mail Address");
        dt.Columns.Add("Home Street");
        dt.Columns.Add("Home City");
        dt.Columns.Add("Home Postal Code");
        dt.Columns.Add("Home State");
        // Only the Outlook type gets the plain Country headers; Torlanor and Outlook Express get
        // the Country/Region form. The data written to these columns is the same either way.
        if (strType == WebMail_Common_Contact.exportOutlook)
        {
            dt.Columns.Add("Home Country");
        }
        else
        {
            dt.Columns.Add("Home Country/Region");
        }
        dt.Columns.Add("Home Phone");
        dt.Columns.Add("Home Fax");
        dt.Columns.Add("Mobile Phone");
        dt.Columns.Add("Personal Web Page");
        dt.Columns.Add("Business Street");
        dt.Columns.Add("Business City");
        dt.Columns.Add("Business Postal Code");
        dt.Columns.Add("Business State");
        if (strType == WebMail_Common_Contact.exportOutlook)
        {
            dt.Columns.Add("Business Country");
        }
        else
        {
            dt.Columns.Add("Business Country/Region");
        }
        dt.Columns.Add("Business Web Page");
        dt.Columns.Add("Business Phone");
        dt.Columns.Add("Business Fax");
        dt.Columns.Add("Pager");
        dt.Columns.Add("Company");
        dt.Columns.Add("Job Title");
        dt.Columns.Add("Department");
        dt.Columns.Add("Office Location");
        dt.Columns.Add("Notes");
        dt.Columns.Add("Title");
        dt.Columns.Add("Suffix");
        dt.Columns.Add("Categories");
        dt.Columns.Add("E-mail 2 Address");
        dt.Columns.Add("E-mail 3 Address");
        dt.Columns.Add("Other Phone");
        // The DisplayAs column exists only for Torlanor, and dr[34] is written only under the same
        // check further down. Writing it for another type would throw, because the row has no
        // column 34.
        if (strType == WebMail_Common_Contact.exportTorlanor)
        {
            dt.Columns.Add("DisplayAs");
        }
        // A null summary list still yields a table: one row with the translated item-count message
        // in the first column and every other cell left unset.
        if (objSummary == null)
        {
            DataRow dr = dt.NewRow();
            dr[0] = Resources.Translation.ExceptionItemCount;
            dt.Rows.Add(dr);
            return dt;
        }
        for (int i = 0; i < objSummary.Count; i++)
        {
            // Each summary item must be a TorlaNorContactBase. The as-cast gives null otherwise,
            // and the next member access uses the result without a check.
            TorlaNorContactBase objContact = objSummary[i] as TorlaNorContactBase;
            // These strings start empty so that a contact without the data writes empty text. With
            // no notes, the Notes cell still becomes two quote characters once it is wrapped
            // further down.
            string old = "";
            string email1 = "";
            string email2 = "";
            string email3 = "";
            string notes = "";
            DataRow dr = dt.NewRow();
            if (objContact.Categories != null)
            {
                List<string> objCategories = objContact.Categories;
                StringBuilder sb = new StringBuilder();
                // Joins the categories with semicolons and no trailing separator. old is refreshed
                // on every pass, so after the loop it holds the full list. Example: [Work,
                // Friends] gives Work;Friends, and an empty list leaves old as an empty string.
                for (int j = 0; j < objCategories.Count; j++)
                {
                    if (j < objCategories.Count - 1)
                    {
                        sb.Append(objCategories[j] + ";");
                    }
                    else
                    {
                        sb.Append(objCategories[j]);
                    }
                    old = sb.ToString();
                }
            }
            if (objContact.PersonalInfo != null)
            {
                // A missing Name nulls the name cells and also title and suffix, which sit at
                // columns 28 and 29 rather than next to the other name columns.
                if (objContact.PersonalInfo.Name != null)
                {
                    dr[0] = objContact.PersonalInfo.Name.NameFirst;
                    dr[1] = objContact.PersonalInfo.Name.NameLast;
                    dr[2] = objContact.PersonalInfo.Name.NameMiddle;
                    dr[3] = objContact.PersonalInfo.Name.NameFull;
                    dr[28] = objContact.PersonalInfo.Name.NameTitle;
                    dr[29] = objContact.PersonalInfo.Name.NameSuffix;
                }
                else
                {
                    dr[0] = null;
                    dr[1] = null;
                    dr[2] = null;
                    dr[3] = null;
                    dr[28] = null;
                    dr[29] = null;
                }
                // Notes are read through a cast to TorlaNorPersonalInfo, so PersonalInfo must be
                // that type whenever it is set, or the cast throws InvalidCastException.
                if (!String.IsNullOrEmpty(((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes))
                {
                    // Embedded quotes are doubled, and a CRLF is appended when the original notes
                    // contain a quote after the first character. Example: say "hi" becomes say
                    // ""hi"" plus CRLF, which is later wrapped in quotes in column 27. Notes whose
                    // only quote is at position 0 get no CRLF, because IndexOf returns 0.
                    notes = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes.Replace("\"", "\"\"");
                    if (((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes.IndexOf("\"") > 0)
                    {
                        notes += "\r\n";
                    }
                }
                // Only the first three addresses are exported, each passed through returnString;
                // extra entries are ignored and missing ones stay empty.
                List<string> emails = objContact.PersonalInfo.Emails;
                if (emails != null)
                {
                    if (emails.Count > 0)
                    {
                        email1 = WebMail_CommonFunctions.returnString(emails[0]);
                    }
                    if (emails.Count > 1)
                    {
                        email2 = WebMail_CommonFunctions.returnString(emails[1]);
                    }
                    if (emails.Count > 2)
                    {
                        email3 = WebMail_CommonFunctions.returnString(emails[2]);
                    }
                }
                if (strType == WebMail_Common_Contact.exportTorlanor)
                {
                    dr[34] = objContact.PersonalInfo.DisplayAs;
                }
                dr[12] = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Mobile;
                dr[33] = ((TorlaNorPersonalInfo)objContact.PersonalInfo).OtherPhone;
            }
            else
            {
                // With no PersonalInfo, every cell that branch would fill is set to null. The
                // email and notes strings stay empty and are still written after the branches.
                dr[0] = null;
                dr[1] = null;
                dr[2] = null;
                dr[3] = null;
                dr[28] = null;
                dr[29] = null;
                dr[12] = null;
                dr[33] = null;
            }
            // Written outside the PersonalInfo branch, so the column always gets a string, which
            // is empty when the contact has no email.
            dr[4] = email1;
            // For home data, a missing HomeInfo or a missing Address nulls exactly the cells it
            // would have filled, so every column of the row is assigned either way.
            if (objContact.HomeInfo != null)
            {
                if (objContact.HomeInfo.Address != null)
                {
                    dr[5] = objContact.HomeInfo.Address.Street;
                    dr[6] = objContact.HomeInfo.Address.City;
                    dr[7] = objContact.HomeInfo.Address.PostalCode;
                    dr[8] = objContact.HomeInfo.Address.State;
                    dr[9] = objContact.HomeInfo.Address.Country;
                }
                else
                {
                    dr[5] = null;
                    dr[6] = null;
                    dr[7] = null;
                    dr[8] = null;
                    dr[9] = null;
                }
                // Home phone, fax and website come from HomeInfo itself, so they are written even
                // when the home address is missing.
                dr[10] = objContact.HomeInfo.Phone;
                dr[11] = objContact.HomeInfo.Fax;
                dr[13] = objContact.HomeInfo.Website;
            }
            else
            {
                dr[5] = null;
                dr[6] = null;
                dr[7] = null;
                dr[8] = null;
                dr[9] = null;
                dr[10] = null;
                dr[11] = null;
                dr[13] = null;
            }

            // Business fields fill columns 14 to 26. The address block and the other business
            // fields are checked separately, as with the home data.
            if (objContact.BusinessInfo != null)
            {
                if (objContact.BusinessInfo.Address != null)
                {
                    dr[14] = objContact.BusinessInfo.Address.Street;
                    dr[15] = objContact.BusinessInfo.Address.City;
                    dr[16] = objContact.BusinessInfo.Address.PostalCode;
                    dr[17] = objContact.BusinessInfo.Address.State;
                    dr[18] = objContact.BusinessInfo.Address.Country;
                }
                else
                {
                    dr[14] = null;
                    dr[15] = null;
                    dr[16] = null;
                    dr[17] = null;
                    dr[18] = null;
                }
                dr[19] = objContact.BusinessInfo.Website;
                dr[20] = objContact.BusinessInfo.Phone;
                dr[21] = objContact.BusinessInfo.Fax;
                dr[22] = objContact.BusinessInfo.Pager;
                dr[23] = objContact.BusinessInfo.Company;
                dr[24] = objContact.BusinessInfo.JobTitle;
                dr[25] = objContact.BusinessInfo.Department;
                dr[26] = objContact.BusinessInfo.Office;
            }
            else
            {
                dr[14] = null;
                dr[15] = null;
                dr[16] = null;
                dr[17] = null;
                dr[18] = null;
                dr[19] = null;
                dr[20] = null;
                dr[21] = null;
                dr[22] = null;
                dr[23] = null;
                dr[24] = null;
                dr[25] = null;
                dr[26] = null;
            }

            // The notes are wrapped in quote characters here, on top of the quote doubling above.
            dr[27] = "\"" + notes + "\"";
            // Categories, the second email and the third email fill columns 30 to 32.
            dr[30] = old;
            dr[31] = email2;
            dr[32] = email3;
            dt.Rows.Add(dr);
        }

        return dt;
    }

    /// <summary>
    /// IncrediMail layout: 0 first, 1 middle, 2 last (Second name), 3 full name, 4 email, 5 title,
    /// 6 notes (Comment), 7 Favorite, 8–16 home fields and mobile, 17–27 business fields. The home
    /// state column comes before the zip column, so the indexes differ from the Outlook builder and
    /// must be kept in step with this header order.
    /// </summary>
    private static DataTable DisplayContact_ExportIncrediMail(List<ITorlaNorFolderItem> objSummary, DataTable dt)
    {

        dt.Columns.Add("First name");
        dt.Columns.Add("Middle name");
        dt.Columns.Add("Second name");
        dt.Columns.Add("Display name");
        dt.Columns.Add("E-Mail");
        dt.Columns.Add("Title");
        dt.Columns.Add("Comment");
        dt.Columns.Add("Favorite");
        dt.Columns.Add("Home phone");
        dt.Columns.Add("Home street address");
        dt.Columns.Add("Home city");
        dt.Columns.Add("Home state province");
        dt.Columns.Add("Home zip code");
        dt.Columns.Add("Home country region");
        dt.Columns.Add("Home fax");
        dt.Columns.Add("Mobile phone");
        dt.Columns.Add("Home web page");
        dt.Columns.Add("Business Phone");
        dt.Columns.Add("Company");
        dt.Columns.Add("Business city address");
        dt.Columns.Add("Business state province");
        dt.Columns.Add("Business street address");
        dt.Columns.Add("Bsiness zip code");
        dt.Columns.Add("Business country region");
        dt.Columns.Add("Job title");
        dt.Columns.Add("Business fax");
        dt.Columns.Add("Pager");
        dt.Columns.Add("Business web page");

        if (objSummary == null)
        {
            DataRow dr = dt.NewRow();
            dr[0] = Resources.Translation.ExceptionItemCount;
            dt.Rows.Add(dr);
            return dt;
        }
        for (int i = 0; i < objSummary.Count; i++)
        {
            // Same precondition as the Outlook builder: each item must cast to
            // TorlaNorContactBase.
            TorlaNorContactBase objContact = objSummary[i] as TorlaNorContactBase;
            string email1 = "";
            string notes = "";
            DataRow dr = dt.NewRow();
            if (objContact.PersonalInfo != null)
            {
                if (objContact.PersonalInfo.Name != null)
                {
                    dr[0] = objContact.PersonalInfo.Name.NameFirst;
                    dr[1] = objContact.PersonalInfo.Name.NameMiddle;
                    dr[2] = objContact.PersonalInfo.Name.NameLast;
                    dr[3] = objContact.PersonalInfo.Name.NameFull;
                    dr[5] = objContact.PersonalInfo.Name.NameTitle;
                }
                else
                {
                    dr[0] = null;
                    dr[1] = null;
                    dr[2] = null;
                    dr[3] = null;
                    dr[5] = null;
                }

                if (!String.IsNullOrEmpty(((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes))
                {
                    // Notes are not quoted in this layout. Each CRLF becomes two spaces, so the
                    // notes text holds no CRLF pair. Example: line1 CRLF line2 becomes line1, two
                    // spaces, line2. A lone LF or CR is left as it is.
                    notes = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes;
                    notes = notes.Replace("\r\n", "  ");
                }
                List<string> emails = objContact.PersonalInfo.Emails;
                // Only the first email is exported in this layout.
                if (emails != null && emails.Count > 0)
                {
                    email1 = WebMail_CommonFunctions.returnString(emails[0]);
                }

                dr[15] = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Mobile;
            }
            else
            {
                dr[0] = null;
                dr[1] = null;
                dr[2] = null;
                dr[3] = null;
                dr[5] = null;
                dr[15] = null;
            }
            if (objContact.HomeInfo != null)
            {
                if (objContact.HomeInfo.Address != null)
                {
                    dr[9] = objContact.HomeInfo.Address.Street;
                    dr[10] = objContact.HomeInfo.Address.City;
                    dr[11] = objContact.HomeInfo.Address.State;
                    dr[12] = objContact.HomeInfo.Address.PostalCode;
                    dr[13] = objContact.HomeInfo.Address.Country;
                }
                else
                {
                    dr[9] = null;
                    dr[10] = null;
                    dr[11] = null;
                    dr[12] = null;
                    dr[13] = null;
                }
                // Home phone, fax and website come from HomeInfo itself and are written even
                // without a home address.
                dr[8] = objContact.HomeInfo.Phone;
                dr[14] = objContact.HomeInfo.Fax;
                dr[16] = objContact.HomeInfo.Website;
            }
            else
            {
                dr[9] = null;
                dr[10] = null;
                dr[11] = null;
                dr[12] = null;
                dr[13] = null;
                dr[8] = null;
                dr[14] = null;
                dr[16] = null;
            }

            if (objContact.BusinessInfo != null)
            {
                // Every business cell, including phone, company, job title, fax, pager and web
                // page, is filled only when the business address exists. A business record without
                // an address leaves the whole block null.
                if (objContact.BusinessInfo.Address != null)
                {
                    dr[17] = objContact.BusinessInfo.Phone;
                    dr[18] = objContact.BusinessInfo.Company;
                    dr[19] = objContact.BusinessInfo.Address.City;
                    dr[20] = objContact.BusinessInfo.Address.State;
                    dr[21] = objContact.BusinessInfo.Address.Street;
                    dr[22] = objContact.BusinessInfo.Address.PostalCode;
                    dr[23] = objContact.BusinessInfo.Address.Country;
                    dr[24] = objContact.BusinessInfo.JobTitle;
                    dr[25] = objContact.BusinessInfo.Fax;
                    dr[26] = objContact.BusinessInfo.Pager;
                    dr[27] = objContact.BusinessInfo.Website;
                }
                else
                {
                    dr[17] = null;
                    dr[18] = null;
                    dr[19] = null;
                    dr[20] = null;
                    dr[21] = null;
                    dr[22] = null;
                    dr[23] = null;
                    dr[24] = null;
                    dr[25] = null;
                    dr[26] = null;
                    dr[27] = null;
                }
            }
            else
            {
                dr[17] = null;
                dr[18] = null;
                dr[19] = null;
                dr[20] = null;
                dr[21] = null;
                dr[22] = null;
                dr[23] = null;
                dr[24] = null;
                dr[25] = null;
                dr[26] = null;
                dr[27] = null;
            }

            dr[4] = email1;
            dr[6] = notes;
            // The Favorite column is always written as an empty string.
            dr[7] = "";

            dt.Rows.Add(dr);
        }

        return dt;
    }
    /// <summary>
    /// Thunderbird layout of 36 columns: 0 first, 1 last, 2 display name, 3 Nickname, 4–5 the first
    /// two emails, 6–10 work phone, home phone, fax, pager and mobile, 11–16 home address, 17–22
    /// work address, 23–27 job title, department, organization and two web pages, 28–34 birth and
    /// custom columns, and 35 notes.
    /// </summary>
    private static DataTable DisplayContact_ExportThunderbird(List<ITorlaNorFolderItem> objSummary, DataTable dt)
    {
        dt.Columns.Add("First Name");
        dt.Columns.Add("Last Name");
        dt.Columns.Add("Display Name");
        dt.Columns.Add("Nickname");
        dt.Columns.Add("Primary Email");
        dt.Columns.Add("Secondary Email");
        dt.Columns.Add("Work Phone");
        dt.Columns.Add("Home Phone");
        dt.Columns.Add("Fax Number");
        dt.Columns.Add("Pager Number");
        dt.Columns.Add("Mobile Number");
        dt.Columns.Add("Home Address");
        dt.Columns.Add("Home Address 2");
        dt.Columns.Add("Home City");
        dt.Columns.Add("Home State");
        dt.Columns.Add("Home ZipCode");
        dt.Columns.Add("Home Country");
        dt.Columns.Add("Work Address");
        dt.Columns.Add("Work Address 2");
        dt.Columns.Add("Work City");
        dt.Columns.Add("Work State");
        dt.Columns.Add("Work ZipCode");
        dt.Columns.Add("Work Country");
        dt.Columns.Add("Job Title");
        dt.Columns.Add("Department");
        dt.Columns.Add("Organization");
        dt.Columns.Add("Web Page 1");
        dt.Columns.Add("Web Page 2");
        dt.Columns.Add("Birth Year");
        dt.Columns.Add("Birth Month");
        dt.Columns.Add("Birth Day");
        dt.Columns.Add("Custom 1");
        dt.Columns.Add("Custom 2");
        dt.Columns.Add("Custom 3");
        dt.Columns.Add("Custom 4");
        dt.Columns.Add("Notes");
        if (objSummary == null)
        {
            DataRow dr = dt.NewRow();
            dr[0] = Resources.Translation.ExceptionItemCount;
            dt.Rows.Add(dr);
            return dt;
        }
        for (int i = 0; i < objSummary.Count; i++)
        {
            TorlaNorContactBase objContact = objSummary[i] as TorlaNorContactBase;
            string notes = "";
            string email1 = "";
            string email2 = "";
            DataRow dr = dt.NewRow();
            if (objContact.PersonalInfo != null)
            {
                if (objContact.PersonalInfo.Name != null)
                {
                    dr[0] = objContact.PersonalInfo.Name.NameFirst;
                    dr[1] = objContact.PersonalInfo.Name.NameLast;
                    // The Nickname column receives the middle name.
                    dr[3] = objContact.PersonalInfo.Name.NameMiddle;
                }
                else
                {
                    dr[0] = null;
                    dr[1] = null;
                    dr[3] = null;
                }
                if (!String.IsNullOrEmpty(((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes))
                {
                    notes = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes;
                    notes = notes.Replace("\"", "\"\"");
                    // Same quote doubling and conditional CRLF as the Outlook layout. Example: a
                    // "b becomes a ""b plus CRLF.
                    if (((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes.IndexOf("\"") > 0)
                    {
                        notes += "\r\n";
                    }
                }
                List<string> emails = objContact.PersonalInfo.Emails;
                if (emails != null)
                {
                    if (emails.Count > 0)
                    {
                        email1 = WebMail_CommonFunctions.returnString(emails[0]);
                    }
                    if (emails.Count > 1)
                    {
                        email2 = WebMail_CommonFunctions.returnString(emails[1]);
                    }

                }
                // Display Name comes from DisplayAs, not from the full name that the other layouts
                // use.
                dr[2] = objContact.PersonalInfo.DisplayAs;
                dr[10] = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Mobile;
            }
            else
            {
                dr[0] = null;
                dr[1] = null;
                dr[3] = null;
                dr[2] = null;
                dr[10] = null;
            }

            if (objContact.HomeInfo != null)
            {
                if (objContact.HomeInfo.Address != null)
                {
                    dr[11] = objContact.HomeInfo.Address.Street;
                    // Address 2 has no source field and is written as an empty string in every
                    // branch.
                    dr[12] = "";
                    dr[13] = objContact.HomeInfo.Address.City;
                    dr[14] = objContact.HomeInfo.Address.State;
                    dr[15] = objContact.HomeInfo.Address.PostalCode;
                    dr[16] = objContact.HomeInfo.Address.Country;
                }
                else
                {
                    dr[11] = null;
                    dr[12] = "";
                    dr[13] = null;
                    dr[14] = null;
                    dr[15] = null;
                    dr[16] = null;
                }
                dr[7] = objContact.HomeInfo.Phone;
                // Home fax goes to the single Fax Number column, and business fax is not exported
                // in this layout.
                dr[8] = objContact.HomeInfo.Fax;
                // Web Page 2 holds the home website; Web Page 1 gets the business website below.
                dr[27] = objContact.HomeInfo.Website;
            }
            else
            {
                dr[11] = null;
                dr[12] = "";
                dr[13] = null;
                dr[14] = null;
                dr[15] = null;
                dr[16] = null;
                dr[7] = null;
                dr[8] = null;
                dr[27] = null;
            }

            if (objContact.BusinessInfo != null)
            {
                if (objContact.BusinessInfo.Address != null)
                {
                    dr[17] = objContact.BusinessInfo.Address.Street;
                    dr[18] = "";
                    dr[19] = objContact.BusinessInfo.Address.City;
                    dr[20] = objContact.BusinessInfo.Address.State;
                    dr[21] = objContact.BusinessInfo.Address.PostalCode;
                    dr[22] = objContact.BusinessInfo.Address.Country;
                }
                else
                {
                    dr[17] = null;
                    dr[18] = "";
                    dr[19] = null;
                    dr[20] = null;
                    dr[21] = null;
                    dr[22] = null;
                }
                // Work phone, pager, job title, department, organization and Web Page 1 come from
                // BusinessInfo itself and are written even without a business address.
                dr[6] = objContact.BusinessInfo.Phone;
                dr[9] = objContact.BusinessInfo.Pager;
                dr[23] = objContact.BusinessInfo.JobTitle;
                dr[24] = objContact.BusinessInfo.Department;
                dr[25] = objContact.BusinessInfo.Company;
                dr[26] = objContact.BusinessInfo.Website;
            }
            else
            {
                dr[17] = null;
                dr[18] = "";
                dr[19] = null;
                dr[20] = null;
                dr[21] = null;
                dr[22] = null;
                dr[6] = null;
                dr[9] = null;
                dr[23] = null;
                dr[24] = null;
                dr[25] = null;
                dr[26] = null;
            }

            dr[4] = email1;
            dr[5] = email2;
            // Birth date and custom columns 28 to 34 have no source and are written empty, so the
            // row has a value in every column.
            dr[28] = "";
            dr[29] = "";
            dr[30] = "";
            dr[31] = "";
            dr[32] = "";
            dr[33] = "";
            dr[34] = "";
            // Notes are wrapped in quotes as in the Outlook layout; empty notes give two quote
            // characters.
            dr[35] = "\"" + notes + "\"";

            dt.Rows.Add(dr);
        }

        return dt;
    }
    /// <summary>
    /// Requires PersonalInfo, its Name, BusinessInfo, HomeInfo and Categories to be non-null,
    /// because each is dereferenced without a check. The optional card parts (notes, emails,
    /// phones, addresses and web pages) are added only when their source value differs from the
    /// empty string.
    /// </summary>
    public static vCard GetVCard(TorlaNorContactBase objContact)
    {
        string categories = "";
        string email1 = "";
        string email2 = "";
        string email3 = "";
        List<string> objCategories = objContact.Categories;
        for (int j = 0; j < objCategories.Count; j++)
        {
            categories = WebMail_CommonFunctions.replaceString(categories, objCategories[j], ";");
        }
        // Reads up to three emails. A short list throws at the first missing index, and the empty
        // catch keeps what was already read. Example: with two addresses, email1 and email2 are
        // set, emails[2] throws, and email3 stays empty; a null list leaves all three empty.
        try
        {
            List<string> emails = objContact.PersonalInfo.Emails;
            email1 = WebMail_CommonFunctions.returnString(emails[0]);
            email2 = WebMail_CommonFunctions.returnString(emails[1]);
            email3 = WebMail_CommonFunctions.returnString(emails[2]);
        }
        catch
        { }
        vCard vCard = new vCard();
        vCard.GivenName = objContact.PersonalInfo.Name.NameFirst;
        vCard.FamilyName = objContact.PersonalInfo.Name.NameLast;
        // FormattedName comes from DisplayAs rather than from the full name.
        vCard.FormattedName = objContact.PersonalInfo.DisplayAs;
        vCard.AdditionalNames = objContact.PersonalInfo.Name.NameMiddle;
        vCard.NamePrefix = objContact.PersonalInfo.Name.NameTitle;
        vCard.NameSuffix = objContact.PersonalInfo.Name.NameSuffix;
        vCard.Title = objContact.BusinessInfo.JobTitle;
        vCard.Department = objContact.BusinessInfo.Department;
        // Organization is the company and the department joined by a semicolon, matching the
        // component layout of a vCard ORG value. With no department the value ends in a trailing
        // semicolon.
        vCard.Organization = objContact.BusinessInfo.Company + ";" + objContact.BusinessInfo.Department;
        vCard.Office = objContact.BusinessInfo.Office;
        string Notes = "";
        // Notes get the same quote doubling and conditional CRLF as the CSV columns, but are not
        // wrapped in quotes, and they go in as a single Notes entry.
        if (((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes != "" && ((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes != null)
        {
            Notes = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes.Replace("\"", "\"\"");
            if (((TorlaNorPersonalInfo)objContact.PersonalInfo).Notes.IndexOf("\"") > 0)
            {
                Notes += "\r\n";
            }
            vCard.Notes.Add(Notes);
        }
        if (email1 != "")
        {
            vCardEmailAddress vCardEmailAddress1 = new vCardEmailAddress();
            // Only the first address is marked preferred; the second and third are added unmarked,
            // in list order.
            vCardEmailAddress1.IsPreferred = true;
            vCardEmailAddress1.Address = email1;
            vCard.EmailAddresses.Add(vCardEmailAddress1);
        }

        if (email2 != "")
        {
            vCardEmailAddress vCardEmailAddress2 = new vCardEmailAddress();
            vCardEmailAddress2.Address = email2;
            vCard.EmailAddresses.Add(vCardEmailAddress2);
        }
        if (email3 != "")
        {
            vCardEmailAddress vCardEmailAddress3 = new vCardEmailAddress();
            vCardEmailAddress3.Address = email3;
            vCard.EmailAddresses.Add(vCardEmailAddress3);
        }
        // Each phone kind becomes its own vCardPhone flagged as voice or fax and as work, home,
        // cellular or pager. The phones are added in this fixed order.
        if (objContact.BusinessInfo.Phone != "")
        {
            vCardPhone vCardPhone = new vCardPhone();
            vCardPhone.IsVoice = true;
            vCardPhone.IsWork = true;
            vCardPhone.FullNumber = objContact.BusinessInfo.Phone;
            vCard.Phones.Add(vCardPhone);
        }
        if (objContact.HomeInfo.Phone != "")
        {
            vCardPhone vCardPhone = new vCardPhone();
            vCardPhone.IsVoice = true;
            vCardPhone.IsHome = true;
            vCardPhone.FullNumber = objContact.HomeInfo.Phone;
            vCard.Phones.Add(vCardPhone);
        }
        // Mobile is read through the TorlaNorPersonalInfo cast, like the notes, so the same type
        // requirement applies.
        if (((TorlaNorPersonalInfo)objContact.PersonalInfo).Mobile != "")
        {
            vCardPhone vCardPhone = new vCardPhone();
            vCardPhone.IsVoice = true;
            vCardPhone.IsCellular = true;
            vCardPhone.FullNumber = ((TorlaNorPersonalInfo)objContact.PersonalInfo).Mobile;
            vCard.Phones.Add(vCardPhone);
        }
        if (objContact.BusinessInfo.Pager != "")
        {
            vCardPhone vCardPhone = new vCardPhone();
            vCardPhone.IsVoice = true;
            vCardPhone.IsPager = true;
            vCardPhone.FullNumber = objContact.BusinessInfo.Pager;
            vCard.Phones.Add(vCardPhone);
        }
        if (objContact.HomeInfo.Fax != "")
        {
            vCardPhone vCardPhone = new vCardPhone();
            vCardPhone.IsFax = true;
            vCardPhone.IsHome = true;
            vCardPhone.FullNumber = objContact.HomeInfo.Fax;
            vCard.Phones.Add(vCardPhone);
        }
        if (objContact.BusinessInfo.Fax != "")
        {
            vCardPhone vCardPhone = new vCardPhone();
            vCardPhone.IsFax = true;
            vCardPhone.IsWork = true;
            vCardPhone.FullNumber = objContact.BusinessInfo.Fax;
            vCard.Phones.Add(vCardPhone);
        }
        // A home address is added only if city, postal code, state or street is non-empty, so a
        // country alone produces no address entry. State maps to Region.
        if (objContact.HomeInfo.Address != null && (objContact.HomeInfo.Address.City != "" || objContact.HomeInfo.Address.PostalCode != "" || objContact.HomeInfo.Address.State != "" || objContact.HomeInfo.Address.Street != ""))
        {
            vCardDeliveryAddress vCardDeliveryAddress = new vCardDeliveryAddress();
            vCardDeliveryAddress.IsHome = true;
            vCardDeliveryAddress.City = objContact.HomeInfo.Address.City;
            vCardDeliveryAddress.Country = objContact.HomeInfo.Address.Country;
            vCardDeliveryAddress.PostalCode = objContact.HomeInfo.Address.PostalCode;
            vCardDeliveryAddress.Region = objContact.HomeInfo.Address.State;
            vCardDeliveryAddress.Street = objContact.HomeInfo.Address.Street;
            vCard.DeliveryAddresses.Add(vCardDeliveryAddress);
        }
        // The business address follows the same rule as the home address and is flagged as work
        // instead of home.
        if (objContact.BusinessInfo.Address != null && (objContact.BusinessInfo.Address.City != "" || objContact.BusinessInfo.Address.PostalCode != "" || objContact.BusinessInfo.Address.State != "" || objContact.BusinessInfo.Address.Street != ""))
        {
            vCardDeliveryAddress vCardDeliveryAddress = new vCardDeliveryAddress();
            vCardDeliveryAddress.IsWork = true;
            vCardDeliveryAddress.City = objContact.BusinessInfo.Address.City;
            vCardDeliveryAddress.Country = objContact.BusinessInfo.Address.Country;
            vCardDeliveryAddress.PostalCode = objContact.BusinessInfo.Address.PostalCode;
            vCardDeliveryAddress.Region = objContact.BusinessInfo.Address.State;
            vCardDeliveryAddress.Street = objContact.BusinessInfo.Address.Street;
            vCard.DeliveryAddresses.Add(vCardDeliveryAddress);
        }
        // The home website is flagged as a personal site and the business website as a work site;
        // each is added only when it is not the empty string.
        if (objContact.HomeInfo.Website != "")
        {
            vCardWebSite vCardWebSite = new vCardWebSite();
            vCardWebSite.IsPersonalSite = true;
            vCardWebSite.Url = objContact.HomeInfo.Website;
            vCard.WebSites.Add(vCardWebSite);
        }
        if (objContact.BusinessInfo.Website != "")
        {
            vCardWebSite vCardWebSite = new vCardWebSite();
            vCardWebSite.IsWorkSite = true;
            vCardWebSite.Url = objContact.BusinessInfo.Website;
            vCard.WebSites.Add(vCardWebSite);
        }

        return vCard;
    }

}
