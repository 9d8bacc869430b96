/*
 * Writes the contacts or distribution lists of a mail folder tree to a CSV file in a fresh,
 * uniquely named directory under the contact export path. Each export builds an in-memory
 * DataTable in three steps. A header method defines the columns, then a recursive method walks the
 * folder and its subfolders adding one row per exported item. A writer then turns the rows into
 * comma-separated lines. The public methods return an empty string on success or an error message,
 * and pass the url-encoded directory name out so the caller can find export.csv.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using TaldaTec.TorlaNor.Config;

public class WebAdmin_Export
{
    public WebAdmin_Export()
    {}

    #region "For Export vCard CSV"

    #region Create Header
    /// <summary>
    /// Column order sets the value order in every CSV line, since the writer emits cells by index
    /// and writes no header line.
    /// </summary>
    private static void CreateHeader(DataTable dt)
    {
        dt.Columns.Add("Location");
        dt.Columns.Add("MailAddress");
        dt.Columns.Add("Title");
        dt.Columns.Add("Company");
        dt.Columns.Add("Dept");
        dt.Columns.Add("GivenName");
        dt.Columns.Add("Phone");
        dt.Columns.Add("City");
        dt.Columns.Add("Fax");
    }
    #endregion
    #region Add Data

    /// <summary>
    /// Adds one row per contact in MoveFolder, then recurses into each subfolder, passing only that
    /// subfolder's name as Path. Distribution lists are skipped, and an exception while building a
    /// row drops only that item.
    /// </summary>
    private void AddData(ITorlaNorFolder MoveFolder, string Path, DataTable dt)
    {
        List<string> lsEmails = new List<string>();
        string strTempPath = string.Empty;
        List<ITorlaNorFolderItem> list = new List<ITorlaNorFolderItem>();
        List<ITorlaNorFolder> listFolder = new List<ITorlaNorFolder>();
        int IIndex = 0;
        // Fetches all items of the folder in one summary call, from index 0 for ItemsCount items.
        list = MoveFolder.GetItemSummary(0, MoveFolder.ItemsCount);

        #region "Create Path"

        // Location is built from the Path segments after the first, in reverse order. Example:
        // "a/b/c" gives "c/b"; a name with no '/' gives an empty Location.
        string[] strTemp = Path.Split('/');

        for (int ii = strTemp.Length - 1; ii > 0; ii--)
        {
            if (ii == strTemp.Length - 1)
            {
                strTempPath = strTemp[ii];
            }
            else
            {
                strTempPath = strTempPath + "/" + strTemp[ii];
            }
        }
        #endregion
        IIndex = 0;
        for (; IIndex < list.Count; IIndex++)
        {
            try
            {
                TorlaNorContactBase contact = list[IIndex] as TorlaNorContactBase;
                TorlaNorDistList distList = list[IIndex] as TorlaNorDistList;
                if (contact == null) continue;
                // do not export distlist
                if (distList != null) continue;

                // Missing personal or business info yields empty strings for its columns.
                DataRow dr = dt.NewRow();
                if (contact.PersonalInfo != null)
                {
                    TorlaNorPersonalInfoContact PersonalInfo = new TorlaNorPersonalInfoContact();
                    PersonalInfo = contact.PersonalInfo;
                    dr["GivenName"] = PersonalInfo.Name.NameFull.Trim();
                    lsEmails = PersonalInfo.Emails;
                    // Only the first e-mail is used, trimmed; the column is empty when the contact
                    // has none or it is blank.
                    dr["MailAddress"] = (lsEmails.Count == 0 || string.IsNullOrEmpty(lsEmails[0].Trim())) ? "" : lsEmails[0].Trim();

                }
                else
                {
                    dr["GivenName"] = "";
                    dr["MailAddress"] = "";
                }


                if (contact.BusinessInfo != null)
                {

                    TorlaNorBusinessInfo BusinessInfo = new TorlaNorBusinessInfo();
                    BusinessInfo = contact.BusinessInfo;
                    dr["Title"] = BusinessInfo.JobTitle;
                    dr["Company"] = BusinessInfo.Company;
                    dr["Dept"] = BusinessInfo.Department;
                    dr["Phone"] = BusinessInfo.Phone;
                    dr["Fax"] = BusinessInfo.Fax;
                }
                else
                {
                    dr["Title"] = "";
                    dr["Company"] = "";
                    dr["Dept"] = "";
                    dr["Phone"] = "";
                    dr["Fax"] = "";
                }

                // City comes from the business address only.
                if (contact.BusinessInfo != null && contact.BusinessInfo.Address != null)
                {
                    TorlaNorPhysicalAddress AddressInfo = new TorlaNorPhysicalAddress();
                    AddressInfo = contact.BusinessInfo.Address;
                    dr["City"] = AddressInfo.City;
                }
                else
                {
                    dr["City"] = "";
                }
                dr["Location"] = strTempPath;
                dt.Rows.Add(dr);
            }
            catch (Exception)
            { }
        }

        // i and IIndex advance together, so each subfolder is visited once in order; dt is shared
        // through the recursion, so all rows land in one table.
        ReadOnlyCollection<ITorlaNorFolder> subfolders = new ReadOnlyCollection<ITorlaNorFolder>(MoveFolder.Subfolders);
        int i = 0;
        IIndex = 0;
        while (IIndex < subfolders.Count)
        {
            AddData(subfolders[i], subfolders[i].Name.Trim(), dt);
            i++;
            IIndex++;
        }
    }
    #endregion

    #region ExportCvCont

    /// <summary>
    /// Exports the contacts of objFolder and all its subfolders to export.csv in a new directory
    /// named by a generated unique ID. folder is assigned before any check, so even a failed call
    /// hands back an ID. It is url-encoded only after CreateCSVFile returns.
    /// </summary>
    public string ExportCSVCont(ITorlaNorFolder objFolder, out string folder)
    {
        folder = string.Empty;
        folder = TorlaNorUtils.GenerateUniqueID();
        
        string strReturn = string.Empty;
        string strFile = string.Empty;

        try
        {
            if (objFolder == null) throw new Exception(Resources.Translation.ExceptionFolderNotFound);

            string strPat = WebMail_Utility.GetContactExportPath(true);
            // The trailing separator lets the file name be appended by plain concatenation.
            string FilPath = Path.Combine(strPat, folder) + Path.DirectorySeparatorChar;
            if ((Directory.Exists(FilPath) == false))
            {
                Directory.CreateDirectory(FilPath);
            }

            strFile = FilPath + "export.csv";

            DataTable dt = new DataTable();
            CreateHeader(dt);
            AddData(objFolder, objFolder.Name.Trim(), dt);
            strReturn = CreateCSVFile(dt, strFile);
            folder = HttpContext.Current.Server.UrlEncode(folder);

            // A non-empty result from the writer is an error message. Apostrophes become
            // backticks, then it is thrown so the catch returns it as the method's result.
            if (strReturn != "")
            {
                strReturn = strReturn.Replace('\'', '`');
                throw new Exception(strReturn);
            }
            else
                return strReturn;
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
    #endregion
    #region CreateCSVFile

    /// <summary>
    /// Writes each row as one line, with cells joined by commas and nothing after the last cell. A
    /// value whose first comma comes after its first character has every comma written as
    /// backslash-comma. Example: "Smith, J" becomes "Smith\, J". Returns "" on success or the
    /// exception message.
    /// </summary>
    private string CreateCSVFile(DataTable dt, string strFilePath)
    {
        try
        {
            //Create the file.	
            StreamWriter sw = new StreamWriter(strFilePath, false);
            int iColCount = dt.Columns.Count;
            //Write the file.
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < (iColCount); i++)
                {

                    // DBNull cells write nothing, leaving an empty field between the commas.
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        if (Convert.ToString(dr[i]).IndexOf(',') > 0)
                        {
                            string strTemp = string.Empty;
                            strTemp = Convert.ToString(dr[i]).Replace(",", "\\,");
                            sw.Write(strTemp);
                        }
                        else
                        {
                            sw.Write(dr[i].ToString());
                        }


                    }
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }

            sw.Flush();
            sw.Close();
            return "";
        }
        catch (Exception ex)
        {
            return (ex.Message);

        }
    }
    #endregion
    #endregion  
    #region For Operation On Distribution List

    #region AddData_Dist

    /// <summary>
    /// Adds one row per distribution list in the folder, then recurses into subfolders; Location is
    /// built as in AddData. EmailAddress is always empty and commas in the list name become
    /// backslash-comma. ListMembers comes from TryGet.
    /// </summary>
    private void AddData_Dist(DataTable dt, ITorlaNorFolder objFolderdis, string Path)
    {
        List<ITorlaNorFolderItem> itemList = new List<ITorlaNorFolderItem>();

        #region Create Path
        string[] strPath = Path.Split('/');
        string strFinalPath = string.Empty;
        for (int it = strPath.Length - 1; it > 0; it--)
        {
            if (it == strPath.Length - 1)
            {
                strFinalPath = strPath[it];
            }
            else
            {
                strFinalPath = strFinalPath + "/" + strPath[it];
            }
        }
        #endregion
        itemList = objFolderdis.GetItemSummary(0, objFolderdis.ItemsCount);
        for (int i = 0; i < itemList.Count; i++)
        {
            TorlaNorContactBase contact = itemList[i] as TorlaNorContactBase;
            TorlaNorDistList distList = itemList[i] as TorlaNorDistList;
            DataRow dr = dt.NewRow();
            // Only items that cast to both the contact base and the distribution-list type are
            // exported; a row is created for every item but added only in this case.
            if (contact != null && distList != null)
            {

                dr["Location"] = strFinalPath;
                dr["EmailAddress"] = "";
                dr["NameDist"] = distList.Name.Replace(",", "\\,");
                ReadOnlyCollection<TorlaNorContactBase> MemberList = new ReadOnlyCollection<TorlaNorContactBase>(distList.Members);
                String Memers = string.Empty;
                dr["ListMembers"] = TryGet(MemberList);
                dt.Rows.Add(dr);
            }

        }
        #region "For MyFolder"
        // Same lockstep index walk as in AddData, sharing dt across the recursion.
        ReadOnlyCollection<ITorlaNorFolder> subfolders = new ReadOnlyCollection<ITorlaNorFolder>(objFolderdis.Subfolders);
        int ij = 0;
        int ii = 0;
        while (ii < subfolders.Count)
        {
            AddData_Dist(dt, subfolders[ij], subfolders[ij].Name.Trim());
            ij++;
            ii++;
        }
        #endregion
    }
    #endregion
    #region Create Header Dist

    /// <summary>
    /// These names must match the columns AddData_Dist assigns, or its row assignments throw.
    /// </summary>
    private void CreateHeaderDist(DataTable dt)
    {
        dt.Columns.Add("Location");
        dt.Columns.Add("EmailAddress");
        dt.Columns.Add("NameDist");
        dt.Columns.Add("ListMembers");
    }
    #endregion
    #region For Get Email from List O Contact

    /// <summary>
    /// Joins members as Name&lt;first e-mail&gt; separated by plain commas, with empty angle
    /// brackets for a member without e-mail. Example: Ann with one address e1 and Bo with none give
    /// "Ann&lt;e1&gt;,Bo&lt;&gt;". A comma in a name after its first character is written as
    /// backslash-comma.
    /// </summary>
    private string TryGet(ReadOnlyCollection<TorlaNorContactBase> ContactList)
    {
        int iIndex = 0;
        string semail = string.Empty;
        string sName = string.Empty;
        List<string> lstEmail = new List<string>();
        string StrFinalMemers = string.Empty;
        iIndex = 0;
        while (iIndex < ContactList.Count)
        {
            semail = string.Empty;
            sName = string.Empty;
            lstEmail.Clear();
            semail = ContactList[iIndex].PersonalInfo.Name.NameFull;
            lstEmail = ContactList[iIndex].PersonalInfo.Emails;
            if (Convert.ToString(semail).IndexOf(',') > 0)
            {
                semail = semail.Replace(",", "\\,");
            }
            semail = semail + "<" + (lstEmail.Count > 0 ? lstEmail[0] : "") + ">";
            if (iIndex != (ContactList.Count - 1))
            {
                StrFinalMemers = StrFinalMemers + semail + ",";
            }
            else
            {
                StrFinalMemers = StrFinalMemers + semail;
            }
            iIndex = iIndex + 1;
        }
        return StrFinalMemers;
    }
    #endregion
    #region ExportCvCont

    /// <summary>
    /// Distribution-list counterpart of ExportCSVCont with the same directory layout and return
    /// convention. Here folder stays empty when objFolderdis is null, and the error message is
    /// trimmed.
    /// </summary>
    public string ExportCsvDist(ITorlaNorFolder objFolderdis, out string folder)
    {
        folder = ""; 
        try
        {
            string strReturn = string.Empty;
            if (objFolderdis == null) throw new Exception(Resources.Translation.ExceptionFolderNotFound);
            folder = string.Empty;
            folder = TorlaNorUtils.GenerateUniqueID();
            string strFile = "";
            string strPat = WebMail_Utility.GetContactExportPath(true);
            string FilPath = Path.Combine(strPat, folder) + Path.DirectorySeparatorChar;
            if ((Directory.Exists(FilPath) == false))
            {
                Directory.CreateDirectory(FilPath);
            }
            strFile = FilPath + "export.csv";
            DataTable dt = new DataTable();
            CreateHeaderDist(dt);
            AddData_Dist(dt, objFolderdis, objFolderdis.Name.Trim());
            strReturn = CreateCSV_Dist(dt, strFile);
            folder = HttpContext.Current.Server.UrlEncode(folder);
            if (strReturn != "")
            {
                strReturn = strReturn.Replace('\'', '`');
                throw new Exception(strReturn);
            }
            else
            {
                return strReturn;
            }
        }
        catch (Exception ex)
        {
            return ex.Message.Trim();
        }
    }
    #endregion
    #region CreateCSV
    /// <summary>
    /// Writes rows like CreateCSVFile but stores values as they are, since AddData_Dist has already
    /// escaped commas in names; each line is assembled in full before it is written.
    /// </summary>
    private string CreateCSV_Dist(DataTable dt, string strFilePath)
    {
        try
        {
            //Create the file.	
            StreamWriter sw = new StreamWriter(strFilePath, false);
            int iColCount = dt.Columns.Count;
            int Index = 0;
            //Write the file.
            foreach (DataRow dr in dt.Rows)
            {
                Index++;
                string strE = string.Empty;
                for (int i = 0; i < (iColCount); i++)
                {
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        strE = strE + (dr[i].ToString());

                    }
                    if (i < iColCount - 1)
                    {
                        strE = strE + ",";
                    }
                }
                strE = strE + sw.NewLine;
                sw.Write(strE);
            }

            sw.Flush();
            sw.Close();
            return "";
        }
        catch (Exception ex)
        {
            return (ex.Message);
        }
    }
    #endregion
    #endregion
}
