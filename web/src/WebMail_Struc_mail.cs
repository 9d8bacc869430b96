/*
 * Turns one mail folder item into a row of display strings for a grid. The constructor reads each
 * entry of lstField as a column code, maps it through getMailField and stores the results in the
 * same order, so valutAt(i) gives the value for the i-th requested column. Address lists become
 * quoted names joined by semicolons. The flag, attachment, priority and status columns become HTML
 * img tags with app-relative image paths. A code outside "0" to "12" yields an empty string.
 */
using System;
using System.Collections.Generic;   
using System.Linq;                  
using System.Web;                   
using System.Net.Mail;            
using System.Collections;


public class WebMail_Struc_mail
{
    #region WebMail_Struc_mail() - Constructor & valutAt()
	
    /// <summary>
    /// Holds one entry per element of lstField, in the same order, and is indexed by valutAt.
    /// </summary>
    ArrayList lst;

	/// <summary>
	/// objItem that is not a TorlaNorMailBase becomes null, and any column code then throws.
	/// </summary>
	public WebMail_Struc_mail(TaldaTec.TorlaNor.Config.ITorlaNorFolderItem objItem,ArrayList lstField)
	{
        TaldaTec.TorlaNor.Config.TorlaNorMailBase objMailMessage = objItem as TaldaTec.TorlaNor.Config.TorlaNorMailBase;
        lst = new ArrayList();
            
         for (int i = 0; i < lstField.Count; i++) 
         {
             // Each field's ToString() is the column code, so a field "4" stores the subject and
             // "11" stores the CC list.
             lst.Add(getMailField(objMailMessage,lstField[i].ToString()));
         }//for
	}
    public string valutAt(int x)
    {
        // x must lie within the count of fields given to the constructor.
        return lst[x].ToString();
    }
    #endregion

    #region getMailField() : Display Columns in GridView

    private string getMailField(TaldaTec.TorlaNor.Config.TorlaNorMailBase obj ,string str)
    {
        string strvalue = str;
        // The codes are compared as strings, so "04" or " 4" match no case and fall through to the
        // empty result.
        switch (strvalue)
        {
            case "0":
                return obj.UID;  
            case "1":
                return getEmailNameOrAddress(obj.From);
            case "2":
                return getEmailCollection(obj.To);
            case "3":
                return obj.Size.ToString();
            case "4":
                return obj.Subject;
            case "5":
                DateTime Odate;
                Odate = obj.ReceiveDateTime;
                // DateTime.ToString() uses the current culture's format, so the text differs
                // between server cultures.
                return Odate.ToString(); 
            case "6":
                return obj.SendDateTime.ToString();
            case "7":
                return getFlagged(obj.Flagged);
            case "8":
                return getHasAttachment(obj.HasAttachments);
            case "9":
                return getPriority(obj.Priority);
            case "10":
                return getIcon(obj);
            case "11":
                return getEmailCollection( obj.CC);
            case "12":
                return getEmailCollection(obj.BCC);
        }
        return "";
    }

    // FUNCTION : get display name, or email address if there is none.
    private string getEmailNameOrAddress(TaldaTec.TorlaNor.Config.TorlaNorMailAddress x)
    {

        // Only an empty DisplayName falls back to Address.
        if (x.DisplayName != "")
            return x.DisplayName;
        else
            return x.Address;
    }

    // getting email address from Email info
    private string getEmailCollection(List<TaldaTec.TorlaNor.Config.TorlaNorMailAddress> xCollection)
    {
        string strValue="";
        // An empty list returns "". For the names Ann and b@x the result is 'Ann';'b@x', because a
        // separator is added only after the first item.
        foreach (TaldaTec.TorlaNor.Config.TorlaNorMailAddress eachItem in xCollection)
        {
            if(strValue!="")
            {
                strValue += ";";
            }
            strValue += "'" + getEmailNameOrAddress(eachItem) + "'";
        }
        return strValue;
    }

    // function to display image if email is Flagged .
    private string getFlagged(bool isTrue)
    {
        if (isTrue )
            return  "<img src='~/Images/toolbar/followUp.gif' alt='MailFlag'></img>";
        else
            return "<img src='~/Images/grid/spacer.gif'></img>";
    }

    //function to display image if email has attachments
    private string getHasAttachment(bool isTrue)
    {
        if (isTrue)
            return "<img src='~/Images/toolbar/attach.gif'></img>";
        else
            return "<img src='~/Images/grid/spacer.gif'></img>";
    }

    // get priority image of email
    private string getPriority(MailPriority iPriority)
    {
        // Normal priority gets the spacer image, so the column keeps its width.
        if (iPriority == MailPriority.High)
            return "<img src='~/Images/grid/important_transparent.gif'></img>";
        else if (iPriority == MailPriority.Low)
            return "<img src='~/Images/grid/important_low.gif'></img>";
        else
            return "<img src='~/Images/grid/spacer.gif'></img>";   
    
    }

    //function to get image on the basis of email status and title
    private string getIcon(TaldaTec.TorlaNor.Config.TorlaNorMailBase obj)
    {
        // Unread is checked first, so an unread message shows the unread icon even if it was
        // replied to or forwarded.
        if (obj.Unread)
        {
            return "<img src='~/Images/toolbar/5.gif'></img>";
        }
        // A message that was both replied to and forwarded gets the combined icon rather than
        // either single one.
        if (obj.Replied)
        {
            if (obj.Forwarded)
            {
                return "<img src='~/Images/toolbar/reply-forward.gif'></img>";
            }
            else
            {
                return "<img src='~/Images/toolbar/reply.gif'></img>";
            }
        }
        if (obj.Forwarded)
        {
            return "<img src='~/Images/toolbar/forward.gif'></img>";
        }
           // This is the icon for a read message that was neither replied to nor forwarded.
           return "<img src='~/Images/toolbar/mailIcon.gif'></img>";   
    }
    #endregion
}
