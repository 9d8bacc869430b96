/*
 * Reads and replaces the personal info stored on a mail user. GetInfo returns null when either
 * name is empty or the user lookup finds nothing. EditInfo finds the domain and then the user,
 * swaps in the new info, saves it and, only if saving reports success, pushes the user to LDAP. A
 * thrown failure puts the previous info back on the user object and hands the exception message
 * out through errormsg.
 */
using System;

public static class WebAdmin_PersonalInfo
{
	public static TaldaTec.TorlaNor.Config.TorlaNorPersonalInfo GetInfo(string domain, string accname)
	{
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(accname))  
        {
            return null;
        }
        TaldaTec.TorlaNor.Config.TorlaNorUser u = WebAdmin_Users.GetUser(domain, accname);
        if (u == null)  
        {
            return null;
        }
        return u.PersonalInfo;
	}

    public static bool EditInfo(string domain, string accname, TaldaTec.TorlaNor.Config.TorlaNorPersonalInfo info, out string errormsg)
    {
        errormsg = null;

        TaldaTec.TorlaNor.Config.TorlaNorPersonalInfo oldInfo = null;
        TaldaTec.TorlaNor.Config.TorlaNorUser u = null;

        // A null info returns false before the try block, so errormsg stays null in this case.
        if (info == null )
        {
            return false;
        }
        try
        {
            if (String.IsNullOrEmpty(domain))
            {
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            }
            if (String.IsNullOrEmpty(accname))
            {
                throw new Exception(Resources.Translation.ExceptionUserNotFound);
            }

            // EditInfo goes through the domain object rather than WebAdmin_Users.GetUser, so a
            // missing domain and a missing user give different messages.
            TaldaTec.TorlaNor.Config.TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(domain);
            if (d == null)
            {
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            }
            u = d.GetUser(accname);
            if (u == null)
            {
                throw new Exception(Resources.Translation.ExceptionUserNotFound);
            }

            // The old info is kept so the catch block can put it back if saving or the LDAP update
            // throws.
            oldInfo = u.PersonalInfo;
            u.PersonalInfo = info;
            bool r = u.SaveInfo();
            
            if(r)
            {
                // LDAP is only touched after the save has returned true.
                WebAdmin_Users.EditUserInLDAP(u);
            }
            return r;

        }
        catch (Exception ex)
        {
            // u is still null when the failure came from the name checks or the lookups, so there
            // is nothing to restore.
            if (u != null)
            {
                u.PersonalInfo = oldInfo;
            }
            errormsg = ex.Message;
        }
        
        return false;
    }
}
