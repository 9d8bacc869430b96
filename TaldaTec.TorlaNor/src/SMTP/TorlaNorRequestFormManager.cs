/*
 * Handles the mailbox-driven settings form, where users read and change their autoreply,
 * forwarding and password settings by exchanging plain emails with a reserved address. An incoming
 * message addressed to one of the reserved local parts is classed either as a request or as a
 * filled-in form. A request gets a freshly rendered form sent back. A filled-in form is parsed by
 * splitting its body on the field labels, then validated field by field against the user's lock
 * flags, written to the user's settings and saved. Every outcome, success or error, is answered by
 * re-rendering the form from a template and queuing it as a new outgoing SMTP job.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Globalization;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.SMTP
{
    /// <summary>
    /// Static-only class: every entry point takes the config manager or postman it needs as an
    /// argument and keeps no state between calls, so concurrent messages share nothing here apart
    /// from the settings and queue directory they write to.
    /// </summary>
    public class TorlaNorRequestFormManager
    {
        #region Constants
        /// <summary>
        /// HandleErrornousForm tells these messages apart by string equality and uses that to pick
        /// which form field gets the asterisk, so two constants must never hold the same text or
        /// the first matching branch there wins for both.
        /// </summary>
        const string ERROR_SUCCESS = "The changes that you requested as below has been successfully applied";
        const string ERROR_NO_PASSWORD = "No password";
        const string ERROR_FAILED_TO_GET_USER = "Failed to find your email address. Please ensure that your email address is correct. Try log into the TorlaNor! webmail using your email address";
        const string ERROR_FAILED_TO_SAVE_XML_SETTINGS = "Failed to new password to settings file. Ensure access permission to the TorlaNor! installation directory is given and that there is still plenty of hard disk left.";
        const string ERROR_FAILED_TO_SAVE_USER_SETTINGS_TO_PHYSICAL_FILE = "Failed to save user settings to physical file. Ensure access permission to the TorlaNor! installation directory is given and that there is still plenty of hard disk left.";
        const string ERROR_INCORRECT_PASSWORD = "Incorrect password";
        /// <summary>
        /// The length rule quoted here is enforced in ProcessUserSettingForm, which trims the new
        /// password and rejects it when fewer than 8 characters remain.
        /// </summary>
        const string ERROR_NEW_PASSWORD_INVALID = "The new password you entered is invalid. Please ensure that its 8 characters or longer";
        /// <summary>
        /// Convert.ToByte plus a check of the upper bound enforce this 0 to 2 range; a value such
        /// as "3" parses but is rejected by that check, while "300" overflows a byte and is
        /// rejected by the catch.
        /// </summary>
        const string ERROR_INVALID_AUTOREPLY_ENABLED_VALUE = "Invalid autoreply value. Please make sure that it is a number within the range of 0 to 2";
        const string ERROR_AUTOREPLY_ENABLED_LOCKED = "The enable autoreply setting marked below is locked by your administrator. You cannot change it";
        /// <summary>
        /// Dates are parsed with the en-gb culture, so the day comes before the month, matching the
        /// dd/MM/yyyy format used when the form is rendered.
        /// </summary>
        const string ERROR_INVALID_AUTOREPLY_FROM_DATE = "Invalid autoreply from date. Please make sure the date is in the form of DD/MM/YYYY";
        const string ERROR_AUTOREPLY_FROM_LOCKED = "The autoreply from date setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_INVALID_AUTOREPLY_TO_DATE = "Invalid autoreply to date";
        const string ERROR_AUTOREPLY_TO_LOCKED = "The autoreply to date setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_AUTOREPLY_TO_DATE_LESS_THAN_FROM = "Autoreply to date cannot be before the from date";
        const string ERROR_INVALID_AUTOREPLY_REPLY_DIRECT_VALUE = "Invalid value for the setting marked below. Only 'Y' or 'N' accepted";
        const string ERROR_AUTOREPLY_REPLY_DIRECT_LOCKED = "The reply direct autoreply setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_INVALID_AUTOREPLY_FREQUENCY_VALUE = "Invalid autoreply frequency value. Please make sure that it is a number within the range of 0 to 2";
        const string ERROR_AUTOREPLY_FREQUENCY_LOCKED = "The autoreply frequency setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_AUTOREPLY_SUBJECT_LOCKED = "The autoreply subject setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_AUTOREPLY_MSG_LOCKED = "The autoreply message setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_INVALID_FORWARDING_ENABLED_VALUE = "Invalid forwarding enabled value. Only 'Y' or 'N' accepted";
        const string ERROR_FORWARDING_ENABLED_LOCKED = "The enable forwarding setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_INVALID_FORWARDING_ADDRESS = "Invalid email address was entered for the forwarding setting. Please double-check. Multiple email addresses should be separated by commas";
        const string ERROR_FORWARDING_ADDRESS_MISSING = "The forwarding address cannot be blank if you enable forwarding.";
        const string ERROR_FORWARDING_ADDRESS_LOCKED = "The forwarding address setting marked below is locked by your administrator. You cannot change it";
        const string ERROR_INVALID_FORWARDING_LEAVE_COPY_VALUE = "Invalid forwarding leave copy value";
        const string ERROR_FORWARDING_LEAVE_COPY_LOCKED = "The forwarding leave a copy setting marked below is locked by your administrator. You cannot change it";
        /// <summary>
        /// Sent when the incoming message has no plain-text body at all, because only the plain
        /// body is used to tell a submission from a request and to read the existing password.
        /// </summary>
        const string ERROR_NO_BODY_TEXT = "The email you sent is missing the plain-text version of the email. If you are using Thunderbird make sure that the format of the email is not \"HTML only\"";

        /// <summary>
        /// Display name on the From address of every form reply; the address itself is whichever
        /// reserved address the user wrote to.
        /// </summary>
        public const string SETTINGS_MANAGER_NAME = "TorlaNor! Settings Manager";
        public const string FORM_EMAIL_SUBJECT = "User settings form";
        /// <summary>
        /// Dictionary keys, not form text: the parser stores values under these keys and the error
        /// marker dictionary uses the same keys, so both sides must keep them identical.
        /// </summary>
        public const string FORM_FIELD_EXISTING_PASSWORD = "Existing password";
        public const string FORM_FIELD_NEW_PASSWORD = "New password";
        /// <summary>
        /// Label strings used as split separators on the submitted body, so they must match the
        /// template text exactly and case-sensitively, including the trailing colon and opening
        /// bracket.
        /// </summary>
        public const string FORM_FIELD_LABEL_EXISTING_PASSWORD = "Existing password:[";
        public const string FORM_FIELD_LABEL_NEW_PASSWORD = "New password:[";       
        /// <summary>
        /// Reused for both the autoreply and the forwarding enabled fields, since the form prints
        /// the same label twice; the parser tells them apart only by position.
        /// </summary>
        public const string FORM_FIELD_LABEL_AUTOREPLY_ENABLED = "Enabled:[";     
        #endregion

        #region Public Static Methodss

        //Run in the J0 to see if the recipient email address is actually a request form email address
        public static bool IsEmailAddressRequestFormEmailAddress(string recipientEmailAddress)
        {
            // Only the local part is compared, case-insensitively, against the three reserved
            // names; the domain is not checked, so these names are reserved under every domain
            // that reaches this check.
            MailAddress parsedAddress = null;
            if (!TorlaNorUtils.IsValidEmailAddress(recipientEmailAddress, ref parsedAddress))
                return false;//If invalid address false FOR SURE
            else
            {
                if (string.Compare(parsedAddress.User, "usersettings", true) == 0 ||
                    string.Compare(parsedAddress.User, "userinfo", true) == 0 ||
                    string.Compare(parsedAddress.User, "autoreply", true) == 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Entry point for a single recipient of an incoming message. Recipients that fail address
        /// parsing or are not reserved names are ignored silently, so callers may pass every
        /// recipient through without filtering.
        /// </summary>
        public static void HandleRequestFormEmailAddress(TorlaNorMailMessageLight mail, string recipientEmailAddress,
            string senderEmailAddress, TorlaNorPostman postman)
        {
            MailAddress parsedAddress = null;
            if (TorlaNorUtils.IsValidEmailAddress(recipientEmailAddress, ref parsedAddress))
            {
                if (IsEmailAddressRequestFormEmailAddress(recipientEmailAddress))
                {
                    // Checked before any parsing because the submission test below and the
                    // existing password both come from the plain body; an HTML-only message is
                    // answered with an error form instead of being dropped.
                    if (mail.BodyPlain == null)
                    {//We dont support HTML only mails, must have plain text body
                        HandleErrornousForm(ERROR_NO_BODY_TEXT, senderEmailAddress, recipientEmailAddress, postman.QueueManager.ConfigManager);
                        postman.LogTicket.Error(@"Can't find plain-text body in user setting form. Rejected.");
                        return;
                    }
                    //Check whether the first line of the email consists of the 'Only reply to messages addressed directly' to a) detect if the form was submitted
                    //and b) not to reply to the auto-generated email
                    if (mail.BodyPlain.Contains("Only reply to messages addressed directly"))
                    {//User has submitted the form
                        // The reply this triggers goes to the sender, from the reserved address
                        // that was written to, so the user's reply to it comes back through this
                        // same method.
                        ProcessUserSettingForm(mail, recipientEmailAddress, senderEmailAddress, postman.QueueManager.ConfigManager);
                        postman.LogTicket.Info(@"Processed user setting form submitted.");
                    }
                    else
                    {//User will like to get a request form email
                        //Check looping
                        string reasonTxt;
                        // Looping protection is applied only on the request path: a form is sent
                        // only when the postman's autoreply looping check passes, so two automated
                        // mailboxes cannot keep asking each other for forms. Submissions skip this
                        // check.
                        if (postman.EnforceEmailLoopingProtection(TorlaNorPostman.LoopingType.Autoreplying, recipientEmailAddress, senderEmailAddress, out reasonTxt))
                        {
                            postman.LogTicket.Info(string.Format("Not sending user settings form:{0}", reasonTxt));
                            return;//Not safe. Bail
                        }
                        // An empty first line and an empty error dictionary render a plain form
                        // with no banner and no asterisks.
                        SendUserSettingForm(senderEmailAddress, recipientEmailAddress, postman.QueueManager.ConfigManager, "", new Dictionary<string, string>());
                        postman.LogTicket.Info(@"User settings form requested. Sent");
                    }
                }
            }

        }

        /// <summary>
        /// Validates every submitted field before writing any setting, so a rejected autoreply or
        /// forwarding value leaves those settings as they were; the password is the exception and
        /// is saved as soon as it passes. Each failure sends an error form back and returns at
        /// once, so only the first problem found is reported. Fields missing from the parsed input
        /// are left unchanged, and each "Set" flag below records whether its value was supplied and
        /// valid.
        /// </summary>
        public static void ProcessUserSettingForm(TorlaNorMailMessageLight mail, string recipientAddress, string requestorEmailAddress, TorlaNorConfigManager configManager)
        {
            Dictionary<string, string> userInputPlain;
            Dictionary<string, string> userInputHTML;
            bool loadedItemsIsPlain = false;
            bool oldPasswordAvailable = false;
            bool mustConvertNewlinesToBr = false;
            string tmpStr;
            TorlaNorUser user;
            TorlaNorSettingField<Dictionary<string, object>> loadedForwarding;
            // True when the requestor's address ends with one specific hardcoded domain; for those
            // users the form has no password fields and no password is required or checked.
            bool isTConline = false;
            //Autoreplying variables
            byte autoreplyEnabled = 0;
            bool autoreplyEnabledSet = false;
            DateTime autoreplyFrom = DateTime.MinValue;
            bool autoreplyFromSet = false;
            DateTime autoreplyTo = DateTime.MinValue;
            bool autoreplyToSet = false;
            bool autoreplyReplyDirect = false;
            bool autoreplyReplyDirectSet = false;
            byte autoreplyFrequency = 0;
            bool autoreplyFrequencySet = false;
            string autoreplySubject = null;
            bool autoreplySubjectSet = false;
            string autoreplyMessage = null;
            bool autoreplyMessageSet = false;
            //Forwarding
            bool forwardingEnabled = false;
            bool forwardingEnabledSet = false;
            string forwardingEmailAddress = null;
            bool forwardingEmailAddressSet = false;
            bool forwardingLeaveCopy = false;
            bool forwardingLeaveCopySet = false;

            // Points to whichever parsed dictionary, plain or HTML, is chosen below; every later
            // lookup reads from it.
            Dictionary<string, string> userInput;

            // ToLower makes the domain suffix test case-insensitive.
            if (requestorEmailAddress.ToLower().EndsWith(@"@syvolin.com.my"))
                isTConline = true;

            // Both bodies are parsed with the same label table. A null HTML body makes the parse
            // throw inside its try block and yields an empty dictionary rather than an exception
            // here.
            ParseUserSettingForm(mail.BodyPlain, out userInputPlain, false, isTConline);
            ParseUserSettingForm(mail.BodyHTML, out userInputHTML, true, isTConline);

            // tmpStr keeps the existing password from this lookup until Authenticate uses it
            // below, so nothing in between may reuse tmpStr. When the key is missing, tmpStr is
            // null and oldPasswordAvailable stays false.
            if (userInputPlain.TryGetValue(FORM_FIELD_EXISTING_PASSWORD, out tmpStr))
            {
                if (!string.IsNullOrEmpty(tmpStr.Trim()))
                    oldPasswordAvailable = true;
                else
                    oldPasswordAvailable = false;
            }
            // Being set here means the autoreply message is always passed through NormalizeToHTML
            // before it is stored.
            mustConvertNewlinesToBr = true;

            if (loadedItemsIsPlain)            
                userInput = userInputHTML;            
            else
            {
                // With an existing password present the plain input is used. Without one, users
                // outside the special domain are rejected. Users in that domain fall back to the
                // HTML input only when the plain parse produced nothing.
                if (oldPasswordAvailable)
                    userInput = userInputPlain;
                else
                {
                    if (!isTConline)
                    {
                        HandleErrornousForm(ERROR_NO_PASSWORD, requestorEmailAddress, recipientAddress, configManager);
                        return;
                    }
                    if (userInputPlain.Count > 0)
                        userInput = userInputPlain;
                    else
                        userInput = userInputHTML;
                }
            }

            // Looked up by sender address, so only local users can change settings; a form from an
            // unknown sender is answered with an error instead.
            user = configManager.GetUser(requestorEmailAddress);
            if (user == null)
            {
                HandleErrornousForm(ERROR_FAILED_TO_GET_USER, requestorEmailAddress, recipientAddress, configManager);
                return;
            }

            // The Forwarding setting is a container whose value is a dictionary of sub-fields
            // keyed by name. The sub-fields fetched from it below are the same objects later saved
            // with user.Settings, so writing to them changes the user's settings directly.
            loadedForwarding = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding");

            //Password
            if (!isTConline)
            {
                // Authenticates with the existing password read from the plain body, never the
                // HTML one, even when userInput points at the HTML dictionary.
                if (configManager.Authenticate(requestorEmailAddress, tmpStr) == false)
                {
                    HandleErrornousForm(ERROR_INCORRECT_PASSWORD, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                if (userInput.TryGetValue(FORM_FIELD_NEW_PASSWORD, out tmpStr))
                {//There is a new pass field
                    // A blank or absent new password means no change. Any non-blank value must
                    // still be at least 8 characters after trimming, so "abc" is rejected while ""
                    // is skipped. The value stored is the string as entered, not the trimmed one.
                    if (!string.IsNullOrEmpty(tmpStr) && tmpStr.Trim().Length < 8)//Make sure that the field which should be is not blank
                    {
                        HandleErrornousForm(ERROR_NEW_PASSWORD_INVALID, requestorEmailAddress, recipientAddress, configManager);
                        return;
                    }
                    if (!string.IsNullOrEmpty(tmpStr))
                    {//Handle the new pass
                        user.Password = tmpStr;

                        // The password is saved on the user's domain right away, before any
                        // autoreply or forwarding field is validated, so a later field error does
                        // not undo a password change that has already been saved.
                        TorlaNorDomainXML domain = user.Domain as TorlaNorDomainXML;
                        if (!domain.Save())
                        {
                            HandleErrornousForm(ERROR_FAILED_TO_SAVE_XML_SETTINGS, requestorEmailAddress, recipientAddress, configManager);
                            return;
                        }                        
                    }
                }

            }
            //Autoreply

            if (userInput.TryGetValue("Autoreply Enabled", out tmpStr))
            {//Autoreply Enabled
                // Every field follows the same order: reject if the administrator locked it, then
                // parse, then set its flag. A locked field therefore fails even when the submitted
                // value equals the current one.
                if (user.Settings.GetSettingField<byte>("Autoreply Enabled").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_ENABLED_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                try
                {
                    // Trimming lets the user leave spaces inside the brackets; an empty or
                    // non-numeric value throws and is reported as an invalid value.
                    autoreplyEnabled = Convert.ToByte(tmpStr.Trim());
                }
                catch (Exception)
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_ENABLED_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                // Because a byte cannot be negative, only the upper bound can ever reject a value
                // here; 0, 1 and 2 are the values accepted.
                if (autoreplyEnabled < 0 || autoreplyEnabled > 2)
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_ENABLED_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                autoreplyEnabledSet = true;
            }
            if (userInput.TryGetValue("Autoreply From", out tmpStr))
            {//Autoreply From
                if (user.Settings.GetSettingField<DateTime>("Autoreply From").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_FROM_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                try
                {
                    // The en-gb culture reads the day before the month, so the string is read the
                    // same way it was rendered with dd/MM/yyyy.
                    autoreplyFrom = Convert.ToDateTime(tmpStr.Trim(), new CultureInfo("en-gb"));
                }
                catch (Exception)
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_FROM_DATE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                autoreplyFromSet = true;
            }
            if (userInput.TryGetValue("Autoreply To", out tmpStr))
            {//Autoreply To
                if (user.Settings.GetSettingField<DateTime>("Autoreply To").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_TO_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                try
                {
                    autoreplyTo = Convert.ToDateTime(tmpStr.Trim(), new CultureInfo("en-gb"));
                }
                catch (Exception)
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_TO_DATE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                // autoreplyFrom is the value submitted in this same form, or DateTime.MinValue
                // when the From field was absent, so the order check is made only against a
                // submitted From date and never against the stored one.
                if (autoreplyFrom > autoreplyTo)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_TO_DATE_LESS_THAN_FROM, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                autoreplyToSet = true;
            }
            if (userInput.TryGetValue("Autoreply Reply Direct", out tmpStr))
            {//Autoreply Reply Direct
                if (user.Settings.GetSettingField<bool>("Autoreply Reply Direct").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_REPLY_DIRECT_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                // Accepts Y or N in either case after trimming; anything else, including an empty
                // value, is rejected.
                if (string.Compare("Y", tmpStr.Trim(), true) == 0)
                    autoreplyReplyDirect = true;
                else if (string.Compare("N", tmpStr.Trim(), true) == 0)
                    autoreplyReplyDirect = false;
                else
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_REPLY_DIRECT_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                autoreplyReplyDirectSet = true;
            }
            if (userInput.TryGetValue("Autoreply Frequency", out tmpStr))
            {//Autoreply Frequency
                if (user.Settings.GetSettingField<byte>("Autoreply Frequency").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_FREQUENCY_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                try
                {
                    // Parsed and range-checked in the same way as the enabled value:
                    // Convert.ToByte rejects empty, non-numeric and over-255 values, and the check
                    // below rejects anything above 2.
                    autoreplyFrequency = Convert.ToByte(tmpStr.Trim());
                }
                catch (Exception)
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_FREQUENCY_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                if (autoreplyFrequency < 0 || autoreplyFrequency > 2)
                {
                    HandleErrornousForm(ERROR_INVALID_AUTOREPLY_FREQUENCY_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                autoreplyFrequencySet = true;
            }
            // The subject is taken exactly as parsed, with no trimming and no validation, and
            // TryGetValue writes it straight into autoreplySubject.
            if (userInput.TryGetValue("Autoreply Subject", out autoreplySubject))
            {//Autoreply Subject
                if (user.Settings.GetSettingField<string>("Autoreply Subject").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_SUBJECT_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                autoreplySubjectSet = true;
            }
            // The message is also taken without trimming; its line breaks are converted later,
            // when it is written.
            if (userInput.TryGetValue("Autoreply Msg", out autoreplyMessage))
            {//Autoreply Message
                if (user.Settings.GetSettingField<string>("Autoreply Msg").Locked)
                {
                    HandleErrornousForm(ERROR_AUTOREPLY_MSG_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                autoreplyMessageSet = true;
            }
            //Forwarding
            if (userInput.TryGetValue("Forwarding Enabled", out tmpStr))
            {//Forwarding Enabled
                // Forwarding sub-fields are fetched by name from the container loaded above and
                // cast to their typed field; their lock flags are checked just like the top-level
                // autoreply fields.
                TorlaNorSettingField<bool> forwardingEnabledSettingField = loadedForwarding.SettingValue[@"Forwarding Enabled"] as TorlaNorSettingField<bool>;
                if (forwardingEnabledSettingField.Locked)
                {
                    HandleErrornousForm(ERROR_FORWARDING_ENABLED_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                if (string.Compare("Y", tmpStr.Trim(), true) == 0)
                    forwardingEnabled = true;
                else if (string.Compare("N", tmpStr.Trim(), true) == 0)
                    forwardingEnabled = false;
                else
                {
                    HandleErrornousForm(ERROR_INVALID_FORWARDING_ENABLED_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                forwardingEnabledSet = true;
            }
            if (userInput.TryGetValue("Forwarding Address", out forwardingEmailAddress))
            {//Forwarding Address
                TorlaNorSettingField<string> forwardingAddressSettingField = loadedForwarding.SettingValue[@"Forwarding Address"] as TorlaNorSettingField<string>;
                if (forwardingAddressSettingField.Locked)
                {
                    HandleErrornousForm(ERROR_FORWARDING_ADDRESS_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                // Validation runs only when forwarding is being switched on in this same form or
                // an address was given. forwardingEnabled holds only the value submitted here, so
                // a stored enabled state does not by itself require an address.
                if (forwardingEnabled || !string.IsNullOrEmpty(forwardingEmailAddress))
                {
                    if (forwardingEnabled && string.IsNullOrEmpty(forwardingEmailAddress))
                    {
                        HandleErrornousForm(ERROR_FORWARDING_ADDRESS_MISSING, requestorEmailAddress, recipientAddress, configManager);
                        return;
                    }
                    string[] forwardingEmailAddresses = forwardingEmailAddress.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    MailAddress testerMailAddress = null;
                    foreach (string address in forwardingEmailAddresses)
                        if (!TorlaNorUtils.IsValidEmailAddress(address.Trim(), ref testerMailAddress))
                        {
                            HandleErrornousForm(ERROR_INVALID_FORWARDING_ADDRESS, requestorEmailAddress, recipientAddress, configManager);
                            return;
                        }
                }
                // Set even when the address is blank and forwarding is not being enabled, so
                // submitting an empty address field clears the stored address.
                forwardingEmailAddressSet = true;
            }
            if (userInput.TryGetValue("Forwarding Leave Copy", out tmpStr))
            {//Forwarding Leave Copy
                TorlaNorSettingField<bool> forwardingLeaveCopySettingField = loadedForwarding.SettingValue[@"Forwarding Leave Copy"] as TorlaNorSettingField<bool>;
                if (forwardingLeaveCopySettingField.Locked)
                {
                    HandleErrornousForm(ERROR_FORWARDING_LEAVE_COPY_LOCKED, requestorEmailAddress, requestorEmailAddress, configManager);
                    return;
                }
                if (string.Compare("Y", tmpStr.Trim(), true) == 0)
                    forwardingLeaveCopy = true;
                else if (string.Compare("N", tmpStr.Trim(), true) == 0)
                    forwardingLeaveCopy = false;
                else
                {
                    HandleErrornousForm(ERROR_INVALID_FORWARDING_LEAVE_COPY_VALUE, requestorEmailAddress, recipientAddress, configManager);
                    return;
                }
                forwardingLeaveCopySet = true;
            }


            //Write data
            if (autoreplyEnabledSet)
            {//Autoreply Enabled
                if (!user.Settings.GetSettingField<byte>("Autoreply Enabled").OverridingOrInheriting)
                    user.Settings.GetSettingField<byte>("Autoreply Enabled").OverridingOrInheriting = true;
                user.Settings.GetSettingField<byte>("Autoreply Enabled").SettingValue = autoreplyEnabled;
            }
            if (autoreplyFromSet)
            {//Autoreply From
                if (!user.Settings.GetSettingField<DateTime>("Autoreply From").OverridingOrInheriting)
                    user.Settings.GetSettingField<DateTime>("Autoreply From").OverridingOrInheriting = true;
                user.Settings.GetSettingField<DateTime>("Autoreply From").SettingValue = autoreplyFrom;
            }
            if (autoreplyToSet)
            {//Autoreply To
                if (!user.Settings.GetSettingField<DateTime>("Autoreply To").OverridingOrInheriting)
                    user.Settings.GetSettingField<DateTime>("Autoreply To").OverridingOrInheriting = true;
                user.Settings.GetSettingField<DateTime>("Autoreply To").SettingValue = autoreplyTo;
            }
            if (autoreplyReplyDirectSet)
            {//Autoreply Reply Direct
                if (!user.Settings.GetSettingField<bool>("Autoreply Reply Direct").OverridingOrInheriting)
                    user.Settings.GetSettingField<bool>("Autoreply Reply Direct").OverridingOrInheriting = true;
                user.Settings.GetSettingField<bool>("Autoreply Reply Direct").SettingValue = autoreplyReplyDirect;
            }
            if (autoreplyFrequencySet)
            {//Autoreply Frequency
                if (!user.Settings.GetSettingField<byte>("Autoreply Frequency").OverridingOrInheriting)
                    user.Settings.GetSettingField<byte>("Autoreply Frequency").OverridingOrInheriting = true;
                user.Settings.GetSettingField<byte>("Autoreply Frequency").SettingValue = autoreplyFrequency;
            }
            if (autoreplySubjectSet)
            {//Autoreply Subject
                if (!user.Settings.GetSettingField<string>("Autoreply Subject").OverridingOrInheriting)
                    user.Settings.GetSettingField<string>("Autoreply Subject").OverridingOrInheriting = true;
                user.Settings.GetSettingField<string>("Autoreply Subject").SettingValue = autoreplySubject;
            }
            if (autoreplyMessageSet)
            {//Autoreply Message
                if (!user.Settings.GetSettingField<string>("Autoreply Msg").OverridingOrInheriting)
                    user.Settings.GetSettingField<string>("Autoreply Msg").OverridingOrInheriting = true;
                // mustConvertNewlinesToBr was set to true above, so the message is always stored
                // in the form NormalizeToHTML returns.
                if (mustConvertNewlinesToBr)
                    user.Settings.GetSettingField<string>("Autoreply Msg").SettingValue = TorlaNorUtils.NormalizeToHTML(autoreplyMessage);
                else
                    user.Settings.GetSettingField<string>("Autoreply Msg").SettingValue = autoreplyMessage;
            }
            //Forwarding
            if (forwardingEnabledSet)
            {//Forwarding Enabled
                // The sub-field is fetched again from the same container, so the object changed
                // here is the one validated above and the one saved below.
                TorlaNorSettingField<bool> forwardingEnabledSettingField = loadedForwarding.SettingValue[@"Forwarding Enabled"] as TorlaNorSettingField<bool>;
                if (!forwardingEnabledSettingField.OverridingOrInheriting)
                    forwardingEnabledSettingField.OverridingOrInheriting = true;
                forwardingEnabledSettingField.SettingValue = forwardingEnabled;
            }
            if (forwardingEmailAddressSet)
            {//Forwarding Address
                TorlaNorSettingField<string> forwardingAddressSettingField = loadedForwarding.SettingValue[@"Forwarding Address"] as TorlaNorSettingField<string>;
                if (!forwardingAddressSettingField.OverridingOrInheriting)
                    forwardingAddressSettingField.OverridingOrInheriting = true;
                forwardingAddressSettingField.SettingValue = forwardingEmailAddress;
            }
            if (forwardingLeaveCopySet)
            {//Forwarding Leave Copy
                TorlaNorSettingField<bool> forwardingAddressSettingField = loadedForwarding.SettingValue[@"Forwarding Leave Copy"] as TorlaNorSettingField<bool>;
                if (!forwardingAddressSettingField.OverridingOrInheriting)
                    forwardingAddressSettingField.OverridingOrInheriting = true;
                forwardingAddressSettingField.SettingValue = forwardingLeaveCopy;
            }

            // A single save persists all autoreply and forwarding changes together. If it fails,
            // the in-memory settings have already been changed and only the error reply tells the
            // user.
            if (!user.Settings.Save())
            {
                HandleErrornousForm(ERROR_FAILED_TO_SAVE_USER_SETTINGS_TO_PHYSICAL_FILE, requestorEmailAddress, recipientAddress, configManager);
                return;
            }

            //Show the reuslts
            SendUserSettingForm(requestorEmailAddress, recipientAddress, configManager, "Settings changed successfully. You may check the current settings below. You can reply to this email to change the settings again too.", new Dictionary<string, string>());
        }

        /// <summary>
        /// One entry in the parser's label table: the label to split on, the key its value is
        /// stored under, and how text after the closing bracket is treated.
        /// </summary>
        class FieldInfo
        {
            /// <summary>
            /// Must match the form text exactly; it is passed to string.Split as a separator.
            /// </summary>
            public string m_fieldLabel;
            /// <summary>
            /// Key under which the parsed value is stored; ProcessUserSettingForm and
            /// HandleErrornousForm use the same keys.
            /// </summary>
            public string m_fieldDictionaryKey;
            /// <summary>
            /// When true, the piece after the last closing bracket is dropped as hint text; every
            /// entry built in this file sets it to true.
            /// </summary>
            public bool m_extraTextAfterEnclosingBracket = false;//Default
        }
        //Run by TorlaNorRequestFormManager::ProcessUserSettingForm
        static void ParseUserSettingForm(string bodyText, out Dictionary<string, string> result, bool htmlVersion, bool isSyvoLin)
        {
            // Fields are matched by position, not by name. The body is split on all labels at
            // once, and the Nth piece after the leading text becomes the value of the Nth entry in
            // the table. The template must therefore show the labels in exactly this order, and
            // any parse problem leaves the result empty rather than partly filled.
            result = new Dictionary<string, string>();
            // Twelve entries in total: two password fields, seven autoreply fields and three
            // forwarding fields. The special domain uses ten because its form omits the two
            // password labels.
            int arrSize = 12; //NumOf Settings to parse from the text, including autoreply, Forward and password
            FieldInfo[] fieldInfo;

            if (!isSyvoLin)
            {
                fieldInfo = new FieldInfo[arrSize]; //NumOf Settings to parse from the text, including autoreply, Forward and password
            }
            else
            {
                fieldInfo = new FieldInfo[arrSize - 2]; //previous array minus password info.
            }

            // Pre-incremented before each use, so the first entry is written at index 0, and the
            // last lands at index 11, or 9 without the password fields.
            int fieldNumber = -1;

            if (!isSyvoLin)
            {
                //Exisitng Password
                fieldInfo[++fieldNumber] = new FieldInfo();
                fieldInfo[fieldNumber].m_fieldLabel = FORM_FIELD_LABEL_EXISTING_PASSWORD; //"Existing Password:[";
                fieldInfo[fieldNumber].m_fieldDictionaryKey = FORM_FIELD_EXISTING_PASSWORD;
                fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;

                //New Password
                fieldInfo[++fieldNumber] = new FieldInfo();
                fieldInfo[fieldNumber].m_fieldLabel = FORM_FIELD_LABEL_NEW_PASSWORD; //"New Password:[";
                fieldInfo[fieldNumber].m_fieldDictionaryKey = FORM_FIELD_NEW_PASSWORD;
                fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            }

            //--------------Autoreply
            //Autoreply Enabled
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = FORM_FIELD_LABEL_AUTOREPLY_ENABLED;
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply Enabled";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Autoreply From
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = @"From:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply From";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Autoreply To
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = @"To:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply To";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Autoreply Reply Direct
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = "directly:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply Reply Direct";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Autoreply Frequency
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = "Frequency of reply:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply Frequency";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Autoreply Subject
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = "Subject:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply Subject";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Autoreply Message
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = "Message:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Autoreply Msg";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;

            //--------------Forwarding
            //Forwarding Enabled
            fieldInfo[++fieldNumber] = new FieldInfo();
            // The same "Enabled:[" label as the autoreply entry; the template prints it twice, and
            // position alone decides which piece belongs to forwarding.
            fieldInfo[fieldNumber].m_fieldLabel = FORM_FIELD_LABEL_AUTOREPLY_ENABLED;
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Forwarding Enabled";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Forwarding Address
            fieldInfo[++fieldNumber] = new FieldInfo();
            fieldInfo[fieldNumber].m_fieldLabel = "Forward to:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Forwarding Address";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;
            //Forwarding Leave Copy
            fieldInfo[++fieldNumber] = new FieldInfo();
            // Lower-case "message:[" is different from "Message:[" because Split compares
            // case-sensitively, so the forwarding leave-copy label is not confused with the
            // autoreply message label.
            fieldInfo[fieldNumber].m_fieldLabel = "message:[";
            fieldInfo[fieldNumber].m_fieldDictionaryKey = @"Forwarding Leave Copy";
            fieldInfo[fieldNumber].m_extraTextAfterEnclosingBracket = true;

            string[] fieldLabels = new string[fieldInfo.Length];
            for (int i = 0; i < fieldInfo.Length; i++)
                fieldLabels[i] = fieldInfo[i].m_fieldLabel;

            string[] segregatedByFields;
            try
            {
                if (htmlVersion)//Normalize. Remove the emphasized tag
                {
                    // HTML bodies drop newlines and the bold title tag so the labels appear as
                    // unbroken text and can be found by Split.
                    bodyText = bodyText.Replace(Environment.NewLine, @"");
                    bodyText = bodyText.Replace(@"<b class=""title"">", @"");
                }

                // The labels act as separators and empty pieces are dropped. For example "Intro
                // Subject:[Hi] note Message:[Bye] note" becomes "Intro ", "Hi] note " and "Bye]
                // note". A null body throws here and the catch leaves the result empty.
                segregatedByFields = bodyText.Split(fieldLabels, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (Exception)
            {
                return;
            }
            // Expects one leading piece plus one piece per label. A missing, repeated or extra
            // label, or two labels with nothing between them, changes the count, and the whole
            // form is then treated as unparsed with an empty result.
            if (segregatedByFields.Length != fieldInfo.Length + 1)
                return;//Error

            for (int i = 0; i < fieldInfo.Length; i++)
            {
                //Now access the segregated fields. Remove the first segregation because it is always The first part of the body message. Not what we want
                try
                {
                    // Each piece is trimmed and split on closing brackets. For example "Hi] note"
                    // gives "Hi" and " note", while "] note" gives only " note", because the empty
                    // text before the bracket is dropped.
                    string[] tmpStrArray = segregatedByFields[i + 1].Trim().Split(new char[] { ']' }, StringSplitOptions.RemoveEmptyEntries);
                    if (fieldInfo[i].m_extraTextAfterEnclosingBracket)
                    {
                        // With hint text expected, two pieces mean value plus hint, so "Hi] note"
                        // yields "Hi". One or zero pieces mean the brackets were empty, so "]
                        // note" yields an empty string. More pieces mean the value itself
                        // contained brackets: the last piece is blanked and the rest are joined
                        // back with "]".
                        if (tmpStrArray.Length > 2)
                        {
                            tmpStrArray[tmpStrArray.Length - 1] = string.Empty;
                            result.Add(fieldInfo[i].m_fieldDictionaryKey, string.Join(@"]", tmpStrArray));
                        }
                        else if (tmpStrArray.Length == 2)
                            result.Add(fieldInfo[i].m_fieldDictionaryKey, tmpStrArray[0]);
                        else
                        {
                            result.Add(fieldInfo[i].m_fieldDictionaryKey, string.Empty);
                        }

                    }
                    else
                    {
                        if (tmpStrArray.Length > 1)
                            result.Add(fieldInfo[i].m_fieldDictionaryKey, string.Join(@"]", tmpStrArray));
                        else if (tmpStrArray.Length == 1)
                            result.Add(fieldInfo[i].m_fieldDictionaryKey, tmpStrArray[0]);
                        else
                        {
                            result.Add(fieldInfo[i].m_fieldDictionaryKey, string.Empty);
                        }

                    }
                }
                catch (Exception) { }
            }

        }

        /// <summary>
        /// Turns a validation message into a reply form. The message becomes the banner, and the
        /// matching field gets an asterisk in its error slot. Messages with no field of their own,
        /// such as a missing user or a failed save, produce only the banner. The reply goes from
        /// recipientAddress to senderAddress.
        /// </summary>
        private static void HandleErrornousForm(string errorMessage, string senderAddress, string recipientAddress, TorlaNorConfigManager configManager)
        {
            string firstLine;
            // The success constant gets its own wording instead of the error template, so it can
            // go through this same path without being shown as an error.
            if (errorMessage == ERROR_SUCCESS)
                firstLine = @"The changes made was successful. You may inspect the new settings below and resend the form below if you wish to make further changes.";
            else
                firstLine = string.Format("The form you submitted has the following error: {0}. Therefore the change was not successful. The field with the error is highlighted below with an asterisk. Please correct the form below and resend it", errorMessage);

            Dictionary<string, string> errornousFields = new Dictionary<string, string>();
            // Matching is by string value against the constants, which is why those constants must
            // stay distinct. The "*" stored here becomes the marker text that the body builders
            // place into the field's error slot.
            if (errorMessage == ERROR_NO_PASSWORD
                        || errorMessage == ERROR_INCORRECT_PASSWORD)
                errornousFields.Add(FORM_FIELD_EXISTING_PASSWORD, "*");
            else if (errorMessage == ERROR_NEW_PASSWORD_INVALID)
                errornousFields.Add(FORM_FIELD_NEW_PASSWORD, "*");
            else if (errorMessage == ERROR_INVALID_AUTOREPLY_ENABLED_VALUE
                        || errorMessage == ERROR_AUTOREPLY_ENABLED_LOCKED)
                errornousFields.Add(@"Autoreply Enabled", "*");
            else if (errorMessage == ERROR_INVALID_AUTOREPLY_FROM_DATE
                        || errorMessage == ERROR_AUTOREPLY_FROM_LOCKED)
                errornousFields.Add(@"Autoreply From", "*");
            else if (errorMessage == ERROR_INVALID_AUTOREPLY_TO_DATE
                        || errorMessage == ERROR_AUTOREPLY_TO_DATE_LESS_THAN_FROM
                        || errorMessage == ERROR_AUTOREPLY_TO_LOCKED)
                errornousFields.Add(@"Autoreply To", "*");
            else if (errorMessage == ERROR_INVALID_AUTOREPLY_REPLY_DIRECT_VALUE
                        || errorMessage == ERROR_AUTOREPLY_REPLY_DIRECT_LOCKED)
                errornousFields.Add(@"Autoreply Reply Direct", "*");
            else if (errorMessage == ERROR_INVALID_AUTOREPLY_FREQUENCY_VALUE
                        || errorMessage == ERROR_AUTOREPLY_FREQUENCY_LOCKED)
                errornousFields.Add(@"Autoreply Frequency", "*");
            else if (errorMessage == ERROR_AUTOREPLY_SUBJECT_LOCKED)
                errornousFields.Add(@"Autoreply Subject", "*");
            else if (errorMessage == ERROR_AUTOREPLY_MSG_LOCKED)
                errornousFields.Add(@"Autoreply Msg", "*");
            else if (errorMessage == ERROR_INVALID_FORWARDING_ENABLED_VALUE
                        || errorMessage == ERROR_FORWARDING_ENABLED_LOCKED)
                errornousFields.Add(@"Forwarding Enabled", "*");
            else if (errorMessage == ERROR_INVALID_FORWARDING_ADDRESS
                        || errorMessage == ERROR_FORWARDING_ADDRESS_LOCKED)
                errornousFields.Add(@"Forwarding Address", "*");
            else if (errorMessage == ERROR_INVALID_FORWARDING_LEAVE_COPY_VALUE
                        || errorMessage == ERROR_FORWARDING_LEAVE_COPY_LOCKED)
                errornousFields.Add(@"Forwarding Leave Copy", "*");
            SendUserSettingForm(senderAddress, recipientAddress, configManager, firstLine, errornousFields);
        }

        /// <summary>
        /// Builds the form reply and queues it by writing files rather than sending it directly.
        /// The message is saved as a MIME file and a job file is written beside it, and both share
        /// a generated ID, so the message file is named LIN&lt;id&gt;.DAT and the job file
        /// LIN&lt;id&gt;.QJB in the same queue directory.
        /// </summary>
        public static void SendUserSettingForm(string formRequestorEmailAddress, string reservedEmailAddressUsed, TorlaNorConfigManager configManager, string firstLine, Dictionary<string, string> errornousFields)
        {
            TorlaNorMailAddress from = new TorlaNorMailAddress(reservedEmailAddressUsed, SETTINGS_MANAGER_NAME);
            List<TorlaNorMailAddress> to = new List<TorlaNorMailAddress>();
            List<TorlaNorMailAddress> cc = new List<TorlaNorMailAddress>();
            List<TorlaNorMailAddress> bcc = new List<TorlaNorMailAddress>();
            List<string> recipientAddressesAsString = new List<string>();
            string subject = FORM_EMAIL_SUBJECT;
            // Both body versions are rendered separately from their own templates, and each looks
            // up the user again. If the requestor is not a local user, the body becomes an
            // explanatory error string rather than the exception being raised.
            string bodyTextPlain = GetUserSettingBodyTextPlain(formRequestorEmailAddress, configManager, firstLine, errornousFields);
            string bodyTextHTML = GetUserSettingBodyTextHTML(formRequestorEmailAddress, configManager, firstLine, errornousFields);
            string attachmentPathName = @"";
            List<TorlaNorAttachment> attachments = new List<TorlaNorAttachment>();
            List<string> fileNamesAttached = new List<string>();

            to.Add(new TorlaNorMailAddress(formRequestorEmailAddress));
            recipientAddressesAsString.Add(formRequestorEmailAddress);

            TorlaNorMailMessage mail = new TorlaNorMailMessage(from, to, cc, bcc, subject, MailPriority.Normal, bodyTextPlain, bodyTextHTML, attachments, fileNamesAttached);

            string fileID = TorlaNorUtils.GenerateUniqueID();
            // The path is relative, so it resolves against the process's current working
            // directory, not the executable's location.
            string directoryW = Path.Combine(".", "smtpqueue", "new");
            string fileNameW = Path.Combine(directoryW, string.Format("{0}{1}.DAT", "LIN", fileID));

            mail.SaveToMIMEFile(fileNameW);

            string jobFileName = string.Format(@"{0}{1}.{2}", "LIN", fileID, "QJB");

            // The job is addressed from the reserved address to the requestor only, matching the
            // recipient list built above.
            TorlaNorSMTPJob job = TorlaNorSMTPJob.SafelyCreateSMTPJob(reservedEmailAddressUsed, recipientAddressesAsString, 2, @"", DateTime.MinValue, true, IPAddress.Loopback, @"");

            job.SaveJobFile(jobFileName, directoryW, true);

            //Try to delete the attachments
            if (File.Exists(attachmentPathName))
                TorlaNorUtils.QuietFileDelete(attachmentPathName);
        }

        /// <summary>
        /// Renders the plain-text body by filling the template's numbered placeholders from the
        /// substitute list. The special domain gets a template with "TG" appended to its name,
        /// which must expect that domain's extra placeholder.
        /// </summary>
        static string GetUserSettingBodyTextPlain(string formRequestorEmailAddress, TorlaNorConfigManager configManager, string firstLine, Dictionary<string, string> errornousFields)
        {
            StringBuilder result = new StringBuilder();

            string tpl;
            string templateFilename = @"UserSettingsPlain";
            if (formRequestorEmailAddress.ToLower().EndsWith(@"@syvolin.com.my"))
                templateFilename += "TG";

            // Also relative to the current working directory, like the queue path.
            string templatePath = Path.Combine(@"templates", templateFilename);

            // A missing template does not throw: the returned text becomes the email body, so the
            // user receives the notice instead of the form.
            if (!File.Exists(templatePath))
                return string.Format("Template file {0} is missing. Please restore this file or reinstall TorlaNor!", templatePath);

            TorlaNorUser reqUser = configManager.GetUser(formRequestorEmailAddress);

            if (reqUser == null)
                return string.Format("Unexpected error. The email address {0} is not a local user", formRequestorEmailAddress);

            List<string> substituteStrings = null;
            string firstLineStr = string.Empty;
            if (!string.IsNullOrEmpty(firstLine))
                firstLineStr = string.Format("{0}\r\n____________________________________________________________________\r\n", firstLine);

            PrepareUserSettingBodyTextSubstitutes(reqUser, firstLineStr, configManager, errornousFields, out substituteStrings);

            using (TextReader tr = new StreamReader(templatePath))
            {
                tpl = tr.ReadToEnd();
                // string.Format throws when the template uses a placeholder index at or beyond the
                // number of substitutes, or holds a single brace; literal braces in the template
                // must be doubled.
                result.Append(string.Format(tpl, substituteStrings.ToArray()));
            }

            return result.ToString();
        }

        /// <summary>
        /// Produces the positional values for the form templates, and the order here defines the
        /// placeholder numbers. Index 0 is the banner, 1 the webmail link, 2 and 3 the password
        /// error markers. Each autoreply and forwarding field then takes two slots, its marker
        /// first and then its value. That gives 4 and 5 for autoreply enabled, on up to 22 and 23
        /// for leave copy, plus 24 for the special domain.
        /// </summary>
        private static void PrepareUserSettingBodyTextSubstitutes(TorlaNorUser requestor, string firstLine, TorlaNorConfigManager configManager, Dictionary<string, string> errornousFields, out List<string> substitutes)
        {
            substitutes = new List<string>();
            string tmpStr;
            bool isTConline = false;

            // Decided from the user's domain name, compared case-insensitively, whereas the
            // callers use the address suffix; both should agree for local users.
            if (string.Compare(requestor.Domain.DomainName, @"syvolin.com.my", true) == 0)
                isTConline = true;

            ///Line
            substitutes.Add(firstLine);
            ///General Webmail Address
            string webmailSummaryAddress = configManager.Settings.GetSettingField<string>("Misc Webmail Address").EffectiveValue;
            // An unset webmail host is replaced by a notice in the same slot, so the template's
            // placeholder count does not change.
            if (string.IsNullOrEmpty(webmailSummaryAddress))
                substitutes.Add("Webmail address not configured. Please configured in the WebAdmin (under System Settings | General)");
            else
                substitutes.Add(string.Format("http://{0}/login.aspx?redirect=webmail/setting.aspx&page=autoreply", webmailSummaryAddress));
            ///Error for Yourpassword
            if (errornousFields.TryGetValue(FORM_FIELD_EXISTING_PASSWORD, out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //New password error
            if (errornousFields.TryGetValue(FORM_FIELD_NEW_PASSWORD, out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //--------------Autoreply
            //Autoreply Enabled Error
            if (errornousFields.TryGetValue(@"Autoreply Enabled", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply Enabled
            byte autoreplyEnabled = requestor.Settings.GetSettingField<byte>("Autoreply Enabled").EffectiveValue;
            // Only 0, 1 and 2 add an entry. Any other stored value adds nothing and shifts every
            // later placeholder down by one, which is why ProcessUserSettingForm rejects values
            // above 2.
            switch (autoreplyEnabled)
            {
                case 0:
                    substitutes.Add(@"0");
                    break;
                case 1:
                    substitutes.Add(@"1");
                    break;
                case 2:
                    substitutes.Add(@"2");
                    break;
            }
            //Autoreply From Error
            if (errornousFields.TryGetValue(@"Autoreply From", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply From
            DateTime autoreplyFrom = requestor.Settings.GetSettingField<DateTime>("Autoreply From").EffectiveValue;
            // Formatted day-first so that a form sent back unchanged parses in
            // ProcessUserSettingForm's en-gb parse.
            substitutes.Add(autoreplyFrom.ToString("dd/MM/yyyy"));
            //Autoreply To Error
            if (errornousFields.TryGetValue(@"Autoreply To", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply To
            DateTime autoreplyTo = requestor.Settings.GetSettingField<DateTime>("Autoreply To").EffectiveValue;
            substitutes.Add(autoreplyTo.ToString("dd/MM/yyyy"));
            //Autoreply Reply Direct Error
            if (errornousFields.TryGetValue(@"Autoreply Reply Direct", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply Reply Direct
            if (requestor.Settings.GetSettingField<bool>("Autoreply Reply Direct").EffectiveValue)
                substitutes.Add(@"Y");
            else
                substitutes.Add(@"N");
            //Autoreply Frequency Error
            if (errornousFields.TryGetValue(@"Autoreply Frequency", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply Frequency
            byte autoreplyFrequency = requestor.Settings.GetSettingField<byte>("Autoreply Frequency").EffectiveValue;
            // Same 0 to 2 rule as the enabled value: any other stored value adds no entry and
            // shifts all later placeholders.
            switch (autoreplyFrequency)
            {
                case 0:
                    substitutes.Add(@"0");
                    break;
                case 1:
                    substitutes.Add(@"1");
                    break;
                case 2:
                    substitutes.Add(@"2");
                    break;
            }
            //Autoreply Subject Error
            if (errornousFields.TryGetValue(@"Autoreply Subject", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply Subject
            substitutes.Add(requestor.Settings.GetSettingField<string>("Autoreply Subject").EffectiveValue);
            //Autoreply Message Error
            if (errornousFields.TryGetValue(@"Autoreply Msg", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Autoreply Message
            substitutes.Add(requestor.Settings.GetSettingField<string>("Autoreply Msg").EffectiveValue);
            //Forwarding
            Dictionary<string, object> forwarding = requestor.Settings.GetSettingField<Dictionary<string, object>>("Forwarding").EffectiveValue;
            //Forwarding Enabled Error
            if (errornousFields.TryGetValue(@"Forwarding Enabled", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Forwarding Enabled
            TorlaNorSettingField<bool> forwardingEnabledSettingField = (TorlaNorSettingField<bool>)forwarding[@"Forwarding Enabled"];
            if (forwardingEnabledSettingField.EffectiveValue)
                substitutes.Add(@"Y");
            else
                substitutes.Add(@"N");
            //Forwarding Address Error
            if (errornousFields.TryGetValue(@"Forwarding Address", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Forwarding Address
            TorlaNorSettingField<string> forwardingEmailAddressSettingField = (TorlaNorSettingField<string>)forwarding[@"Forwarding Address"];
            substitutes.Add(forwardingEmailAddressSettingField.EffectiveValue);
            //Forwarding Leave Copy Error
            if (errornousFields.TryGetValue(@"Forwarding Leave Copy", out tmpStr))
                substitutes.Add(tmpStr);
            else
                substitutes.Add("");
            //Forwarding Leave Copy
            TorlaNorSettingField<bool> forwardingLeaveCopySettingField = (TorlaNorSettingField<bool>)forwarding[@"Forwarding Leave Copy"];
            if (forwardingLeaveCopySettingField.EffectiveValue)
                substitutes.Add(@"Y");
            else
                substitutes.Add(@"N");
            // The special domain has no password section, so the general webmail link and both
            // password markers are blanked, and a link to the user info page is appended as index
            // 24.
            if (isTConline)
            {
                // Blanked rather than removed, so the indexes of every later entry stay the same.
                substitutes[1] = substitutes[2] = substitutes[3] = string.Empty;

                webmailSummaryAddress = configManager.Settings.GetSettingField<string>("Misc Webmail Address").EffectiveValue;
                if (string.IsNullOrEmpty(webmailSummaryAddress))
                    substitutes.Add("Webmail address not configured. Please configured in the WebAdmin (under System Settings | General)");
                else
                    substitutes.Add(string.Format("http://{0}/login.aspx?redirect=webmail/setting.aspx&page=UserInfo", webmailSummaryAddress));
            }
        }

        /// <summary>
        /// Renders the HTML body the same way as the plain one. The differences are the template
        /// name, the banner, which ends with line breaks and a horizontal rule, and the error
        /// markers, which are wrapped in red font tags; both versions share one substitute builder.
        /// </summary>
        static string GetUserSettingBodyTextHTML(string formRequestorEmailAddress, TorlaNorConfigManager configManager, string firstLine, Dictionary<string, string> errornousFields)
        {
            StringBuilder result = new StringBuilder();

            string tpl;
            string templateFilename = @"UserSettingsHTML";
            if (formRequestorEmailAddress.ToLower().EndsWith(@"@syvolin.com.my"))
                templateFilename += "TG";

            string templatePath = Path.Combine(@"templates", templateFilename);

            if (!File.Exists(templatePath))
                return string.Format("Template file {0} is missing. Please restore this file or reinstall TorlaNor!", templatePath);

            TorlaNorUser reqUser = configManager.GetUser(formRequestorEmailAddress);

            if (reqUser == null)
                return string.Format("Unexpected error. The email address {0} is not a local user", formRequestorEmailAddress);

            List<string> substituteStrings = null;
            string firstLineStr = string.Empty;
            if (!string.IsNullOrEmpty(firstLine))
                firstLineStr = string.Format(@"{0}<BR><BR><HR><BR><BR>", firstLine);

            // A copy is built so the red markup reaches only the HTML body; the caller's
            // dictionary is still used unchanged for the plain body.
            Dictionary<string, string> tameperedErrornousFields = new Dictionary<string, string>();

            foreach (KeyValuePair<string, string> pair in errornousFields)
                tameperedErrornousFields.Add(pair.Key, string.Format(@"<FONT COLOR=red>{0}</FONT>", pair.Value));

            PrepareUserSettingBodyTextSubstitutes(reqUser, firstLineStr, configManager, tameperedErrornousFields, out substituteStrings);

            using (TextReader tr = new StreamReader(templatePath))
            {
                tpl = tr.ReadToEnd();
                result.Append(string.Format(tpl, substituteStrings.ToArray()));
            }

            return result.ToString();
        }
        #endregion
    }
}
