/*
 * Writes migrated mail-server data into the new server's configuration through a config manager
 * obtained by client remoting. It creates domains, users, aliases and group policies, fills in
 * per-user settings, imports mail files, contacts, distribution lists and folders, and sets
 * domain, group-policy and system-wide options. One lazily built object is reached through
 * Instance, and its constructor fills the static m_configMgr that every member reads. Most
 * per-object setters fetch the user, domain or policy, look up named TorlaNorSettingField entries
 * in its Settings, mark fields as overriding before assigning SettingValue, and call a save method
 * once at the end. The message-tracking setters also read the source server's system settings and
 * group policies through TorlaNor4.Instance, and the creation methods mostly trace and swallow
 * exceptions while most setters let them reach the caller.
 */
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;
using TaldaTec.TorlaNor.Remoting;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// Sealed with only a private constructor, so the single object comes from Instance; the class
    /// has no instance fields, and all shared state lives in the static fields below.
    /// </summary>
    public sealed class TorlaNor5
    {
        #region Private Members
        /// <summary>
        /// Marked volatile so a thread that reads it outside the lock in Instance sees either null
        /// or the fully constructed object published by another thread, never a partly built one.
        /// </summary>
        static volatile TorlaNor5 m_instance;
        /// <summary>
        /// Private lock object used only to serialize the first construction in Instance; no code
        /// outside the class can take the same lock.
        /// </summary>
        static object m_syncRoot = new Object();
        /// <summary>
        /// Static although it is assigned in the instance constructor; SetUpClientRemoting fills it
        /// through an out parameter. Since m_instance is published only after a successful
        /// constructor run, every member can use this field without a null check.
        /// </summary>
        static TorlaNorConfigManager m_configMgr;

        private TorlaNor5()
        {
            // Remoting is set up before anything else can use the object; if this call throws, the
            // exception leaves Instance, m_instance stays null, and the next Instance call retries
            // the whole setup.
            TorlaNorRemotingHelper.SetUpClientRemoting(out m_configMgr);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Double-checked locking: the outer null test lets every call after the first skip the
        /// lock, and the inner test, made while holding m_syncRoot, stops two threads that both saw
        /// null from each constructing an object and each setting up remoting.
        /// </summary>
        public static TorlaNor5 Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_syncRoot)
                    {
                        if (m_instance == null)
                        {
                            m_instance = new TorlaNor5();
                        }
                    }
                }

                return m_instance;
            }
        }
        /// <summary>
        /// Idempotent creation: an existing domain is left as it is. Any exception, including one
        /// thrown by DomainExists or AddDomain, is only written to Trace, so the caller gets no
        /// signal of failure and has to call DomainExists afterwards if it needs to know.
        /// </summary>
        public void CreateDomain(string domain)
        {
            try
            {
                if (DomainExists(domain))
                    return;
                // A new domain is always the XML-backed type; CreateUser, CreateAlias and
                // CreateGroupPolicy later save a domain explicitly only when it is this type.
                TorlaNorDomainBase domainObject = new TorlaNorDomainXML(domain);
                m_configMgr.AddDomain(domainObject);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error while creating domain" + ex.Message);
            }
        }
        /// <summary>
        /// True when the config manager returns a domain object for the name, false for null. There
        /// is no try/catch, so a remoting failure reaches the caller; CreateDomain wraps the call
        /// in its own catch.
        /// </summary>
        public bool DomainExists(string domain)
        {
            TorlaNorDomainBase domainObject = m_configMgr.GetDomain(domain);
            if (domainObject != null)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Builds the user first, then looks up the domain, adds the user, saves the user's
        /// settings and finally saves the domain file if it is XML-backed. Because the user object
        /// is built before the domain lookup, the admin-credential call inside CreateTorlaNor5User
        /// runs even when the domain does not exist. Every exception is traced and swallowed.
        /// </summary>
        public void CreateUser(ITorlaNor5UserDetails input, string domain, string adminUserName, string adminPassword)
        {
            try
            {
                TorlaNorUser userObject = CreateTorlaNor5User(input, adminUserName, adminPassword);
                TorlaNorDomainBase domainObject = m_configMgr.GetDomain(domain);
                // An unknown domain ends the call silently with nothing added; the user object
                // built above is dropped.
                if (domainObject == null)
                    return;
                domainObject.AddUser(userObject);

                // The user's own Settings are persisted by this call, separately from the domain
                // file saved below.
                userObject.Settings.Save();

                // The as-cast yields null for any domain type other than TorlaNorDomainXML, and
                // then no explicit domain save takes place here.
                TorlaNorDomainXML domainXML = domainObject as TorlaNorDomainXML;
                if (domainXML != null)
                    domainXML.Save();
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error while creating user" + ex.Message);
            }
        }
        /// <summary>
        /// Maps the flat input record onto a new TorlaNorUser and its nested business, home and
        /// personal info objects. It does not attach the user to any domain; CreateUser does that
        /// afterwards. The admin credentials are used only for SetPermissionLevel.
        /// </summary>
        TorlaNorUser CreateTorlaNor5User(ITorlaNor5UserDetails input, string adminUserName, string adminPassword)
        {
            TorlaNorUser userObject = new TorlaNorUser(input.AccountName);
            userObject.FirstName = input.FirstName;
            userObject.LastName = input.LastName;
            userObject.MiddleName = input.MiddleName;
            userObject.Password = input.Password;
            TorlaNorUser.AccessLevel accessLevel;
            // Translates the input enum to the user type's nested enum member by member. Any value
            // outside the three known members falls to the default branch and becomes NormalUser,
            // so an unrecognised level never produces an admin account.
            switch (input.PermissionLevel)
            {
                case AccessLevel.NormalUser:
                    accessLevel = TorlaNorUser.AccessLevel.NormalUser;
                    break;
                case AccessLevel.DomainAdmin:
                    accessLevel = TorlaNorUser.AccessLevel.DomainAdmin;
                    break;
                case AccessLevel.SystemAdmin:
                    accessLevel = TorlaNorUser.AccessLevel.SystemAdmin;
                    break;
                default:
                    accessLevel = TorlaNorUser.AccessLevel.NormalUser;
                    break;
            }

            // The level is set through a call that takes the admin's user name and password rather
            // than through a property; any exception it throws propagates to CreateUser's catch,
            // and the user is then never added to the domain.
            userObject.SetPermissionLevel(adminUserName, adminPassword, accessLevel);

            // Business info is assembled in local objects first and attached to the user as a
            // whole afterwards.
            TorlaNorBusinessInfo bizinfo = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress bizaddress = new TorlaNorPhysicalAddress();
            bizaddress.Street = input.BizInfoAddressStreet;
            bizaddress.City = input.BizInfoAddressCity;
            bizaddress.State = input.BizInfoAddressState;
            bizaddress.Country = input.BizInfoAddressCountry;
            bizaddress.PostalCode = input.BizInfoAddressPostalCode;
            bizinfo.Address = bizaddress;
            bizinfo.Company = input.BizInfoCompany;
            bizinfo.Department = input.BizInfoDepartment;
            bizinfo.Fax = input.BizInfoFax;
            bizinfo.JobTitle = input.BizInfoJobTitle;
            bizinfo.Office = input.BizInfoOffice;
            bizinfo.Pager = input.BizInfoPager;
            bizinfo.Phone = input.BizInfoPhone;
            bizinfo.Website = input.BizInfoWebsite;
            // The empty TorlaNorBusinessInfo assigned here is replaced on the next line, so the
            // user ends up holding bizinfo with all the fields copied above.
            userObject.BusinessInfo = new TorlaNorBusinessInfo();
            userObject.BusinessInfo = bizinfo;
            //
            TorlaNorHomeInfo homeinfo = new TorlaNorHomeInfo();
            // The bizaddress variable is reused for the home address, but it now refers to a new
            // object, so the business address already attached to bizinfo is not touched by the
            // assignments that follow.
            bizaddress = new TorlaNorPhysicalAddress();
            bizaddress.State = input.HomeInfoAddressState;
            bizaddress.City = input.HomeInfoAddressCity;
            bizaddress.State = input.HomeInfoAddressState;
            bizaddress.Country = input.HomeInfoAddressCountry;
            bizaddress.Street = input.HomeInfoAddressStreet;
            bizaddress.PostalCode = input.HomeInfoAddressPostalCode;
            homeinfo.Address = bizaddress;
            homeinfo.Fax = input.HomeInfoFax;
            homeinfo.Phone = input.HomeInfoPhone;
            homeinfo.Website = input.HomeInfoWebsite;
            userObject.HomeInfo = new TorlaNorHomeInfo();
            userObject.HomeInfo = homeinfo;
            //
            TorlaNorPersonalInfo personalinfo = new TorlaNorPersonalInfo();
            // Only four personal fields come from the input; any other member of
            // TorlaNorPersonalInfo keeps whatever its constructor set.
            personalinfo.IMAddress = input.PersonalInfoIMAddress;
            personalinfo.Mobile = input.PersonalInfoMobile;
            personalinfo.Notes = input.PersonalInfoNotes;
            personalinfo.OtherPhone = input.PersonalInfoOtherPhone;
            userObject.PersonalInfo = new TorlaNorPersonalInfo();
            userObject.PersonalInfo = personalinfo;

            // The returned user is not yet part of any domain and nothing about it has been saved.
            return userObject;
        }
        public bool UserExists(string accountName, string domain)
        {
            TorlaNorUser userObject = m_configMgr.GetUser(accountName + "@" + domain);
            if (userObject != null)
                return true;
            else
                return false;

        }
        public bool Authenticate(string username, string password)
        {
            try
            {
                // The account literally named "admin" bypasses the permission check below; its
                // result is exactly what the config manager's password check returns.
                if (username == "admin")
                    return m_configMgr.Authenticate(username, password);

                // A failed password check returns false before any user lookup is made.
                if (!m_configMgr.Authenticate(username, password))
                    return false;

                // The username goes to GetUser exactly as given, with no domain appended, unlike
                // the per-user setters in this class, which build "account@domain".
                TorlaNorUser userObject = m_configMgr.GetUser(username);

                // Only SystemAdmin passes; a DomainAdmin or NormalUser with a correct password
                // still gets false. If GetUser returns null, dereferencing it throws and the catch
                // turns that into false as well.
                return (userObject.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin ? true : false);
            }
            catch (System.Exception ex)
            {
                // Every failure, including a remoting error, is reported as false, the same result
                // as a wrong password.
                System.Diagnostics.Trace.WriteLine("Error while authenticating" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Forwarding is one dictionary-valued setting whose entries are themselves typed setting
        /// fields keyed by name. The three sub-fields are cast out, changed in place and persisted
        /// by one Save. An unknown user returns silently; a missing key or a sub-field of another
        /// type throws to the caller, since nothing here catches.
        /// </summary>
        public void SetUserForwardingSettings(string accountName, string domainName, ITorlaNor5UserForwardingSettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            TorlaNorSettingField<Dictionary<string, object>> xForwarding = userObject.Settings.GetSettingField<Dictionary<string, object>>("Forwarding");
            TorlaNorSettingField<Boolean> forwarding = (TorlaNorSettingField<Boolean>)xForwarding.SettingValue["Forwarding Enabled"];
            TorlaNorSettingField<String> forwardingAddress = (TorlaNorSettingField<String>)xForwarding.SettingValue["Forwarding Address"];
            TorlaNorSettingField<Boolean> forwardingLeaveCopy = (TorlaNorSettingField<Boolean>)xForwarding.SettingValue["Forwarding Leave Copy"];


            // Write only on change: when the incoming value equals the effective (possibly
            // inherited) value, the field is left alone and keeps inheriting; otherwise it is
            // switched to overriding before the value is assigned. Example: effective false
            // inherited from the domain with incoming false leaves the field untouched, while
            // incoming true stores an override of true.
            if (forwarding.EffectiveValue != settings.ForwardingEnabled)
            {
                forwarding.OverridingOrInheriting = true;
                forwarding.SettingValue = settings.ForwardingEnabled;
            }

            // Both sides are typed string, so != compares contents. Null and "" count as
            // different: an inherited null with an incoming "" produces an override.
            if (forwardingAddress.EffectiveValue != settings.ForwardingAddress)
            {
                forwardingAddress.OverridingOrInheriting = true;
                forwardingAddress.SettingValue = settings.ForwardingAddress;
            }

            if (forwardingLeaveCopy.EffectiveValue != settings.ForwardingLeaveCopy)
            {
                forwardingLeaveCopy.OverridingOrInheriting = true;
                forwardingLeaveCopy.SettingValue = settings.ForwardingLeaveCopy;
            }

            // Nothing is persisted before this call; an exception from an earlier lookup skips the
            // save entirely.
            userObject.Settings.Save();
        }
        /// <summary>
        /// Each autoreply option is its own top-level setting, unlike forwarding's nested
        /// dictionary. Every field follows the same compare-then-override rule, and one Save at the
        /// end persists them all. An unknown user returns without error.
        /// </summary>
        public void SetUserAutoreplySettings(string accountName, string domainName, ITorlaNor5UserAutoreplySettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            // Enabled is held as a byte rather than a bool, so the input value is compared and
            // stored as a byte.
            TorlaNorSettingField<Byte> autoReplyEnabled = userObject.Settings.GetSettingField<Byte>("Autoreply Enabled");
            TorlaNorSettingField<Boolean> autoReplyReplyDirect = userObject.Settings.GetSettingField<Boolean>("Autoreply Reply Direct");
            TorlaNorSettingField<Byte> autoReplyFrequency = userObject.Settings.GetSettingField<Byte>("Autoreply Frequency");
            TorlaNorSettingField<String> autoReplySubject = userObject.Settings.GetSettingField<String>("Autoreply Subject");
            // DateTime != compares tick counts only and ignores DateTimeKind, so the same clock
            // time marked local in one place and UTC in the other counts as equal and is not
            // rewritten.
            TorlaNorSettingField<DateTime> autoReplyFromDate = userObject.Settings.GetSettingField<DateTime>("Autoreply From");
            TorlaNorSettingField<DateTime> autoReplyToDate = userObject.Settings.GetSettingField<DateTime>("Autoreply To");
            TorlaNorSettingField<String> autoReplyMessageText = userObject.Settings.GetSettingField<String>("Autoreply Msg");
            // The two-type-argument overload returns the TorlaNorSettingFieldStringList subtype
            // for a List<String> value; the blacklist and whitelist fields below are read the same
            // way.
            TorlaNorSettingField<List<String>> autoReplyAttachments = userObject.Settings.GetSettingField
                                                                               <List<String>,
                                                                                TorlaNorSettingFieldStringList>
                                                                           ("Autoreply Attachments");

            if (autoReplyEnabled.EffectiveValue != settings.AutoReplyEnabled)
            {
                autoReplyEnabled.OverridingOrInheriting = true;
                autoReplyEnabled.SettingValue = settings.AutoReplyEnabled;
            }

            if (autoReplyReplyDirect.EffectiveValue != settings.AutoReplyReplyDirect)
            {
                autoReplyReplyDirect.OverridingOrInheriting = true;
                autoReplyReplyDirect.SettingValue = settings.AutoReplyReplyDirect;
            }

            if (autoReplyFrequency.EffectiveValue != settings.AutoReplyFrequency)
            {
                autoReplyFrequency.OverridingOrInheriting = true;
                autoReplyFrequency.SettingValue = settings.AutoReplyFrequency;
            }

            if (autoReplySubject.EffectiveValue != settings.AutoReplySubject)
            {
                autoReplySubject.OverridingOrInheriting = true;
                autoReplySubject.SettingValue = settings.AutoReplySubject;
            }

            if (autoReplyFromDate.EffectiveValue != settings.AutoReplyFrom)
            {
                autoReplyFromDate.OverridingOrInheriting = true;
                autoReplyFromDate.SettingValue = settings.AutoReplyFrom;
            }

            if (autoReplyToDate.EffectiveValue != settings.AutoReplyTo)
            {
                autoReplyToDate.OverridingOrInheriting = true;
                autoReplyToDate.SettingValue = settings.AutoReplyTo;
            }

            if (autoReplyMessageText.EffectiveValue != settings.AutoReplyMessage)
            {
                autoReplyMessageText.OverridingOrInheriting = true;
                autoReplyMessageText.SettingValue = settings.AutoReplyMessage;
            }

            // List != is reference inequality, so any incoming list that is a different object
            // from the effective one counts as a change even when the items match, and becomes an
            // override. A null incoming list leaves the field untouched instead of clearing it.
            if (autoReplyAttachments.EffectiveValue != settings.AutoReplyAttachments && settings.AutoReplyAttachments != null)
            {
                autoReplyAttachments.OverridingOrInheriting = true;
                autoReplyAttachments.SettingValue = settings.AutoReplyAttachments;
            }

            userObject.Settings.Save();
        }
        /// <summary>
        /// Copies webmail options in groups (compose, general, reading, read receipts, sending,
        /// signature), each field with the compare-then-override rule, and saves once at the end.
        /// An unknown user returns without error.
        /// </summary>
        public void SetUserWebmailSettings(string accountName, string domainName, ITorlaNor5UserWebmailSettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            // These compose options are byte codes; their values are copied through unchanged and
            // not checked here.
            TorlaNorSettingField<byte> compDefEncoding = userObject.Settings.GetSettingField<byte>("Webmail Comp Def Encoding");
            TorlaNorSettingField<byte> compFormat = userObject.Settings.GetSettingField<byte>("Webmail Comp Format");
            TorlaNorSettingField<byte> compFwdOrgMail = userObject.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
            TorlaNorSettingField<bool> compFwdIncMail = userObject.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
            TorlaNorSettingField<Byte> compSaveDraftFre = userObject.Settings.GetSettingField<Byte>("Webmail Comp Save Draft Fre");

            if (compDefEncoding.EffectiveValue != settings.WebMailCompDefEncoding)
            {
                compDefEncoding.OverridingOrInheriting = true;
                compDefEncoding.SettingValue = settings.WebMailCompDefEncoding;
            }

            if (compFormat.EffectiveValue != settings.WebMailCompFormat)
            {
                compFormat.OverridingOrInheriting = true;
                compFormat.SettingValue = settings.WebMailCompFormat;
            }

            if (compFwdOrgMail.EffectiveValue != settings.WebMailCompFwdOrgMail)
            {
                compFwdOrgMail.OverridingOrInheriting = true;
                compFwdOrgMail.SettingValue = settings.WebMailCompFwdOrgMail;
            }

            if (compFwdIncMail.EffectiveValue != settings.WebMailCompFwdIncMail)
            {
                compFwdIncMail.OverridingOrInheriting = true;
                compFwdIncMail.SettingValue = settings.WebMailCompFwdIncMail;
            }

            if (compSaveDraftFre.EffectiveValue != settings.WebMailCompSaveDraftFre)
            {
                compSaveDraftFre.OverridingOrInheriting = true;
                compSaveDraftFre.SettingValue = settings.WebMailCompSaveDraftFre;
            }

            TorlaNorSettingField<Byte> genInitialPage = userObject.Settings.GetSettingField<Byte>("Webmail Gen Initial Page");
            // The webmail time zone is a byte index; its system-wide counterpart is computed by
            // GetTimeZoneIndex in SetMiscellaneousSettings.
            TorlaNorSettingField<Byte> genTimeZone = userObject.Settings.GetSettingField<Byte>("Webmail Gen TimeZone");

            if (genInitialPage.EffectiveValue != settings.WebMailInitialPage)
            {
                genInitialPage.OverridingOrInheriting = true;
                genInitialPage.SettingValue = settings.WebMailInitialPage;
            }

            if (genTimeZone.EffectiveValue != settings.WebMailTimeZone)
            {
                genTimeZone.OverridingOrInheriting = true;
                genTimeZone.SettingValue = settings.WebMailTimeZone;
            }

            // Messages per page is UInt16, so it can hold values above 255, unlike the byte-coded
            // fields around it.
            TorlaNorSettingField<UInt16> readMsgPerPage = userObject.Settings.GetSettingField<UInt16>("Webmail Read Msg Per Page");
            TorlaNorSettingField<Byte> readSortField = userObject.Settings.GetSettingField<Byte>("Webmail Read Sort Field");
            TorlaNorSettingField<Boolean> readSortDir = userObject.Settings.GetSettingField<Boolean>("Webmail Read Sort Dir");
            TorlaNorSettingField<Byte> readCheckFre = userObject.Settings.GetSettingField<Byte>("Webmail Read Check Fre");
            TorlaNorSettingField<Byte> readAlert = userObject.Settings.GetSettingField<Byte>("Webmail Read Alert");
            TorlaNorSettingField<Byte> readPrePanelLocation = userObject.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
            TorlaNorSettingField<Boolean> readAutoPre = userObject.Settings.GetSettingField<Boolean>("Webmail Read Auto Pre");
            TorlaNorSettingField<Boolean> readPlainText = userObject.Settings.GetSettingField<Boolean>("Webmail Read Plain Text");
            TorlaNorSettingField<Boolean> readDisplayImgAtt = userObject.Settings.GetSettingField<Boolean>("Webmail Read Disp Img Att");
            TorlaNorSettingField<Boolean> readDisplayTxtAtt = userObject.Settings.GetSettingField<Boolean>("Webmail Read Disp Txt Att");

            if (readMsgPerPage.EffectiveValue != settings.WebMailReadMsgPerPage)
            {
                readMsgPerPage.OverridingOrInheriting = true;
                readMsgPerPage.SettingValue = settings.WebMailReadMsgPerPage;
            }

            if (readSortField.EffectiveValue != settings.WebMailReadSortField)
            {
                readSortField.OverridingOrInheriting = true;
                readSortField.SettingValue = settings.WebMailReadSortField;
            }

            if (readSortDir.EffectiveValue != settings.WebMailReadSortDir)
            {
                readSortDir.OverridingOrInheriting = true;
                readSortDir.SettingValue = settings.WebMailReadSortDir;
            }

            if (readCheckFre.EffectiveValue != settings.WebMailReadCheckFre)
            {
                readCheckFre.OverridingOrInheriting = true;
                readCheckFre.SettingValue = settings.WebMailReadCheckFre;
            }

            if (readAlert.EffectiveValue != settings.WebMailReadAlert)
            {
                readAlert.OverridingOrInheriting = true;
                readAlert.SettingValue = settings.WebMailReadAlert;
            }

            // The pre-pane location byte is taken from the input's WebMailReadHidePrePane
            // property, so whatever code that property holds is stored as the location.
            if (readPrePanelLocation.EffectiveValue != settings.WebMailReadHidePrePane)
            {
                readPrePanelLocation.OverridingOrInheriting = true;
                readPrePanelLocation.SettingValue = settings.WebMailReadHidePrePane;
            }

            if (readAutoPre.EffectiveValue != settings.WebMailReadAutoPre)
            {
                readAutoPre.OverridingOrInheriting = true;
                readAutoPre.SettingValue = settings.WebMailReadAutoPre;
            }

            if (readPlainText.EffectiveValue != settings.WebMailReadPlainText)
            {
                readPlainText.OverridingOrInheriting = true;
                readPlainText.SettingValue = settings.WebMailReadPlainText;
            }

            if (readDisplayImgAtt.EffectiveValue != settings.WebMailReadDisplayImgAtt)
            {
                readDisplayImgAtt.OverridingOrInheriting = true;
                readDisplayImgAtt.SettingValue = settings.WebMailReadDisplayImgAtt;
            }

            if (readDisplayTxtAtt.EffectiveValue != settings.WebMailReadDisplayTxtAtt)
            {
                readDisplayTxtAtt.OverridingOrInheriting = true;
                readDisplayTxtAtt.SettingValue = settings.WebMailReadDisplayTxtAtt;
            }

            // The read-receipt action is a byte code; the request flag is a bool.
            TorlaNorSettingField<Byte> rrcptAction = userObject.Settings.GetSettingField<Byte>("Webmail RRcpt Action");
            TorlaNorSettingField<Boolean> rrcptReqForRR = userObject.Settings.GetSettingField<Boolean>("Webmail RRcpt Req For RR");

            if (rrcptAction.EffectiveValue != settings.WebMailRRCPTAction)
            {
                rrcptAction.OverridingOrInheriting = true;
                rrcptAction.SettingValue = settings.WebMailRRCPTAction;
            }

            if (rrcptReqForRR.EffectiveValue != settings.WebMailRRCPTReqForRR)
            {
                rrcptReqForRR.OverridingOrInheriting = true;
                rrcptReqForRR.SettingValue = settings.WebMailRRCPTReqForRR;
            }

            TorlaNorSettingField<String> sendDispName = userObject.Settings.GetSettingField<String>("Webmail Send Disp Name");
            TorlaNorSettingField<String> sendReplyTo = userObject.Settings.GetSettingField<String>("Webmail Send Reply To");
            TorlaNorSettingField<Boolean> sendSaveToSentItems = userObject.Settings.GetSettingField<Boolean>("Webmail Send Save To Sent Items");
            TorlaNorSettingField<Boolean> sendAutoAddToAddrBook = userObject.Settings.GetSettingField<Boolean>("Webmail Send Auto Add To Addr Book");

            if (sendDispName.EffectiveValue != settings.WebMailSendDispName)
            {
                sendDispName.OverridingOrInheriting = true;
                sendDispName.SettingValue = settings.WebMailSendDispName;
            }

            if (sendReplyTo.EffectiveValue != settings.WebMailSendReplyTo)
            {
                sendReplyTo.OverridingOrInheriting = true;
                sendReplyTo.SettingValue = settings.WebMailSendReplyTo;
            }

            if (sendSaveToSentItems.EffectiveValue != settings.WebMailSendSaveToSentItems)
            {
                sendSaveToSentItems.OverridingOrInheriting = true;
                sendSaveToSentItems.SettingValue = settings.WebMailSendSaveToSentItems;
            }

            if (sendAutoAddToAddrBook.EffectiveValue != settings.WebMailSendAutoAddToAddrBook)
            {
                sendAutoAddToAddrBook.OverridingOrInheriting = true;
                sendAutoAddToAddrBook.SettingValue = settings.WebMailSendAutoAddToAddrBook;
            }

            TorlaNorSettingField<String> signText = userObject.Settings.GetSettingField<String>("Webmail Sign Text");

            if (signText.EffectiveValue != settings.WebMailSignText)
            {
                signText.OverridingOrInheriting = true;
                signText.SettingValue = settings.WebMailSignText;
            }

            // The only Save for all the webmail groups; an exception in any lookup above skips it.
            userObject.Settings.Save();
        }
        /// <summary>
        /// Appends one POP3 download account to the user's account list: an entry comes from
        /// GetPOP3Download, its sub-fields are filled with the compare-then-override rule, and it
        /// is added to the list before one Save. No existing entry is searched for, so calling this
        /// twice with the same account adds two entries.
        /// </summary>
        public void SetUserPOP3DownloadSettings(string accountName, string domainName, ITorlaNor5UserPOP3DownloadAccountSettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>> listPOP3Download = userObject.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>>("POP3 Download Account");
            // The list currently held by the field; Add below changes this object, and it is then
            // assigned back to the field.
            List<TorlaNorSettingField<Dictionary<String, Object>>> newPOP3download = listPOP3Download.SettingValue;

            TorlaNorSettingField<Dictionary<String, Object>> xPOP3Download = userObject.Settings.GetPOP3Download();

            // The sub-fields are read with as-casts: a key present with another field type gives
            // null, and the dereference in the comparison below then throws
            // NullReferenceException; a missing key throws KeyNotFoundException from the
            // dictionary indexer.
            TorlaNorSettingField<Boolean> pop3DownloadAccountEnabled = xPOP3Download.SettingValue["POP3 Download Account Enabled"] as TorlaNorSettingField<Boolean>;
            TorlaNorSettingField<String> pop3DownloadAccountUsername = xPOP3Download.SettingValue["POP3 Download Account Username"] as TorlaNorSettingField<String>;
            TorlaNorSettingField<String> pop3DownloadAccountPassword = xPOP3Download.SettingValue["POP3 Download Account Password"] as TorlaNorSettingField<String>;
            TorlaNorSettingField<String> pop3DownloadAccountServer = xPOP3Download.SettingValue["POP3 Download Account Server"] as TorlaNorSettingField<String>;
            TorlaNorSettingField<UInt16> pop3DownloadAccountPort = xPOP3Download.SettingValue["POP3 Download Account Port"] as TorlaNorSettingField<UInt16>;
            TorlaNorSettingField<Boolean> pop3DownloadAccountsUseSSL = xPOP3Download.SettingValue["POP3 Download Account SSL"] as TorlaNorSettingField<Boolean>;
            TorlaNorSettingField<Byte> pop3DelOption = xPOP3Download.SettingValue["POP3 Download Account Delete Option"] as TorlaNorSettingField<Byte>;
            TorlaNorSettingField<Boolean> pop3ParseHeaders = xPOP3Download.SettingValue["POP3 Download Account Parse Headers"] as TorlaNorSettingField<Boolean>;
            TorlaNorSettingField<String> pop3WHValue = xPOP3Download.SettingValue["POP3 Download Account Description"] as TorlaNorSettingField<String>;
            TorlaNorSettingField<UInt16> delAfterNoOfDays = xPOP3Download.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as TorlaNorSettingField<UInt16>;

            // Assign to new settings
            if (pop3DownloadAccountEnabled.EffectiveValue != settings.Pop3DownloadAccountEnabled)
            {
                pop3DownloadAccountEnabled.OverridingOrInheriting = true;
                pop3DownloadAccountEnabled.SettingValue = settings.Pop3DownloadAccountEnabled;
            }

            if (pop3DownloadAccountUsername.EffectiveValue != settings.Pop3DownloadAccountUserName)
            {
                pop3DownloadAccountUsername.OverridingOrInheriting = true;
                pop3DownloadAccountUsername.SettingValue = settings.Pop3DownloadAccountUserName;
            }

            if (pop3DownloadAccountPassword.EffectiveValue != settings.Pop3DownloadAccountPassword)
            {
                pop3DownloadAccountPassword.OverridingOrInheriting = true;
                pop3DownloadAccountPassword.SettingValue = settings.Pop3DownloadAccountPassword;
            }

            if (pop3DownloadAccountServer.EffectiveValue != settings.Pop3DownloadAccountServer)
            {
                pop3DownloadAccountServer.OverridingOrInheriting = true;
                pop3DownloadAccountServer.SettingValue = settings.Pop3DownloadAccountServer;
            }

            if (pop3DownloadAccountPort.EffectiveValue != settings.Pop3DownloadAccountPort)
            {
                pop3DownloadAccountPort.OverridingOrInheriting = true;
                // The input port is cast to ushort; in an unchecked context an out-of-range value
                // wraps modulo 65536, e.g. 70000 becomes 4464. The comparison above widens the
                // ushort instead, so such a value always counts as a change.
                pop3DownloadAccountPort.SettingValue = (ushort)settings.Pop3DownloadAccountPort;
            }

            if (pop3DownloadAccountsUseSSL.EffectiveValue != settings.Pop3DownloadAccountSSL)
            {
                pop3DownloadAccountsUseSSL.OverridingOrInheriting = true;
                pop3DownloadAccountsUseSSL.SettingValue = settings.Pop3DownloadAccountSSL;
            }

            if (pop3DelOption.EffectiveValue != settings.Pop3DownloadAccountDeleteOption)
            {
                pop3DelOption.OverridingOrInheriting = true;
                pop3DelOption.SettingValue = settings.Pop3DownloadAccountDeleteOption;
            }

            if (pop3ParseHeaders.EffectiveValue != settings.Pop3DownloadAccountParseHeaders)
            {
                pop3ParseHeaders.OverridingOrInheriting = true;
                pop3ParseHeaders.SettingValue = settings.Pop3DownloadAccountParseHeaders;
            }

            if (pop3WHValue.EffectiveValue != settings.Pop3DownloadAccountDescription)
            {
                pop3WHValue.OverridingOrInheriting = true;
                pop3WHValue.SettingValue = settings.Pop3DownloadAccountDescription;
            }
            if (delAfterNoOfDays.EffectiveValue != settings.Pop3DownloadAccountDeleteAfterNDays)
            {
                delAfterNoOfDays.OverridingOrInheriting = true;
                delAfterNoOfDays.SettingValue = settings.Pop3DownloadAccountDeleteAfterNDays;
            }

            // Adding the entry to the list is what attaches the account; the list is then assigned
            // back to the field before the user's settings are saved.
            newPOP3download.Add(xPOP3Download);
            listPOP3Download.SettingValue = newPOP3download;

            userObject.Settings.Save();
        }
        /// <summary>
        /// Six integer limits, each compared with its effective value and overridden only on
        /// change, then one Save; an unknown user returns without error. The group-policy and
        /// domain versions further down override unconditionally instead.
        /// </summary>
        public void SetUserQuotaAndLimitSettings(string accountName, string domainName, ITorlaNor5UserQuotaAndLimitsSettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            // The two-type-argument overload returns the TorlaNorSettingFieldMaximumLimitInt
            // subtype for an Int32 value; the same six names are used for group policies and
            // domains below.
            TorlaNorSettingFieldMaximumLimitInt quotaMailbox = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
            TorlaNorSettingFieldMaximumLimitInt quotaWarningThreshold = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
            TorlaNorSettingFieldMaximumLimitInt quotaIncomingInternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
            TorlaNorSettingFieldMaximumLimitInt quotaIncomingExternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
            TorlaNorSettingFieldMaximumLimitInt quotaOutgoingInternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
            TorlaNorSettingFieldMaximumLimitInt quotaOutgoingExternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");

            if (quotaMailbox.EffectiveValue != settings.QuotaLimitMailbox)
            {
                quotaMailbox.OverridingOrInheriting = true;
                quotaMailbox.SettingValue = settings.QuotaLimitMailbox;
            }

            if (quotaWarningThreshold.EffectiveValue != settings.QuotaLimitWarningThreshold)
            {
                quotaWarningThreshold.OverridingOrInheriting = true;
                quotaWarningThreshold.SettingValue = settings.QuotaLimitWarningThreshold;
            }

            if (quotaIncomingInternal.EffectiveValue != settings.QuotaLimitIncomingInternal)
            {
                quotaIncomingInternal.OverridingOrInheriting = true;
                quotaIncomingInternal.SettingValue = settings.QuotaLimitIncomingInternal;
            }

            if (quotaIncomingExternal.EffectiveValue != settings.QuotaLimitIncomingExternal)
            {
                quotaIncomingExternal.OverridingOrInheriting = true;
                quotaIncomingExternal.SettingValue = settings.QuotaLimitIncomingExternal;
            }

            if (quotaOutgoingInternal.EffectiveValue != settings.QuotaLimitOutgoingInternal)
            {
                quotaOutgoingInternal.OverridingOrInheriting = true;
                quotaOutgoingInternal.SettingValue = settings.QuotaLimitOutgoingInternal;
            }

            if (quotaOutgoingExternal.EffectiveValue != settings.QuotaLimitOutgoingExternal)
            {
                quotaOutgoingExternal.OverridingOrInheriting = true;
                quotaOutgoingExternal.SettingValue = settings.QuotaLimitOutgoingExternal;
            }

            userObject.Settings.Save();
        }
        /// <summary>
        /// Turns InternalAccess2 into a pair of byte codes for sending and receiving: 0 gives (3,
        /// 3), 1 gives (1, 1), 2 gives (1, 3) and 3 gives (3, 1). Any other value matches no case,
        /// leaves both fields as they were and still saves. Each write is made only when the
        /// effective value differs.
        /// </summary>
        public void SetUserPermissionSettings(string accountName, string domainName, ITorlaNor5UserPermissionSettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            TorlaNorSettingField<Byte> sendingPermissionValue = userObject.Settings.GetSettingField<byte>("Permission Sending");
            TorlaNorSettingField<Byte> receivingPermissionValue = userObject.Settings.GetSettingField<byte>("Permission Receiving");

            // Example: InternalAccess2 = 2 with effective sending 3 and receiving 3 overrides
            // sending to 1 and leaves receiving untouched, still inheriting if it was.
            switch (settings.InternalAccess2)
            {
                case 0:
                    if (sendingPermissionValue.EffectiveValue != 3)
                    {
                        sendingPermissionValue.OverridingOrInheriting = true;
                        sendingPermissionValue.SettingValue = 3;
                    }

                    if (receivingPermissionValue.EffectiveValue != 3)
                    {
                        receivingPermissionValue.OverridingOrInheriting = true;
                        receivingPermissionValue.SettingValue = 3;
                    }

                    break;
                case 1:
                    if (sendingPermissionValue.EffectiveValue != 1)
                    {
                        sendingPermissionValue.OverridingOrInheriting = true;
                        sendingPermissionValue.SettingValue = 1;
                    }

                    if (receivingPermissionValue.EffectiveValue != 1)
                    {
                        receivingPermissionValue.OverridingOrInheriting = true;
                        receivingPermissionValue.SettingValue = 1;
                    }

                    break;
                case 2:
                    if (sendingPermissionValue.EffectiveValue != 1)
                    {
                        sendingPermissionValue.OverridingOrInheriting = true;
                        sendingPermissionValue.SettingValue = 1;
                    }

                    if (receivingPermissionValue.EffectiveValue != 3)
                    {
                        receivingPermissionValue.OverridingOrInheriting = true;
                        receivingPermissionValue.SettingValue = 3;
                    }

                    break;
                case 3:
                    if (sendingPermissionValue.EffectiveValue != 3)
                    {
                        sendingPermissionValue.OverridingOrInheriting = true;
                        sendingPermissionValue.SettingValue = 3;
                    }

                    if (receivingPermissionValue.EffectiveValue != 1)
                    {
                        receivingPermissionValue.OverridingOrInheriting = true;
                        receivingPermissionValue.SettingValue = 1;
                    }

                    break;
            }

            userObject.Settings.Save();
        }
        /// <summary>
        /// Replaces the user's blacklist and whitelist, each only when the incoming list has
        /// entries; an empty list leaves the stored one as it is instead of clearing it, and a null
        /// list throws at Count. An unknown user returns without error.
        /// </summary>
        public void SetUserBlackListWhiteList(string accountName, string domainName, ITorlaNor5UserBlackListWhiteList settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;

            if (settings.UserBlackList.Count > 0)
            {
                TorlaNorSettingFieldStringList blacklist = userObject.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User");

                // No comparison here: the field is always overridden, and the incoming list
                // replaces the stored one whole rather than being merged with it.
                blacklist.OverridingOrInheriting = true;
                blacklist.SettingValue = settings.UserBlackList;
                // Each list is persisted by its own save method, not Settings.Save, so the
                // blacklist is already saved if the whitelist step below throws.
                userObject.Settings.SaveBlacklist();

            }

            if (settings.UserWhiteList.Count > 0)
            {
                TorlaNorSettingFieldStringList whiteList = userObject.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist User");
                whiteList.OverridingOrInheriting = true;
                whiteList.SettingValue = settings.UserWhiteList;
                userObject.Settings.SaveWhitelist();
            }
        }

        public bool AliasExists(string aliasName, string domainName)
        {
            try
            {
                TorlaNorDomainBase domainObject = m_configMgr.GetDomain(domainName);

                if (domainObject == null)
                    return false;

                TorlaNorAlias aliasObject = domainObject.GetAlias(aliasName + "@" + domainName);

                return (aliasObject == null ? false : true);
            }
            catch (System.Exception ex)
            {
                // Because a failure reads as false, CreateAlias goes on to attempt creation after
                // a failed check.
                System.Diagnostics.Trace.WriteLine("Error while checking AliasExists" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Skips creation when AliasExists reports the alias, then builds it with its members,
        /// description and visibility, adds it to the domain and saves the domain file if it is
        /// XML-backed. Exceptions are traced and swallowed; an unknown domain returns silently.
        /// </summary>
        public void CreateAlias(ITorlaNor5AliasDetails input, string domain)
        {
            try
            {
                if (AliasExists(input.AliasName, domain))
                    return;

                TorlaNorDomainBase domainObject = m_configMgr.GetDomain(domain);
                if (domainObject == null)
                    return;

                TorlaNorAlias aliasObject = new TorlaNorAlias(input.AliasName, input.Members);
                aliasObject.Description = input.Description;
                // The alias's VisibleInternally flag is fed from the input's VisibleInternallyOnly
                // property.
                aliasObject.VisibleInternally = input.VisibleInternallyOnly;
                domainObject.AddAlias(aliasObject);

                TorlaNorDomainXML domainXML = domainObject as TorlaNorDomainXML;

                if (domainXML != null)
                    domainXML.Save();
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error creating alias " + ex.Message);
            }
        }

        public bool GroupPolicyExists(string groupPolicyName, string domainName)
        {
            try
            {
                TorlaNorDomainBase domainObject = m_configMgr.GetDomain(domainName);

                if (domainObject == null)
                    return false;

                TorlaNorGroupPolicy userObject = domainObject.GetGroupPolicy(groupPolicyName);
                if (userObject == null)
                    return false;

                return true;
            }
            catch (System.Exception ex)
            {

                System.Diagnostics.Trace.WriteLine("Error checking GroupPolicyExists " + ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Creates a policy with its description, adds it to the domain, attaches each member that
        /// resolves to a user, then saves the domain file if it is XML-backed. There is no
        /// existence check here, so callers that must avoid a second policy of the same name have
        /// to call GroupPolicyExists first. Exceptions are traced and swallowed.
        /// </summary>
        public void CreateGroupPolicy(ITorlaNor5GroupPolicyDetails input, string domain)
        {
            try
            {
                TorlaNorDomainBase domainObject = m_configMgr.GetDomain(domain);

                if (domainObject == null)
                    return;

                TorlaNorGroupPolicy groupPolicyObject = new TorlaNorGroupPolicy(input.GroupPolicyName);
                groupPolicyObject.Description = input.Description;
                domainObject.AddGroupPolicy(groupPolicyObject);

                TorlaNorUser tempUser;
                // Each member string goes straight to GetUser, so it has to be in the form GetUser
                // accepts; the other methods here pass "account@domain". Names that resolve to no
                // user are skipped without a trace message. An exception for one member stops the
                // loop, and the domain save below is then skipped.
                foreach (String members in input.Members)
                {
                    tempUser = m_configMgr.GetUser(members);
                    if (tempUser != null)
                    {
                        groupPolicyObject.AddUser(tempUser);
                    }
                }

                TorlaNorDomainXML domainXML = domainObject as TorlaNorDomainXML;

                if (domainXML != null)
                    domainXML.Save();
            }
            catch (System.Exception ex)
            {

                System.Diagnostics.Trace.WriteLine("Error creating group policy " + ex.Message);
            }
        }


        /// <summary>
        /// Imports message files into one of the user's folders and then sets their flags. An
        /// unknown user or folder ends the call silently. Each mail is handled on its own: a
        /// missing file is traced and skipped, and an exception while adding or flagging one mail
        /// is traced and the loop goes on with the next.
        /// </summary>
        public void CreateMails(string accountName, string domainName, string folderName, List<ITorlaNor5Mail> emailList)
        {
            TorlaNorUser userObject = m_configMgr.GetUser(accountName + "@" + domainName);
            if (userObject == null)
            {
                return;
            }

            // The folder is only looked up, never created; a custom folder has to exist already,
            // for example through CreateFolders, or nothing is imported.
            ITorlaNorFolder ifolder = userObject.GetFolder<TorlaNorMailBase>(folderName);
            if (ifolder == null)
            {
                return;
            }

            foreach (ITorlaNor5Mail mail in emailList)
            {
                if (!File.Exists(mail.FileName))
                {
                    Trace.WriteLine("{0} file not found. Unable to add", mail.FileName);
                    continue;
                }

                try
                {
                    string uniqueID;
                    // The unique ID returned by AddItem is what addresses this same message in
                    // ChangeAttribute below.
                    uniqueID = ifolder.AddItem(new TorlaNorMailMessageLight(mail.FileName));

                    // Flags go as name/value pairs. DELETED, DRAFT, FLAGGED, FORWARDED,
                    // HAS_ATTACHMENT and REPLIED are only sent as SET, when true. RECENT and
                    // UNREAD are only sent as NOTSET, when false; when true nothing is sent and
                    // they keep whatever state AddItem gave the new item. Example: a read draft
                    // gives {DRAFT: SET, UNREAD: NOTSET}.
                    NameValueCollection nameValueCollection = new NameValueCollection();

                    if (mail.Deleted)
                        nameValueCollection.Add("DELETED", "SET");
                    if (mail.Draft)
                        nameValueCollection.Add("DRAFT", "SET");
                    if (mail.Flagged)
                        nameValueCollection.Add("FLAGGED", "SET");
                    if (mail.Forwarded)
                        nameValueCollection.Add("FORWARDED", "SET");
                    if (mail.HasAttachment)
                        nameValueCollection.Add("HAS_ATTACHMENT", "SET");
                    if (!mail.Recent)
                        nameValueCollection.Add("RECENT", "NOTSET");
                    if (mail.Replied)
                        nameValueCollection.Add("REPLIED", "SET");
                    if (!mail.Unread)
                        nameValueCollection.Add("UNREAD", "NOTSET");

                    // Called once per mail with a one-element ID list, even when the collection is
                    // empty.
                    ifolder.ChangeAttribute(new List<string>(new string[] { uniqueID }), nameValueCollection);
                }
                catch (System.Exception ex1)
                {
                    // The leading spaces only indent the message in the trace output.
                    Trace.WriteLine("               -" + ex1.Message);
                    continue;
                }
            }
        }
        /// <summary>
        /// Converts every input contact to a TorlaNorContact and adds them all to the user's
        /// "personal address book" in one AddItem call. Because the add happens after the loop, an
        /// exception on any contact (for example a null PersonalInfo) is traced and no contact from
        /// this call is added. An unknown user, a failing folder lookup or a missing folder ends
        /// the call early.
        /// </summary>
        public void CreateContacts(string accountName, string domainName, List<ITorlaNor5Contact> contactlist)
        {
            TorlaNorUser userObject = m_configMgr.GetUser(accountName + "@" + domainName);
            if (userObject == null)
            {
                return;
            }

            ITorlaNorFolder ifolder;
            try
            {
                // The address book is reached by its fixed folder name; an exception from the
                // lookup is traced and ends the call.
                ifolder = userObject.GetFolder<TorlaNorContactBase>("personal address book");
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return;
            }

            if (ifolder == null)
            {
                return;
            }

            // Typed as the folder-item interface so that the list overload of AddItem accepts it.
            List<ITorlaNorFolderItem> mergedlist = new List<ITorlaNorFolderItem>();

            try
            {
                foreach (ITorlaNor5Contact tempcontact in contactlist)
                {
                    // creating new contact.

                    TorlaNorContact contact = new TorlaNorContact();

                    contact.BusinessInfo = tempcontact.BusinessInfo;
                    contact.Categories = tempcontact.Categories;
                    contact.HomeInfo = tempcontact.HomeInfo;
                    TorlaNorPersonalInfoContact inputPersonalInfo = new TorlaNorPersonalInfoContact();
                    inputPersonalInfo.IMAddress = tempcontact.PersonalInfo.IMAddress;
                    inputPersonalInfo.Mobile = tempcontact.PersonalInfo.Mobile;
                    inputPersonalInfo.Notes = tempcontact.PersonalInfo.Notes;
                    // Only the single Email value of the input goes into the contact's email list.
                    inputPersonalInfo.Emails.Add(tempcontact.Email);
                    TorlaNorPersonName name = new TorlaNorPersonName();
                    name.NameFull = tempcontact.FullName;
                    name.NameLast = tempcontact.LastName;
                    name.NameFirst = tempcontact.FirstName;
                    if (name.NameFull == null && !string.IsNullOrEmpty(tempcontact.Email) && tempcontact.Email.IndexOf('@') >= 0)
                    {
                        name.NameFull = tempcontact.Email.Substring(0, tempcontact.Email.IndexOf('@'));
                    }
                    inputPersonalInfo.Name = name;
                    inputPersonalInfo.OtherPhone = tempcontact.PersonalInfo.OtherPhone;
                    contact.PersonalInfo = inputPersonalInfo;
                    mergedlist.Add(contact);
                }

                // merging all lists
                if (mergedlist.Count > 0)
                {
                    // One bulk call for the whole batch; an empty input list makes no call at all.
                    ifolder.AddItem(mergedlist);
                }
            }
            catch (Exception ex)
            {
                // A failure in the loop or in the bulk add is traced and the method returns
                // normally.
                Trace.WriteLine("                  -" + ex.Message);
            }
        }
        /// <summary>
        /// For each list, the members are first added to the user's "personal address book" as new
        /// contacts, then fetched back by the IDs AddItem returns and attached to a new
        /// TorlaNorDistList; all lists are then added in one bulk call. Each list runs in its own
        /// try, so a failing list is traced and skipped. Member contacts are stored per list
        /// straight away, so they stay in the address book even if their list fails later.
        /// </summary>
        public void CreateDistributionLists(string accountName, string domainName, List<TorlaNor4DistributionList> distributionlists)
        {
            TorlaNorUser userObject = m_configMgr.GetUser(accountName + "@" + domainName);
            if (userObject == null)
            {
                return;
            }

            ITorlaNorFolder ifolder;
            try
            {
                ifolder = userObject.GetFolder<TorlaNorContactBase>("personal address book");
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                return;
            }

            if (ifolder == null)
            {
                return;
            }

            // merging contacts with distribution list.
            List<ITorlaNorFolderItem> mergedlist = new List<ITorlaNorFolderItem>();

            foreach (TorlaNor4DistributionList tempDistribution in distributionlists)
            {
                try
                {
                    TorlaNorDistList distributionlist = new TorlaNorDistList();
                    List<TorlaNor4Contact> tempcontactlist = new List<TorlaNor4Contact>();
                    // The list created on the line above is replaced by the members list itself; a
                    // null members list makes the foreach below throw, and that distribution list
                    // is skipped.
                    tempcontactlist = tempDistribution.members;
                    List<ITorlaNorFolderItem> contactlist = new List<ITorlaNorFolderItem>();
                    List<string> folderIDs = new List<string>();

                    foreach (TorlaNor4Contact tempcontact in tempcontactlist)
                    {
                        // creating new contact.

                        TorlaNorContact contact = new TorlaNorContact();
                        TorlaNorPersonalInfoContact inputPersonalInfo = new TorlaNorPersonalInfoContact();
                        inputPersonalInfo.Emails.Add(tempcontact.Email);
                        TorlaNorPersonName name = new TorlaNorPersonName();
                        name.NameFull = tempcontact.FullName;
                        name.NameFirst = tempcontact.FirstName;
                        // Only email, full name and first name come from the member; the last name
                        // is set to empty.
                        name.NameLast = string.Empty;
                        inputPersonalInfo.Name = name;
                        contact.PersonalInfo = inputPersonalInfo;
                        contact.PersonalInfo.Name = name;
                        contactlist.Add(contact);
                    }

                    if (contactlist.Count > 0)
                    {
                        // If the list has no members, folderIDs stays empty and the distribution
                        // list is created with no members.
                        folderIDs = ifolder.AddItem(contactlist);
                    }

                    foreach (string id in folderIDs)
                    {
                        // Null or empty IDs are skipped, so only members that came back with an ID
                        // are fetched.
                        if (!string.IsNullOrEmpty(id))
                        {
                            // The stored item is fetched by ID and cast to TorlaNorContactBase; an
                            // item of another type throws InvalidCastException and the whole
                            // distribution list is skipped. The local contact objects built above
                            // are not what gets attached.
                            TorlaNorContactBase contact = (TorlaNorContactBase)ifolder.GetItem(id);

                            distributionlist.AddMember(contact);
                        }
                    }

                    // The name is assigned after the members are attached.
                    distributionlist.Name = tempDistribution.Name;

                    mergedlist.Add(distributionlist);
                }
                catch (Exception ex)
                {
                    // A failing list is traced and the loop moves on; contacts it already added
                    // stay in the folder.
                    Trace.WriteLine(ex.Message);
                    continue;
                }
            }

            try
            {
                // merging all lists
                if (mergedlist.Count > 0)
                {
                    // One bulk add for all lists; a failure is only traced, and member contacts
                    // added earlier stay in the folder.
                    ifolder.AddItem(mergedlist);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Error while adding bulk distribution list - " + ex.Message);
            }
        }
        /// <summary>
        /// Creates each named mail folder for the user through the user object, skipping names that
        /// already exist. Every failure is traced and the loop moves on, so one bad name does not
        /// stop the rest. An unknown user returns silently.
        /// </summary>
        public void CreateFolders(string accountName, string domainName, List<string> folderList)
        {
            TorlaNorUser userObject = m_configMgr.GetUser(accountName + "@" + domainName);
            if (userObject == null)
            {
                return;
            }

            foreach (string folder in folderList)
            {
                try
                {
                    // The existence check means a second run with the same names adds nothing new.
                    if (userObject.GetFolder<TorlaNorMailBase>(folder) == null)
                    {
                        userObject.AddFolder<TorlaNorMailBase>(folder);
                    }
                }
                catch (ArgumentException ex)
                {
                    Trace.WriteLine("                         -" + ex.Message);
                    continue;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("                         -" + ex.Message);
                    continue;
                }
            }
        }
        /// <summary>
        /// Builds the on-disk folder tree directly with Directory.CreateDirectory instead of going
        /// through the config manager. Each name is lowercased; the standard names (inbox, drafts,
        /// deleted items, sent items, personal address book) are used as they are and any other
        /// name gets a ".mail" suffix. Under StorageEnginePath/domain/account/folder it creates
        /// new, tmp, cur and index subfolders. Example: "Projects" for account "sales" in
        /// "example.com" gives ".../example.com/sales/projects.mail/new" and its three siblings.
        /// </summary>
        public void CreateFoldersManually(string accountName, string domainName, List<string> folderList)
        {
            try
            {
                // "deleted items" is appended to the caller's own list, so the caller sees the
                // extra entry afterwards and each call with the same list object appends it again.
                // Directory.CreateDirectory does nothing for a folder that already exists, so a
                // repeated name only repeats work.
                folderList.Add("deleted items");
                foreach (string tempfolder in folderList)
                {
                    string folder;
                    // Lowercasing makes "Inbox" and "INBOX" both match the standard name "inbox"
                    // and map to the same folder.
                    string lowerfolder = tempfolder.ToLower();
                    if (lowerfolder != "inbox" && lowerfolder != "drafts" && lowerfolder != "deleted items" && lowerfolder != "sent items" && lowerfolder != "personal address book")
                    {
                        folder = lowerfolder + ".mail";
                    }
                    else
                    {
                        folder = lowerfolder;
                    }

                    // StorageEnginePath is read again from the config manager on every pass.
                    string folderlocation = Path.Combine(this.StorageEnginePath, domainName, accountName, folder);

                    System.IO.Directory.CreateDirectory(Path.Combine(folderlocation, "new"));
                    System.IO.Directory.CreateDirectory(Path.Combine(folderlocation, "tmp"));
                    System.IO.Directory.CreateDirectory(Path.Combine(folderlocation, "cur"));
                    System.IO.Directory.CreateDirectory(Path.Combine(folderlocation, "index"));
                }

                // The address book always gets its index subfolder; it gets new, tmp and cur only
                // if it was named in the list.
                System.IO.Directory.CreateDirectory(Path.Combine(this.StorageEnginePath, domainName, accountName, "personal address book", "index"));
            }
            catch (Exception ex)
            {
                // One catch wraps the whole loop, so the first failure stops every remaining
                // folder and the address-book index step.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Overrides all six limits on the group policy unconditionally, so each value is stored on
        /// the policy even when it equals what the policy would inherit, unlike the per-user
        /// version, which writes only on change. An unknown domain or policy returns silently. The
        /// local named userObject holds the group policy.
        /// </summary>
        public void SetGroupPolicyQuotaAndLimitSettings(string groupPolicyName, string domainName, ITorlaNor5GroupPolicyQuotaAndLimitsSettings settings)
        {
            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);

            if (domainOBJ == null)
                return;

            TorlaNorGroupPolicy userObject = domainOBJ.GetGroupPolicy(groupPolicyName);
            if (userObject == null)
                return;

            TorlaNorSettingFieldMaximumLimitInt quotaMailbox = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");

            quotaMailbox.OverridingOrInheriting = true;
            quotaMailbox.SettingValue = settings.QuotaLimitMailbox;

            TorlaNorSettingFieldMaximumLimitInt quotaWarningThreshold = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");

            quotaWarningThreshold.OverridingOrInheriting = true;
            quotaWarningThreshold.SettingValue = settings.QuotaLimitWarningThreshold;

            TorlaNorSettingFieldMaximumLimitInt quotaIncomingInternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");

            quotaIncomingInternal.OverridingOrInheriting = true;
            quotaIncomingInternal.SettingValue = settings.QuotaLimitIncomingInternal;

            TorlaNorSettingFieldMaximumLimitInt quotaIncomingExternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
            quotaIncomingExternal.OverridingOrInheriting = true;
            quotaIncomingExternal.SettingValue = settings.QuotaLimitIncomingExternal;

            TorlaNorSettingFieldMaximumLimitInt quotaOutgoingInternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");

            quotaOutgoingInternal.OverridingOrInheriting = true;
            quotaOutgoingInternal.SettingValue = settings.QuotaLimitOutgoingInternal;

            TorlaNorSettingFieldMaximumLimitInt quotaOutgoingExternal = userObject.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");

            quotaOutgoingExternal.OverridingOrInheriting = true;
            quotaOutgoingExternal.SettingValue = settings.QuotaLimitOutgoingExternal;

            // Only the policy's own Settings are saved; the domain file is not written.
            userObject.Settings.Save();


        }
        public void SetGroupPolicyPermissionSettings(string groupPolicyName, string domainName, ITorlaNor5GroupPolicyPermissionSettings settings)
        {
            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);

            if (domainOBJ == null)
                return;

            TorlaNorGroupPolicy userObject = domainOBJ.GetGroupPolicy(groupPolicyName);
            if (userObject == null)
                return;


        }
        /// <summary>
        /// Builds the policy's track-to list from three sources: the source server's system
        /// tracking address, the policy's own address from settings, and the source "everyone"
        /// policy's address. Both TorlaNor4 calls run before the domain check, so they happen even
        /// when the domain is unknown. Only the enabled flag and track-to are written; the other
        /// tracking fields are switched to inheriting.
        /// </summary>
        public void SetGroupPolicyMessageTrackingSettings(string groupPolicyName, string domainName, ITorlaNor5GroupPolicyMessageTrackingSettings settings)
        {
            // System and "everyone" tracking values are read from the source server through
            // TorlaNor4, not from the new server.
            TorlaNor4SystemSettings torlanor4setting = TorlaNor4.Instance.GetSystemSettings();
            // The system settings are used only through their message-tracking interface, for the
            // system track-to address.
            ITorlaNor5SystemMessageTrackingSettings systemMsgTrkSettings = torlanor4setting;

            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);
            List<TorlaNor4GroupPolicy> allPolicyNames = new List<TorlaNor4GroupPolicy>();
            // The empty list created above is replaced by the source server's policies for the
            // domain.
            allPolicyNames = TorlaNor4.Instance.GetGroupPolicies(domainName);
            string everyoneTrackMailTo = string.Empty;
            // The name match ignores case; if several source policies match, the last one's
            // address is kept.
            foreach (TorlaNor4GroupPolicy i in allPolicyNames)
            {
                if (string.Compare(i.GroupPolicyName, "everyone", true) == 0)
                {
                    TorlaNor4EveryoneGroupPolicy everyoneGroupPolicyObj = new TorlaNor4EveryoneGroupPolicy(i);
                    ITorlaNor5GroupPolicyMessageTrackingSettings Mnow4_everyoneGroupPolicyObj = (ITorlaNor5GroupPolicyMessageTrackingSettings)everyoneGroupPolicyObj;
                    everyoneTrackMailTo = Mnow4_everyoneGroupPolicyObj.Message_Tracking_Track_To;
                }
            }

            // An unknown domain ends the call here, after both source-server reads.
            if (domainOBJ == null)
                return;

            TorlaNorGroupPolicy userObject = domainOBJ.GetGroupPolicy(groupPolicyName);
            if (userObject == null)
                return;


            TorlaNorSettingField<Boolean> trackingEnable = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Enabled");
            TorlaNorSettingField<String> trackingTo = userObject.Settings.GetSettingField<String>("Msg Tracking Track To");
            TorlaNorSettingField<Boolean> trackingInInt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming Internal");
            TorlaNorSettingField<Boolean> trackingInExt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming External");
            TorlaNorSettingField<Boolean> trackingOutInt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming Internal");
            TorlaNorSettingField<Boolean> trackingOutExt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming External");
            TorlaNorSettingField<Byte> trackingStyle = userObject.Settings.GetSettingField<Byte>("Msg Tracking Style");
            TorlaNorSettingField<String> trackingCustom = userObject.Settings.GetSettingField<String>("Msg Tracking Custom Folder");

            // An omit value of exactly 1 forces tracking off as an override; any other value
            // returns the enabled flag to inheriting.
            if (settings.Message_Tracking_GroupOmitCC == 1)
            {
                trackingEnable.OverridingOrInheriting = true;
                trackingEnable.SettingValue = false;
            }
            else
            {
                trackingEnable.OverridingOrInheriting = false;
            }

            // Track-to is always overridden; the other six tracking fields are switched to
            // inheriting, so earlier overrides of them on this policy stop applying.
            trackingTo.OverridingOrInheriting = true;
            trackingInInt.OverridingOrInheriting = false;
            trackingInExt.OverridingOrInheriting = false;
            trackingOutInt.OverridingOrInheriting = false;
            trackingOutExt.OverridingOrInheriting = false;
            trackingStyle.OverridingOrInheriting = false;
            trackingCustom.OverridingOrInheriting = false;

            string trackvalue = string.Empty;

            if (string.IsNullOrEmpty(settings.Message_Tracking_Track_To))
            {
                trackvalue = systemMsgTrkSettings.Message_Tracking_Track_To;
            }
            else
            {
                trackvalue = systemMsgTrkSettings.Message_Tracking_Track_To + "," + settings.Message_Tracking_Track_To;
            }
            if (!string.IsNullOrEmpty(everyoneTrackMailTo))
            {
                // Case-sensitive, unlike the search above: only a policy named exactly "everyone"
                // leaves out the everyone address; any other name, including "Everyone", gets it
                // appended.
                if (string.Compare(userObject.GroupPolicyName, "everyone") != 0)
                    trackvalue = trackvalue + "," + everyoneTrackMailTo;
            }
            trackingTo.SettingValue = trackvalue;




            // Persists the policy's settings only.
            userObject.Settings.Save();

        }
        public void SetGroupPolicyFilteringSettings(string groupPolicyName, string domainName, ITorlaNor5GroupPolicyFilteringSettings settings)
        {
        }
        /// <summary>
        /// Domain-level counterpart of SetGroupPolicyQuotaAndLimitSettings: all six limits are
        /// overridden on the domain unconditionally and the domain's Settings are saved. An unknown
        /// domain returns silently.
        /// </summary>
        public void SetDomainQuotaAndLimitSettings(string domainName, ITorlaNor5DomainQuotaAndLimitsSettings settings)
        {
            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);

            if (domainOBJ == null)
                return;



            TorlaNorSettingFieldMaximumLimitInt quotaMailbox = domainOBJ.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");

            quotaMailbox.OverridingOrInheriting = true;
            quotaMailbox.SettingValue = settings.QuotaLimitMailbox;

            TorlaNorSettingFieldMaximumLimitInt quotaWarningThreshold = domainOBJ.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");

            quotaWarningThreshold.OverridingOrInheriting = true;
            quotaWarningThreshold.SettingValue = settings.QuotaLimitWarningThreshold;

            TorlaNorSettingFieldMaximumLimitInt quotaIncomingInternal = domainOBJ.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");

            quotaIncomingInternal.OverridingOrInheriting = true;
            quotaIncomingInternal.SettingValue = settings.QuotaLimitIncomingInternal;

            TorlaNorSettingFieldMaximumLimitInt quotaIncomingExternal = domainOBJ.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
            quotaIncomingExternal.OverridingOrInheriting = true;
            quotaIncomingExternal.SettingValue = settings.QuotaLimitIncomingExternal;

            TorlaNorSettingFieldMaximumLimitInt quotaOutgoingInternal = domainOBJ.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");

            quotaOutgoingInternal.OverridingOrInheriting = true;
            quotaOutgoingInternal.SettingValue = settings.QuotaLimitOutgoingInternal;

            TorlaNorSettingFieldMaximumLimitInt quotaOutgoingExternal = domainOBJ.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");

            quotaOutgoingExternal.OverridingOrInheriting = true;
            quotaOutgoingExternal.SettingValue = settings.QuotaLimitOutgoingExternal;

            domainOBJ.Settings.Save();


        }
        public void SetDomainPermissionSettings(string domainName, ITorlaNor5DomainPermissionSettings settings)
        {
            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);

            if (domainOBJ == null)
                return;

            return;
        }
        /// <summary>
        /// Decides only the user's tracking-enabled override and returns every other tracking field
        /// to inheriting. The group omit value comes from the source server: a non-"everyone"
        /// policy that lists the user wins over the "everyone" policy. An unknown user returns
        /// without error.
        /// </summary>
        public void SetUserMessageTrackingSettings(string accountName, string domainName, ITorlaNor5UserMessageTrackingSettings settings)
        {
            TorlaNorUser userObject = (TorlaNorUser)m_configMgr.GetUser(accountName + "@" + domainName);

            if (userObject == null)
                return;


            TorlaNorSettingField<Boolean> trackingEnable = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Enabled");
            TorlaNorSettingField<String> trackingTo = userObject.Settings.GetSettingField<String>("Msg Tracking Track To");
            TorlaNorSettingField<Boolean> trackingInInt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming Internal");
            TorlaNorSettingField<Boolean> trackingInExt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming External");
            TorlaNorSettingField<Boolean> trackingOutInt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming Internal");
            TorlaNorSettingField<Boolean> trackingOutExt = userObject.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming External");
            TorlaNorSettingField<Byte> trackingStyle = userObject.Settings.GetSettingField<Byte>("Msg Tracking Style");
            TorlaNorSettingField<String> trackingCustom = userObject.Settings.GetSettingField<String>("Msg Tracking Custom Folder");


            List<TorlaNor4GroupPolicy> allPolicyNames = new List<TorlaNor4GroupPolicy>();
            allPolicyNames = TorlaNor4.Instance.GetGroupPolicies(domainName);
            // Membership is tested with the exact string "account@domain" built from the stored
            // account name.
            string thisUser = string.Format("{0}@{1}", userObject.AccountName, domainName);
            // 5 marks "no policy found"; a custom policy's value is used instead of the everyone
            // value only when it is something other than 5. If the user is listed in several
            // custom policies, the last one wins.
            byte everyoneOmitCC = 5;
            byte custPolicyOmitCC = 5;
            foreach (TorlaNor4GroupPolicy obj in allPolicyNames)
            {
                if (string.Compare(obj.GroupPolicyName, "everyone", true) == 0)
                {
                    everyoneOmitCC = obj.Message_Tracking_GroupOmitCC;
                }
                else if (obj.Members.Contains(thisUser))
                {
                    custPolicyOmitCC = obj.Message_Tracking_GroupOmitCC;
                }
            }
            byte groupOmit;

            if (custPolicyOmitCC == 5)
                groupOmit = everyoneOmitCC;
            else
                groupOmit = custPolicyOmitCC;


            // Outcomes: UserOmitCC false returns the flag to inheriting; UserOmitCC true with a
            // group omit of 0 forces tracking off as an override; UserOmitCC true with any other
            // group value leaves the enabled field exactly as it was. Example: everyone 0 and no
            // custom policy gives 0, so tracking is forced off; a custom policy with 1 leaves it
            // unchanged.
            if (!settings.Message_Tracking_UserOmitCC)
            {
                trackingEnable.OverridingOrInheriting = false;
            }
            else if (settings.Message_Tracking_UserOmitCC && groupOmit == 0)
            {
                trackingEnable.OverridingOrInheriting = true;
                trackingEnable.SettingValue = false;
            }
            // Unlike the policy and domain versions, track-to also goes back to inheriting here
            // and is given no value.
            trackingTo.OverridingOrInheriting = false;
            trackingInInt.OverridingOrInheriting = false;
            trackingInExt.OverridingOrInheriting = false;
            trackingOutInt.OverridingOrInheriting = false;
            trackingOutExt.OverridingOrInheriting = false;
            trackingStyle.OverridingOrInheriting = false;
            trackingCustom.OverridingOrInheriting = false;

            userObject.Settings.Save();
        }
        public void SetDomainMessageTrackingSettings(string domainName, ITorlaNor5GroupPolicyMessageTrackingSettings settings)
        {
            TorlaNor4SystemSettings torlanor4setting = TorlaNor4.Instance.GetSystemSettings();
            ITorlaNor5SystemMessageTrackingSettings systemMsgTrkSettings = torlanor4setting;

            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);

            if (domainOBJ == null)
                return;


            TorlaNorSettingField<Boolean> trackingEnable = domainOBJ.Settings.GetSettingField<Boolean>("Msg Tracking Enabled");
            TorlaNorSettingField<String> trackingTo = domainOBJ.Settings.GetSettingField<String>("Msg Tracking Track To");
            TorlaNorSettingField<Boolean> trackingInInt = domainOBJ.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming Internal");
            TorlaNorSettingField<Boolean> trackingInExt = domainOBJ.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming External");
            TorlaNorSettingField<Boolean> trackingOutInt = domainOBJ.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming Internal");
            TorlaNorSettingField<Boolean> trackingOutExt = domainOBJ.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming External");
            TorlaNorSettingField<Byte> trackingStyle = domainOBJ.Settings.GetSettingField<Byte>("Msg Tracking Style");
            TorlaNorSettingField<String> trackingCustom = domainOBJ.Settings.GetSettingField<String>("Msg Tracking Custom Folder");
            // Same rule as for policies: exactly 1 forces tracking off as an override, anything
            // else inherits.
            if (settings.Message_Tracking_GroupOmitCC == 1)
            {
                trackingEnable.OverridingOrInheriting = true;
                trackingEnable.SettingValue = false;
            }
            else
            {
                trackingEnable.OverridingOrInheriting = false;
            }

            trackingTo.OverridingOrInheriting = true;
            trackingInInt.OverridingOrInheriting = false;
            trackingInExt.OverridingOrInheriting = false;
            trackingOutInt.OverridingOrInheriting = false;
            trackingOutExt.OverridingOrInheriting = false;
            trackingStyle.OverridingOrInheriting = false;
            trackingCustom.OverridingOrInheriting = false;

            if (string.IsNullOrEmpty(settings.Message_Tracking_Track_To))
            {
                trackingTo.SettingValue = systemMsgTrkSettings.Message_Tracking_Track_To;
            }
            else
            {
                trackingTo.SettingValue = settings.Message_Tracking_Track_To + "," + systemMsgTrkSettings.Message_Tracking_Track_To;
            }


            domainOBJ.Settings.Save();
        }
        /// <summary>
        /// Returns early when both word lists are empty; a null list throws at Count. Otherwise the
        /// domain's current rule list is read, assigned back to the field with the override flag
        /// set, and persisted through SaveMessageRule rather than Settings.Save. The word lists
        /// themselves are used only for the early-return test.
        /// </summary>
        public void SetDomainFilteringSettings(string domainName, ITorlaNor5DomainFilteringSettings settings)
        {

            TorlaNorDomainBase domainOBJ = m_configMgr.GetDomain(domainName);
            if (domainOBJ == null)
                return;

            // The nested ifs return only when both lists are empty; entries in either one let the
            // method continue.
            if (settings.Attachment_Filter_Words.Count == 0)
                if (settings.Domain_Filter_Words.Count == 0)
                    return;

            TorlaNorSettingField<List<TorlaNorMessageRule>> xlist = domainOBJ.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Domain");

            List<TorlaNorMessageRule> list = xlist.SettingValue;

            xlist.OverridingOrInheriting = true;
            xlist.SettingValue = list;


            domainOBJ.Settings.SaveMessageRule();


        }

        /// <summary>
        /// System-wide IMAP options: ports, maximum connections and timeout are assigned directly,
        /// with no comparison and no override flag, and the config manager's Settings are saved.
        /// The SSL accounts list is read but not changed.
        /// </summary>
        public void SetIMAPServerSettings(ITorlaNor5SystemIMAPServerSettings systemSettings)
        {
            TorlaNorSettingField<List<UInt16>> portSetting = m_configMgr.Settings.GetSettingField<List<UInt16>>("IMAP Server Port");
            TorlaNorSettingField<Int32> maxConnSetting = m_configMgr.Settings.GetSettingField<Int32>("IMAP Server Max Connections");
            TorlaNorSettingField<Int32> timeOutSetting = m_configMgr.Settings.GetSettingField<Int32>("IMAP Server Time Out");
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>> accountsSetting = m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>>("IMAP Server SSL");

            List<UInt16> XportSetting = portSetting.EffectiveValue;
            List<TorlaNorSettingField<Dictionary<String, Object>>> xaccountsSetting = accountsSetting.EffectiveValue;

            // Empties the list object returned by EffectiveValue; the local is then pointed at the
            // incoming list, which the field receives.
            XportSetting.Clear();

            XportSetting = systemSettings.IMAPServerPort;
            portSetting.SettingValue = XportSetting;
            maxConnSetting.SettingValue = systemSettings.IMAPServerMaxConnections;
            timeOutSetting.SettingValue = systemSettings.IMAPServerTimeOut;

            m_configMgr.Settings.Save();


        }
        /// <summary>
        /// Same steps as SetIMAPServerSettings, applied to the POP3 server fields.
        /// </summary>
        public void SetPOP3ServerSettings(ITorlaNor5SystemPOP3ServerSettings systemSettings)
        {
            TorlaNorSettingField<List<UInt16>> portSetting = m_configMgr.Settings.GetSettingField<List<UInt16>>("POP3 Server Port");
            TorlaNorSettingField<Int32> maxConnSetting = m_configMgr.Settings.GetSettingField<Int32>("POP3 Server Max Connections");
            TorlaNorSettingField<Int32> timeOutSetting = m_configMgr.Settings.GetSettingField<Int32>("POP3 Server Time Out");
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>> accountsSetting = m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>>("POP3 Server SSL");

            List<UInt16> XportSetting = portSetting.EffectiveValue;
            List<TorlaNorSettingField<Dictionary<String, Object>>> xaccountsSetting = accountsSetting.EffectiveValue;

            XportSetting.Clear();

            XportSetting = systemSettings.POP3ServerPort;
            portSetting.SettingValue = XportSetting;
            maxConnSetting.SettingValue = systemSettings.POP3ServerMaxConnections;
            timeOutSetting.SettingValue = systemSettings.POP3ServerTimeOut;

            m_configMgr.Settings.Save();


        }
        /// <summary>
        /// Seven system-wide POP3 download options are assigned directly and saved, with no
        /// comparison and no override flag.
        /// </summary>
        public void SetPOP3DownloadSettings(ITorlaNor5SystemPOP3DownloadSettings systemSettings)
        {
            TorlaNorSettingField<Int32> maxConnSetting = m_configMgr.Settings.GetSettingField<Int32>("POP3 Download Max Concurrent Download");
            TorlaNorSettingField<Int32> connRetrySetting = m_configMgr.Settings.GetSettingField<Int32>("POP3 Download Connection Retry");
            TorlaNorSettingField<Int32> retryTimeSetting = m_configMgr.Settings.GetSettingField<Int32>("POP3 Download Retry Time");
            TorlaNorSettingField<Int32> timeOutSetting = m_configMgr.Settings.GetSettingField<Int32>("POP3 Download Time Out");
            TorlaNorSettingField<String> FieldsToParse = m_configMgr.Settings.GetSettingField<String>("POP3 Download Fields To Parse");
            TorlaNorSettingField<Int32> noOfMessage = m_configMgr.Settings.GetSettingField<Int32>("POP3 Download No Of Messages");
            TorlaNorSettingField<Boolean> msgIDdupCheck = m_configMgr.Settings.GetSettingField<Boolean>("POP3 Download Msg ID Duplicate Check");

            maxConnSetting.SettingValue = systemSettings.POP3DownloadMaxConcurrentConnections;
            connRetrySetting.SettingValue = systemSettings.POP3DownloadConnectionRetry;
            retryTimeSetting.SettingValue = systemSettings.POP3DownloadRetryTime;
            timeOutSetting.SettingValue = systemSettings.POP3DownloadTimeOut;
            FieldsToParse.SettingValue = systemSettings.POP3DownloadFieldsToParse;
            noOfMessage.SettingValue = systemSettings.POP3DownloadNoOfMessages;
            msgIDdupCheck.SettingValue = systemSettings.POP3DownloadMsgIDDuplicateCheck;

            m_configMgr.Settings.Save();
        }
        /// <summary>
        /// Replaces the whole POP3 download schedule with a collection built from the input.
        /// Interval rules take seconds, a from/to window and a day; fixed-time rules take a time
        /// and a day; any other rule type is skipped. An empty input stores an empty collection.
        /// </summary>
        public void SetPOP3DownloadScheduleSettings(ITorlaNor5SystemPOP3DownloadScheduleSettings systemSettings)
        {
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> pop3download = m_configMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Schedule POP3 Download");

            TorlaNorScheduleRuleCollection collection = new TorlaNorScheduleRuleCollection();

            TorlaNorScheduleRule tempMailNoeScheduleRule;

            foreach (ITorlaNor5SystemScheduleRuleSettings tempScheduleSettings in systemSettings.POP3DownloadSchedule)
            {
                tempMailNoeScheduleRule = null;

                if (tempScheduleSettings.ScheduleRuleType == ScheduleRuleType.Interval)
                {
                    tempMailNoeScheduleRule = new TorlaNorScheduleRule(tempScheduleSettings.ScheduleRuleIntervalInSeconds, tempScheduleSettings.ScheduleRuleIntervalFrom, tempScheduleSettings.ScheduleRuleIntervalTo, ConvertToConfigScheduleRuleDay(tempScheduleSettings.ScheduleRuleDay));
                }
                else if (tempScheduleSettings.ScheduleRuleType == ScheduleRuleType.FixedTime)
                {
                    tempMailNoeScheduleRule = new TorlaNorScheduleRule(tempScheduleSettings.ScheduleRuleFixedTime, ConvertToConfigScheduleRuleDay(tempScheduleSettings.ScheduleRuleDay));
                }
                else
                {
                    continue;
                }

                collection.Add(tempMailNoeScheduleRule);
            }

            pop3download.SettingValue = collection;

            m_configMgr.Settings.Save();
        }

        /// <summary>
        /// Maps the input day enum to the config enum member by member. A value matching no case
        /// keeps the Sunday default: an undefined value such as (ScheduleRuleDay)99 becomes Sunday.
        /// </summary>
        public TorlaNorScheduleRule.ScheduleRuleDay ConvertToConfigScheduleRuleDay(ScheduleRuleDay scheduleRuleDay)
        {
            TorlaNorScheduleRule.ScheduleRuleDay ret = TorlaNorScheduleRule.ScheduleRuleDay.Sunday;

            switch (scheduleRuleDay)
            {
                case ScheduleRuleDay.Sunday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Sunday;
                    break;
                case ScheduleRuleDay.Monday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Monday;
                    break;
                case ScheduleRuleDay.Tuesday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Tuesday;
                    break;
                case ScheduleRuleDay.Wednesday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Wednesday;
                    break;
                case ScheduleRuleDay.Thursday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Thursday;
                    break;
                case ScheduleRuleDay.Friday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Friday;
                    break;
                case ScheduleRuleDay.Saturday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Saturday;
                    break;
                case ScheduleRuleDay.Weekdays:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Weekdays;
                    break;
                case ScheduleRuleDay.Weekends:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Weekends;
                    break;
                case ScheduleRuleDay.Everyday:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.Everyday;
                    break;
                case ScheduleRuleDay.OneOff:
                    ret = TorlaNorScheduleRule.ScheduleRuleDay.OneOff;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// System-wide SMTP server mode, ports and maximum connections, assigned directly and
        /// saved.
        /// </summary>
        public void SetSMTPServerSettings(ITorlaNor5SystemSMTPServerSettings systemSettings)
        {
            TorlaNorSettingField<Byte> modeSetting = m_configMgr.Settings.GetSettingField<Byte>("SMTP Server Mode");
            TorlaNorSettingField<List<UInt16>> portSetting = m_configMgr.Settings.GetSettingField<List<UInt16>>("SMTP Server Port");
            TorlaNorSettingField<Int32> maxConnSetting = m_configMgr.Settings.GetSettingField<Int32>("SMTP Server Max Connections");



            modeSetting.SettingValue = systemSettings.SMTPServerMode;
            portSetting.SettingValue = systemSettings.SMTPServerPort;
            maxConnSetting.SettingValue = systemSettings.SMTPServerMaxConnections;

            m_configMgr.Settings.Save();
        }
        /// <summary>
        /// Merges relay rules into the stored relay list by domain. For each input rule an entry
        /// from GetSMTPRelay gets its domain, option, DNS list and route-to-remote list; then the
        /// first stored entry whose domain matches, ignoring case, is removed and the new entry
        /// appended. Entries for other domains stay. Example: stored [a.example, b.example] with
        /// input "B.EXAMPLE" becomes [a.example, new B.EXAMPLE entry].
        /// </summary>
        public void SetSMTPRelaySettings(ITorlaNor5SystemSMTPRelayListSettings systemSettings)
        {
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>> xlist = m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>>("SMTP Relay");

            List<TorlaNorSettingField<Dictionary<String, Object>>> list = xlist.SettingValue;

            foreach (ITorlaNor5SystemSMTPRelaySettings systemRelayRuleSettings in systemSettings.SMTPRelayList)
            {
                // The as-casts give null for a sub-field of another type, and the assignments
                // below then throw NullReferenceException out of the method.
                TorlaNorSettingField<Dictionary<String, Object>> tempDictionary = m_configMgr.Settings.GetSMTPRelay();

                TorlaNorSettingField<String> tempDomain = tempDictionary.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<String>;
                TorlaNorSettingField<Byte> tempOption = tempDictionary.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<Byte>;
                TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>> tempRouteToList = tempDictionary.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>>;
                TorlaNorSettingField<List<String>> tempDNSlist = tempDictionary.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<String>>;

                tempDNSlist.SettingValue = systemRelayRuleSettings.SMTPRelayDNSList;
                tempDomain.SettingValue = systemRelayRuleSettings.SMTPRelayDomain;
                tempOption.SettingValue = systemRelayRuleSettings.SMTPRelayOption;


                // A fresh route list per rule, in the input's order; it replaces the entry's route
                // list whole.
                List<TorlaNorSettingField<Dictionary<String, Object>>> tempList = new List<TorlaNorSettingField<Dictionary<string, Object>>>();

                foreach (ITorlaNor5SystemSMTPRelayRouteToRemoteSettings tempRouteRemote in systemRelayRuleSettings.SMTPRelayRouteToRemoteList)
                {
                    // Each remote route starts from a template from GetSMTPRelayRouteToRemote; all
                    // eleven sub-fields are assigned without comparison.
                    TorlaNorSettingField<Dictionary<String, Object>> tempRelayListValue = m_configMgr.Settings.GetSMTPRelayRouteToRemote();


                    TorlaNorSettingField<String> tempHost = tempRelayListValue.SettingValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<String>;
                    TorlaNorSettingField<UInt16> tempPort = tempRelayListValue.SettingValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<UInt16>;
                    TorlaNorSettingField<Byte> tempAuthType = tempRelayListValue.SettingValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<Byte>;
                    TorlaNorSettingField<String> tempSmtpAccount = tempRelayListValue.SettingValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<String>;
                    TorlaNorSettingField<String> tempSmtpPassword = tempRelayListValue.SettingValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<String>;
                    TorlaNorSettingField<Boolean> tempUseSSL = tempRelayListValue.SettingValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<Boolean>;
                    TorlaNorSettingField<String> tempPopAccount = tempRelayListValue.SettingValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<String>;
                    TorlaNorSettingField<String> tempPopPassword = tempRelayListValue.SettingValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<String>;
                    TorlaNorSettingField<String> tempPopServer = tempRelayListValue.SettingValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<String>;
                    TorlaNorSettingField<UInt16> tempPopPort = tempRelayListValue.SettingValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<UInt16>;
                    TorlaNorSettingField<Boolean> tempPopUseSSL = tempRelayListValue.SettingValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<Boolean>;

                    tempHost.SettingValue = tempRouteRemote.SMTPRelayToRemoteHost;
                    tempPort.SettingValue = tempRouteRemote.SMTPRelayToRemotePort;
                    tempAuthType.SettingValue = tempRouteRemote.SMTPRelayToRemoteAuthType;
                    tempSmtpAccount.SettingValue = tempRouteRemote.SMTPRelayToRemoteSMTPAuthAccount;
                    tempSmtpPassword.SettingValue = tempRouteRemote.SMTPRelayToRemoteSMTPAuthPassword;
                    tempUseSSL.SettingValue = tempRouteRemote.SMTPRelayToRemoteUseSSL;
                    tempPopAccount.SettingValue = tempRouteRemote.SMTPRelayToRemotePOPAuthAccount;
                    tempPopPassword.SettingValue = tempRouteRemote.SMTPRelayToRemotePOPAuthPassword;
                    tempPopServer.SettingValue = tempRouteRemote.SMTPRelayToRemotePOPAuthServer;
                    tempPopPort.SettingValue = tempRouteRemote.SMTPRelayToRemotePOPAuthPort;
                    tempPopUseSSL.SettingValue = tempRouteRemote.SMTPRelayToRemotePOPAuthUseSSL;

                    tempList.Add(tempRelayListValue);
                }

                tempRouteToList.SettingValue = tempList;


                #region remove reduntants domain in list
                // remove redundant list.
                try
                {
                    // Only the first match is removed. Since each new entry is appended to this
                    // same list, an input that names one domain twice replaces the entry added for
                    // the first occurrence, so the last one wins.
                    for (int i = 0; i < list.Count; i++)
                    {
                        Dictionary<string, object> d = list[i].SettingValue;
                        TorlaNorSettingField<string> domainSetting = (TorlaNorSettingField<string>)d["SMTP Relay Domain"];
                        string value1 = domainSetting.SettingValue;
                        string value2 = systemRelayRuleSettings.SMTPRelayDomain;
                        if (string.Compare(value1, value2, true) == 0)
                        {
                            list.RemoveAt(i);
                            break;
                        }
                    }
                }
                catch { }
                #endregion

                // Appended even if the removal step threw; the empty catch above ignores such
                // errors, for example a stored entry without an "SMTP Relay Domain" key.
                list.Add(tempDictionary);
            }

            // The merged list is assigned back to the field before saving.
            xlist.SettingValue = list;

            m_configMgr.Settings.Save();
        }
        public void SetSMTPSecuritySettings(ITorlaNor5SystemSMTPSecuritySettings systemSettings)
        {
            TorlaNorSettingField<Int32> relayExt = m_configMgr.Settings.GetSettingField<Int32>("SMTP Security Relay External Mails For");
            TorlaNorSettingField<Int32> relayForeign = m_configMgr.Settings.GetSettingField<Int32>("SMTP Security Relay Foreign Address");
            TorlaNorSettingField<Boolean> smtpAuth = m_configMgr.Settings.GetSettingField<Boolean>("SMTP Security Disable SMTP Auth");

            relayExt.SettingValue = systemSettings.SMTPSecurityRelayExternal;
            relayForeign.SettingValue = systemSettings.SMTPSecurityRelayForeign;
            smtpAuth.SettingValue = systemSettings.SMTPSecurityDisableSMTPAuth;

            m_configMgr.Settings.Save();
        }
        /// <summary>
        /// Appends one new entry per rule to the list returned by EffectiveValue, changing that
        /// list object in place. Stored entries are neither searched nor removed, so repeated calls
        /// add repeated entries; the field's SettingValue is not assigned here.
        /// </summary>
        public void SetSMTPDomainAliasingSettings(ITorlaNor5SystemSMTPDomainAliasingSettings systemSettings)
        {
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>> xlist = m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<String, Object>>>>("SMTP Domain Aliasing");

            List<TorlaNorSettingField<Dictionary<String, Object>>> list = xlist.EffectiveValue;

            foreach (ITorlaNor5SystemSMTPDomainAliasingRuleSettings systemRule in systemSettings.SMTPDomainAliasing)
            {
                // Each entry starts from a GetSMTPDomainAliasing template; the rule's aliases are
                // added to the template's existing alias list with AddRange rather than replacing
                // it.
                TorlaNorSettingField<Dictionary<String, Object>> tempDictionary = m_configMgr.Settings.GetSMTPDomainAliasing();

                (tempDictionary.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>).SettingValue = systemRule.SMTPDomainAliasingRuleDomain;
                (tempDictionary.EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<String>>).SettingValue.AddRange(systemRule.SMTPDomainAliasingRuleAliases);

                list.Add(tempDictionary);
            }

            m_configMgr.Settings.Save();
        }

        /// <summary>
        /// System-wide gateway verification option and user list, assigned directly and saved.
        /// </summary>
        public void SetSMTPGatewaySettings(ITorlaNor5SystemSMTPGatewaySettings systemSettings)
        {
            TorlaNorSettingField<Byte> verifyOption = m_configMgr.Settings.GetSettingField<Byte>("SMTP Gateway Verify Using");
            TorlaNorSettingField<List<String>> verifyList = m_configMgr.Settings.GetSettingField<List<String>>("SMTP Gateway Verify User List");


            verifyOption.SettingValue = systemSettings.SMTPGatewayVerifyUsing;
            verifyList.SettingValue = systemSettings.SMTPGatewayVerifyUserList;

            m_configMgr.Settings.Save();
        }

        /// <summary>
        /// Overrides all eight system-wide message-tracking fields unconditionally and saves them;
        /// no comparison is made with the current values.
        /// </summary>
        public void SetMessageTrackingSettings(ITorlaNor5SystemMessageTrackingSettings systemSettings)
        {
            TorlaNorSettingField<Boolean> enable = m_configMgr.Settings.GetSettingField<Boolean>("Msg Tracking Enabled");
            TorlaNorSettingField<String> trackTo = m_configMgr.Settings.GetSettingField<String>("Msg Tracking Track To");
            TorlaNorSettingField<Boolean> incomingInternal = m_configMgr.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming Internal");
            TorlaNorSettingField<Boolean> incominExternal = m_configMgr.Settings.GetSettingField<Boolean>("Msg Tracking Track Incoming External");
            TorlaNorSettingField<Boolean> outgoingInnternal = m_configMgr.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming Internal");
            TorlaNorSettingField<Boolean> outgoingExternal = m_configMgr.Settings.GetSettingField<Boolean>("Msg Tracking Track Outcoming External");
            TorlaNorSettingField<Byte> style = m_configMgr.Settings.GetSettingField<Byte>("Msg Tracking Style");
            TorlaNorSettingField<String> customfolder = m_configMgr.Settings.GetSettingField<String>("Msg Tracking Custom Folder");

            enable.OverridingOrInheriting = true;
            trackTo.OverridingOrInheriting = true;
            incomingInternal.OverridingOrInheriting = true;
            incominExternal.OverridingOrInheriting = true;
            outgoingInnternal.OverridingOrInheriting = true;
            outgoingExternal.OverridingOrInheriting = true;
            style.OverridingOrInheriting = true;
            customfolder.OverridingOrInheriting = true;

            enable.SettingValue = systemSettings.Message_Tracking_Enabled;
            trackTo.SettingValue = systemSettings.Message_Tracking_Track_To;
            incomingInternal.SettingValue = systemSettings.Message_Tracking_Incoming_Internal;
            incominExternal.SettingValue = systemSettings.Message_Tracking_Incoming_External;
            outgoingInnternal.SettingValue = systemSettings.Message_Tracking_Outgoing_Internal;
            outgoingExternal.SettingValue = systemSettings.Message_Tracking_Outgoing_External;
            style.SettingValue = systemSettings.Message_Tracking_Style;
            customfolder.SettingValue = systemSettings.Message_Tracking_Custom_Folder;

            m_configMgr.Settings.Save();
        }

        /// <summary>
        /// Overrides and assigns each system-wide antispam option in turn. The two schedules are
        /// marked as overriding first but get their values only at the end, each as a one-rule
        /// collection built from Purge_Schedule and Update_Schedule. One Save persists everything.
        /// </summary>
        public void SetAntispamSettings(ITorlaNor5AntiSpamSettings systemSettings)
        {
            TorlaNorSettingField<Boolean> enabled = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Enabled");
            enabled.OverridingOrInheriting = true;
            enabled.SettingValue = systemSettings.Enabled;
            TorlaNorSettingField<UInt16> purgeDaystoKeep = m_configMgr.Settings.GetSettingField<UInt16>("Antispam Purge Days To Keep");
            purgeDaystoKeep.OverridingOrInheriting = true;
            purgeDaystoKeep.SettingValue = systemSettings.Purge_Days_To_Keep;
            TorlaNorSettingField<Boolean> purgeEnabled = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Purge Enabled");
            purgeEnabled.OverridingOrInheriting = true;
            purgeEnabled.SettingValue = systemSettings.Purge_Enabled;
            TorlaNorSettingField<Boolean> purgeLoggingEnabled = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Purge Logging Enabled");
            purgeLoggingEnabled.OverridingOrInheriting = true;
            purgeLoggingEnabled.SettingValue = systemSettings.Purge_Logging_Enabled;
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> purgeSchedule = m_configMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule");
            purgeSchedule.OverridingOrInheriting = true;
            TorlaNorSettingField<Boolean> scanAllowNonDelivery = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Scan Allow Non Delivery");
            scanAllowNonDelivery.OverridingOrInheriting = true;
            scanAllowNonDelivery.SettingValue = systemSettings.Scan_Allow_Non_Delivery;
            TorlaNorSettingField<Boolean> scanBlockCjk = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Scan Block Cjk");
            scanBlockCjk.OverridingOrInheriting = true;
            scanBlockCjk.SettingValue = systemSettings.Scan_Block_Cjk;
            TorlaNorSettingField<Boolean> scanBlockRussian = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Scan Block Russian");
            scanBlockRussian.OverridingOrInheriting = true;
            scanBlockRussian.SettingValue = systemSettings.Scan_Block_Russian;
            TorlaNorSettingField<Int32> scanMaxSize = m_configMgr.Settings.GetSettingField<Int32>("Antispam Scan Max Size");
            scanMaxSize.OverridingOrInheriting = true;
            scanMaxSize.SettingValue = systemSettings.Scan_Max_Size;
            TorlaNorSettingField<DateTime> subLastChecked = m_configMgr.Settings.GetSettingField<DateTime>("Antispam Subscription Last Checked Datetime");
            subLastChecked.OverridingOrInheriting = true;
            subLastChecked.SettingValue = systemSettings.Subscription_Last_Checked_Datetime;
            TorlaNorSettingField<String> subLastOut = m_configMgr.Settings.GetSettingField<String>("Antispam Subscription Last Checked Outcome");
            subLastOut.OverridingOrInheriting = true;
            subLastOut.SettingValue = systemSettings.Subscription_Last_Checked_Outcome;
            TorlaNorSettingField<DateTime> updateDBLast = m_configMgr.Settings.GetSettingField<DateTime>("Antispam Update Db Lastmodifieddatetime");
            updateDBLast.OverridingOrInheriting = true;
            updateDBLast.SettingValue = systemSettings.Update_DB_Lastmodifieddatetime;
            TorlaNorSettingField<Boolean> updateEnabled = m_configMgr.Settings.GetSettingField<Boolean>("Antispam Update Enabled");
            updateEnabled.OverridingOrInheriting = true;
            updateEnabled.SettingValue = systemSettings.Update_Enabled;
            TorlaNorSettingField<DateTime> updateLastChecked = m_configMgr.Settings.GetSettingField<DateTime>("Antispam Update Last Checked Datetime");
            updateLastChecked.OverridingOrInheriting = true;
            updateLastChecked.SettingValue = systemSettings.Update_Last_Checked_Datetime;
            TorlaNorSettingField<String> updateLastOut = m_configMgr.Settings.GetSettingField<String>("Antispam Update Last Checked Outcome");
            updateLastOut.OverridingOrInheriting = true;
            updateLastOut.SettingValue = systemSettings.Update_Last_Checked_Outcome;
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> updateSchedule = m_configMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Update Schedule");
            updateSchedule.OverridingOrInheriting = true;
            TorlaNorSettingField<DateTime> updateVRLast = m_configMgr.Settings.GetSettingField<DateTime>("Antispam Update Vr Lastmodifieddatetime");
            updateVRLast.OverridingOrInheriting = true;
            updateVRLast.SettingValue = systemSettings.Update_VR_Lastmodifieddatetime;
            TorlaNorScheduleRuleCollection tempCollection = new TorlaNorScheduleRuleCollection();
            ITorlaNor5SystemScheduleRuleSettings tempRule = systemSettings.Purge_Schedule;
            TorlaNorScheduleRule tempMailNoeScheduleRule = null;
            // Interval and FixedTime build a rule; for any other type the variable stays null, and
            // that null is what the collection receives.
            if (tempRule.ScheduleRuleType == ScheduleRuleType.Interval)
            {
                tempMailNoeScheduleRule = new TorlaNorScheduleRule(tempRule.ScheduleRuleIntervalInSeconds, tempRule.ScheduleRuleIntervalFrom, tempRule.ScheduleRuleIntervalTo, ConvertToConfigScheduleRuleDay(tempRule.ScheduleRuleDay));
            }
            else if (tempRule.ScheduleRuleType == ScheduleRuleType.FixedTime)
            {
                tempMailNoeScheduleRule = new TorlaNorScheduleRule(tempRule.ScheduleRuleFixedTime, ConvertToConfigScheduleRuleDay(tempRule.ScheduleRuleDay));
            }
            tempCollection.Add(tempMailNoeScheduleRule);
            purgeSchedule.SettingValue = tempCollection;
            // A new collection for the update schedule, so it does not share an object with the
            // purge schedule.
            tempCollection = new TorlaNorScheduleRuleCollection();
            tempRule = systemSettings.Update_Schedule;
            tempMailNoeScheduleRule = null;
            if (tempRule.ScheduleRuleType == ScheduleRuleType.Interval)
            {
                tempMailNoeScheduleRule = new TorlaNorScheduleRule(tempRule.ScheduleRuleIntervalInSeconds, tempRule.ScheduleRuleIntervalFrom, tempRule.ScheduleRuleIntervalTo, ConvertToConfigScheduleRuleDay(tempRule.ScheduleRuleDay));
            }
            else if (tempRule.ScheduleRuleType == ScheduleRuleType.FixedTime)
            {
                tempMailNoeScheduleRule = new TorlaNorScheduleRule(tempRule.ScheduleRuleFixedTime, ConvertToConfigScheduleRuleDay(tempRule.ScheduleRuleDay));
            }
            tempCollection.Add(tempMailNoeScheduleRule);
            updateSchedule.SettingValue = tempCollection;
            m_configMgr.Settings.Save();
        }

        /// <summary>
        /// Returns the position of the machine's current time zone in the GetTimeZones list,
        /// matched by DisplayName. Example: a match at position 7 returns 7. With no match the last
        /// index checked is returned; an empty list returns 0.
        /// </summary>
        public byte GetTimeZoneIndex()
        {
            List<TorlaNorTimeZoneInfo> xTimeZoneList = TorlaNorTimeZoneInfo.GetTimeZones();

            byte currentIndex = 0;

            // The index is kept as a byte, so only the first 256 zones can be chosen (a byte counter
            // would never reach the end of a longer list; GetTimeZones lists one zone of each base
            // offset and adjustment rule, fewer than that).
            for (int i = 0; i < xTimeZoneList.Count && i <= byte.MaxValue; i++)
            {
                currentIndex = (byte)i;
                // Compared by display name only; the first match stops the search.
                if (xTimeZoneList[i].DisplayName == TorlaNorTimeZoneInfo.CurrentTimeZone.DisplayName)
                    break;
            }

            return currentIndex;
        }
        /// <summary>
        /// Overrides and sets the system default domain, HTTP proxy host and port, and the system
        /// webmail time zone. The time zone is not taken from the input: it is the index of the
        /// zone of the machine running this code, from GetTimeZoneIndex.
        /// </summary>
        public void SetMiscellaneousSettings(ITorlaNor5SystemMiscellaneousSettings systemSettings)
        {
            TorlaNorSettingField<String> defaultDomain = m_configMgr.Settings.GetSettingField<string>("Misc Default Domain");
            TorlaNorSettingField<String> httpProxyHost = m_configMgr.Settings.GetSettingField<string>("Misc Http Proxy Host");
            // The proxy port is held as a string setting, not a number.
            TorlaNorSettingField<String> httpProxyPort = m_configMgr.Settings.GetSettingField<string>("Misc Http Proxy Port");

            TorlaNorSettingField<Byte> timezone = m_configMgr.Settings.GetSettingField<Byte>("Webmail Gen TimeZone");

            defaultDomain.OverridingOrInheriting = true;
            httpProxyHost.OverridingOrInheriting = true;
            httpProxyPort.OverridingOrInheriting = true;
            timezone.OverridingOrInheriting = true;

            defaultDomain.SettingValue = systemSettings.Default_Domain;
            httpProxyHost.SettingValue = systemSettings.HTTP_Proxy_Host;
            httpProxyPort.SettingValue = systemSettings.HTTP_Proxy_Port;
            timezone.SettingValue = GetTimeZoneIndex();

            m_configMgr.Settings.Save();
        }
        #endregion


        #region public helper methods
        /// <summary>
        /// Reads the storage root from the config manager on every call. An empty setting gives the
        /// fixed default @"C:\mailbox". A leading ".\" is replaced by InstallationPath, joined by
        /// plain concatenation, and one trailing backslash is removed. Example: ".\Mailbox\" with
        /// installation path "D:\Svc\" gives "D:\Svc\Mailbox".
        /// </summary>
        public string StorageEnginePath
        {
            get
            {
                TorlaNorSettingField<String> storagepath = m_configMgr.Settings.GetSettingField<string>("Storage Engine Path");

                // ToString on a string returns the same string; a null setting value throws
                // NullReferenceException at this call.
                if (string.IsNullOrEmpty(storagepath.SettingValue.ToString()))
                {
                    // The default is returned as it stands, without the separator replacement
                    // applied below.
                    return @"C:\mailbox";
                }
                else
                {
                    string path = storagepath.SettingValue;
                    // Only the two-character prefix ".\" is resolved; other relative forms such as
                    // "..\" are left as they are.
                    if (path.StartsWith(@".\"))
                    {
                        path = string.Format(@"{0}{1}", this.InstallationPath, path.Remove(0, 2));
                    }

                    // Only one trailing backslash is removed: "X\\" becomes "X\".
                    if (path.EndsWith(@"\"))
                    {
                        path = path.Remove(path.Length - 1);
                    }

                    // The service's setting holds Windows separators (".\Mailbox"), which the storage engine reads as folders.
                    return path.Replace('\\', Path.DirectorySeparatorChar);
                }
            }

        }
        /// <summary>
        /// Reads the default value of the Python App Paths registry key. A missing key, a missing
        /// or empty value, or a read error falls back to plain "python.exe" ("python3" on Unix), which then has to be
        /// found on PATH.
        /// </summary>
        public string PythonPath
        {
            get
            {
                string exe;
                RegistryKey pythonRegistry;
                // The fallback name depends on the platform the process runs on.
                string defaultPath = Environment.OSVersion.Platform == PlatformID.Unix ? "python3" : "python.exe";

                try
                {
                    // OpenSubKey opens the key read-only and returns null when the key does not
                    // exist.
                    pythonRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Python.exe");
                    if (pythonRegistry == null)
                        return defaultPath;

                    // GetValue("") reads the key's default (unnamed) value and gives null when it
                    // is not set.
                    if (pythonRegistry.GetValue("") == null)
                        return defaultPath;

                    exe = pythonRegistry.GetValue("").ToString();
                }
                catch
                {
                    // Any exception while reading the registry, such as denied access or a
                    // platform without that registry, gives the fallback.
                    return defaultPath;
                }

                // A default value that converts to an empty string also gives the fallback.
                if (!string.IsNullOrEmpty(exe))
                    return exe;

                return defaultPath;

            }
        }
        public string InstallationPath
        {
            // Passes through the config manager's service directory; StorageEnginePath uses it to
            // resolve a leading ".\".
            get { return m_configMgr.TorlaNorServiceDirectory; }
        }
        #endregion

    }
}
