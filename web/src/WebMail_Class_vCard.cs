/*
 * Turns a Thought.vCards vCard object into vCard 2.1 text. Each BuildProperties_ method reads one
 * part of the card and adds zero or more vCardProperty entries to a collection owned by the
 * caller, and the call order there fixes the order of lines. EncodeProperty renders each entry as
 * one line, using Base64 for byte arrays, EncodeQuotedPrintable when ENCODING=QUOTED-PRINTABLE is
 * present, and EncodeEscaped otherwise. WriteVCardContent writes the lines to a file and reports
 * failure as false, while constructVCardContent returns them as a list. The static Options value,
 * shared by every caller, chooses which characters EncodeEscaped escapes.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Thought.vCards;

public class WebMail_Class_vCard
{
    /// <summary>
    /// 把vCard内容写到文件中
    /// </summary>
    /// <param name="card"></param>
    /// <param name="file"></param>
    /// <returns></returns>
    public static bool WriteVCardContent(vCard card, string file) {
        // Starts as null so the finally block can tell whether the file was ever opened; if the
        // StreamWriter constructor throws, there is nothing to close.
        StreamWriter writer = null;
        bool IsReturn;
        try {
            // The false argument overwrites any existing file instead of appending to it.
            writer = new StreamWriter(file, false);
            //Beginning of the vCard
            writer.Write("BEGIN:VCARD");
            writer.Write(writer.NewLine);

            //Version
            writer.Write("VERSION:2.1");
            writer.Write(writer.NewLine);

            //Build properties
            vCardPropertyCollection properties = new vCardPropertyCollection();
            // The call order here is the order of lines in the output, starting with NAME and
            // SOURCE; constructVCardContent repeats the same sequence, so a change to one list has
            // to be mirrored in the other to keep both outputs alike.
            BuildProperties_NAME(properties, card);
            BuildProperties_SOURCE(properties, card);
            BuildProperties_N(properties, card);
            BuildProperties_FN(properties, card);
            BuildProperties_ADR(properties, card);
            BuildProperties_BDAY(properties, card);
            BuildProperties_CATEGORIES(properties, card);
            BuildProperties_CLASS(properties, card);
            BuildProperties_EMAIL(properties, card);
            BuildProperties_GEO(properties, card);
            BuildProperties_KEY(properties, card);
            BuildProperties_LABEL(properties, card);
            BuildProperties_MAILER(properties, card);
            BuildProperties_NICKNAME(properties, card);
            BuildProperties_NOTE(properties, card);
            BuildProperties_ORG(properties, card);
            BuildProperties_PRODID(properties, card);
            BuildProperties_REV(properties, card);
            BuildProperties_ROLE(properties, card);
            BuildProperties_TEL(properties, card);
            BuildProperties_TITLE(properties, card);
            BuildProperties_TZ(properties, card);
            BuildProperties_UID(properties, card);
            BuildProperties_URL(properties, card);
            BuildProperties_X_WAB_GENDER(properties, card);

            //Write each property
            for (int i = 0; i < properties.Count; i++) {
                writer.Write(EncodeProperty(properties[i]));
                writer.Write(writer.NewLine);
            }
            //End of the vCard
            writer.Write("END:VCARD");
            // Reached only when every write succeeded; END:VCARD is the one line written without a
            // line break after it.
            IsReturn = true;
        }
        catch (Exception) {
            // Every exception, from an I/O error to an unsupported CLASS value or an unnamed
            // property, is reported only as false and its cause is not kept.
            IsReturn = false;
        }
        finally {
            // Close runs on both paths, flushing buffered text and releasing the file.
            if (writer != null) {
                writer.Close();
            }
        }

        return IsReturn;
    }

    /// <summary>
    /// 依據線上編輯通訊錄更新的內容建立vcard格式檔案資訊
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public static List<string> constructVCardContent(vCard card) {
        // Each entry is one line without a line terminator, from BEGIN:VCARD to END:VCARD, and
        // joining them is left to the caller. Unlike WriteVCardContent, exceptions from the
        // builders or from EncodeProperty reach the caller here.
        List<string> result = new List<string>();

        //Beginning of the vCard
        result.Add("BEGIN:VCARD");

        //Version
        result.Add("VERSION:2.1");

        //Build properties
        vCardPropertyCollection properties = new vCardPropertyCollection();
        // Same builder sequence as WriteVCardContent, so both produce the same lines in the same
        // order.
        BuildProperties_NAME(properties, card);
        BuildProperties_SOURCE(properties, card);
        BuildProperties_N(properties, card);
        BuildProperties_FN(properties, card);
        BuildProperties_ADR(properties, card);
        BuildProperties_BDAY(properties, card);
        BuildProperties_CATEGORIES(properties, card);
        BuildProperties_CLASS(properties, card);
        BuildProperties_EMAIL(properties, card);
        BuildProperties_GEO(properties, card);
        BuildProperties_KEY(properties, card);
        BuildProperties_LABEL(properties, card);
        BuildProperties_MAILER(properties, card);
        BuildProperties_NICKNAME(properties, card);
        BuildProperties_NOTE(properties, card);
        BuildProperties_ORG(properties, card);
        BuildProperties_PRODID(properties, card);
        BuildProperties_REV(properties, card);
        BuildProperties_ROLE(properties, card);
        BuildProperties_TEL(properties, card);
        BuildProperties_TITLE(properties, card);
        BuildProperties_TZ(properties, card);
        BuildProperties_UID(properties, card);
        BuildProperties_URL(properties, card);
        BuildProperties_X_WAB_GENDER(properties, card);

        //Write each property
        foreach (vCardProperty vcProp in properties) {
            result.Add(EncodeProperty(vcProp));
        }

        //End of the vCard
        result.Add("END:VCARD");

        return result;
    }

    #region "Generic Private Methods"

    /// <summary>
    /// Encodes the property for output.
    /// </summary>
    /// <param name="property">The property.</param>
    /// <returns></returns>
    public static string EncodeProperty(vCardProperty property) {
        // Validate the parameter
        if (property == null) {
            throw new ArgumentNullException("property");
        }

        // The property name must be specified
        if (string.IsNullOrEmpty(property.Name)) {
            // A property without a name cannot form a line, so it is rejected with an exception
            // that carries no message.
            throw new ArgumentException();
        }

        // Begin writing the contents of the property
        StringBuilder data = new StringBuilder();
        data.Append(property.Name);

        // Loop through each of the subproperties
        foreach (vCardSubproperty subproperty in property.Subproperties) {
            // Seperate each subproperty with a semi-colon
            data.Append(';');
            // Subproperties follow the name in insertion order, each after a ';'. One with an
            // empty value is written as its bare name, and one with a value as NAME=VALUE, such as
            // CHARSET=UTF-8 from the NOTE and LABEL builders.
            data.Append(subproperty.Name);

            // The '=' is only supported in the vCard 2.1 standard, not required in the 3.0
            if (!string.IsNullOrEmpty(subproperty.Value)) {
                data.Append('=');
                data.Append(subproperty.Value);
            }
        }

        // Serialize the value part

        // A null is simply blank
        if (property.Value == null) {
            // A null value leaves only the colon, so the line ends as NAME: with nothing after it.
            data.Append(':');
            // A byte array is usually a photo, sound or key
        }
        else if (property.Value.GetType() == typeof(byte[])) {
            // The encoding marker comes after the subproperties and supplies the colon, so a byte
            // array value gives NAME;...;ENCODING=BASE64: followed by the whole Base64 text on the
            // same line.
            data.Append(";ENCODING=BASE64:");
            data.Append(EncodeBase64((byte[])property.Value));
        }
        else if (property.Value.GetType() == typeof(vCardValueCollection)) {
            // GetType() is compared exactly, so only a vCardValueCollection itself takes this
            // path; a derived type would go to the ToString branch.
            vCardValueCollection values = (vCardValueCollection)property.Value;

            // Write out each value, seperated by the vCardValueCollection.Seperator
            data.Append(':');
            for (int i = 0; i < values.Count; i++) {
                // When the first CR LF in a value is not at its start, every CR LF in it is
                // replaced by ' =0D=0A', so a, CR LF, b becomes 'a =0D=0Ab'. The new text is
                // stored back into the collection, which changes the property's own value. A value
                // that starts with CR LF is left to EncodeEscaped, which writes the break as \n.
                if (values[i].IndexOf("\r\n") > 0) {
                    values[i] = values[i].Replace("\r\n", " =0D=0A");
                }

                // Escaping each part on its own turns a ';' inside a part into \; (and a ',' into
                // \, under the standard set), so it is not read as the separator.
                data.Append(EncodeEscaped(values[i]));

                // The separator goes only between values, so five N parts give four ';', as in
                // N:Family;Given;;; when only two parts are filled.
                if (i < (values.Count - 1)) {
                    data.Append(values.Separator);
                }
            }
            // Not a collection of values, simply a string
        }
        else {
            string value = null;

            if (property.Value.GetType() == typeof(char[])) {
                // Chars need to be handled seperately, because .ToString() just returns the type name
                value = new string((char[])property.Value);
            }
            else {
                // Simply use ToString() for all other types
                value = property.Value.ToString();
            }

            data.Append(':');

            // Only an ENCODING subproperty whose value is QUOTED-PRINTABLE, as the NOTE and LABEL
            // builders add, selects quoted-printable; any other value, or none, goes through
            // EncodeEscaped. This check applies only to single values, because collection and byte
            // array values never reach it.
            switch (property.Subproperties.GetValue("ENCODING")) {
                case "QUOTED-PRINTABLE": {
                        data.Append(EncodeQuotedPrintable(value));
                        break;
                    }
                default: {
                        data.Append(EncodeEscaped(value));
                        break;
                    }
            }
        }

        // Return the results
        return data.ToString();
    }
    #endregion

    #region "Field Mapping Methods"

    public static void BuildProperties_ADR(vCardPropertyCollection properties, vCard card) {
        // ADR
        foreach (vCardDeliveryAddress adr in card.DeliveryAddresses) {
            // One ADR line per address that has at least one of city, country, postal code, region
            // or street filled in; an address with all five empty is skipped.
            if (!string.IsNullOrEmpty(adr.City) || !string.IsNullOrEmpty(adr.Country) || !string.IsNullOrEmpty(adr.PostalCode) ||
                !string.IsNullOrEmpty(adr.Region) || !string.IsNullOrEmpty(adr.Street)) {
                // Seven parts separated by ';': an always-empty first part, the extended address,
                // then street, city, region, postal code and country. A home address with only the
                // city Taipei gives the value ;;;Taipei;;; because null and empty parts both write
                // nothing.
                vCardValueCollection values = new vCardValueCollection(';');
                values.Add(string.Empty);

                if (adr.IsWork) {
                    // Work addresses put the card's Office into the second part.
                    values.Add(card.Office);
                    // The vCard standard wants empty values as well to pad for the right field.
                    // For example: ADR;WORK:;;Microsoft Corporation, South Australia Direct - Training, One Microsoft Way;Redmond;WA;98052;USA
                }
                else {
                    values.Add(string.Empty);
                }

                values.Add(adr.Street);
                values.Add(adr.City);
                values.Add(adr.Region);
                values.Add(adr.PostalCode);
                values.Add(adr.Country);
                vCardProperty property = new vCardProperty("ADR", values);

                // The flags are independent, so one address can carry several of POSTAL, HOME and
                // WORK, added in that order.
                if (adr.IsPostal) {
                    property.Subproperties.Add("POSTAL");
                }

                if (adr.IsHome) {
                    property.Subproperties.Add("HOME");
                }

                if (adr.IsWork) {
                    property.Subproperties.Add("WORK");
                }

                // The value is a collection, so EncodeProperty still escapes it with
                // EncodeEscaped; this subproperty appears on the line but does not switch the
                // value to quoted-printable.
                property.Subproperties.Add("ENCODING=QUOTED-PRINTABLE");
                properties.Add(property);
            }
        }
    }

    public static void BuildProperties_BDAY(vCardPropertyCollection properties, vCard card) {
        // BirthDate.Value is stored as the object itself, not as a string, so EncodeProperty
        // formats it with ToString in its single-value branch; nothing is added when there is no
        // birth date.
        if (card.BirthDate != null) {
            vCardProperty bday = new vCardProperty("BDAY", card.BirthDate.Value);
            properties.Add(bday);
        }
    }

    public static void BuildProperties_CATEGORIES(vCardPropertyCollection properties, vCard card) {
        // A non-empty Categories list whose entries are all null or empty still adds the property,
        // written as CATEGORIES: with no value; otherwise the entries are joined with ',', such as
        // CATEGORIES:work,family.
        if (card.Categories.Count > 0) {
            vCardValueCollection values = new vCardValueCollection(',');

            foreach (string category in card.Categories) {
                if (!string.IsNullOrEmpty(category)) {
                    values.Add(category);
                }
            }

            properties.Add(new vCardProperty("CATEGORIES", values));
        }
    }

    public static void BuildProperties_CLASS(vCardPropertyCollection properties, vCard card) {
        vCardProperty property = new vCardProperty("CLASS");

        switch (card.AccessClassification) {
            case vCardAccessClassification.Unknown: {
                    // No need to add the class at all
                    return;
                }
            case vCardAccessClassification.Confidential: {
                    property.Value = "CONFIDENTIAL";
                    break;
                }
            case vCardAccessClassification.Private: {
                    property.Value = "PRIVATE";
                    break;
                }
            case vCardAccessClassification.Public: {
                    property.Value = "PUBLIC";
                    break;
                }
            default: {
                    // Any other enum value throws NotSupportedException, which WriteVCardContent
                    // turns into false and constructVCardContent passes on to its caller.
                    throw new NotSupportedException();
                }
        }

        properties.Add(property);
    }

    public static void BuildProperties_EMAIL(vCardPropertyCollection properties, vCard card) {
        // One EMAIL line per address: PREF comes first when the address is preferred, then exactly
        // one type subproperty, with types not listed below falling back to INTERNET.
        foreach (vCardEmailAddress email in card.EmailAddresses) {
            vCardProperty property = new vCardProperty();
            property.Name = "EMAIL";
            property.Value = email.Address;

            if (email.IsPreferred) {
                property.Subproperties.Add("PREF");
            }

            switch (email.EmailType) {
                case vCardEmailAddressType.Internet: {
                        property.Subproperties.Add("INTERNET");
                        break;
                    }
                case vCardEmailAddressType.AOL: {
                        property.Subproperties.Add("AOL");
                        break;
                    }
                case vCardEmailAddressType.AppleLink: {
                        property.Subproperties.Add("AppleLink");
                        break;
                    }
                case vCardEmailAddressType.AttMail: {
                        property.Subproperties.Add("ATTMail");
                        break;
                    }
                case vCardEmailAddressType.CompuServe: {
                        property.Subproperties.Add("CIS");
                        break;
                    }
                case vCardEmailAddressType.eWorld: {
                        property.Subproperties.Add("eWorld");
                        break;
                    }
                case vCardEmailAddressType.IBMMail: {
                        property.Subproperties.Add("IBMMail");
                        break;
                    }
                case vCardEmailAddressType.MCIMail: {
                        property.Subproperties.Add("MCIMail");
                        break;
                    }
                case vCardEmailAddressType.PowerShare: {
                        property.Subproperties.Add("POWERSHARE");
                        break;
                    }
                case vCardEmailAddressType.Prodigy: {
                        property.Subproperties.Add("PRODIGY");
                        break;
                    }
                case vCardEmailAddressType.Telex: {
                        property.Subproperties.Add("TLX");
                        break;
                    }
                case vCardEmailAddressType.X400: {
                        property.Subproperties.Add("X400");
                        break;
                    }
                // Internet
                default: {
                        property.Subproperties.Add("INTERNET");
                        break;
                    }
            }

            properties.Add(property);
        }
    }

    public static void BuildProperties_FN(vCardPropertyCollection properties, vCard card) {
        // FN, like NAME, MAILER, ORG, ROLE, TITLE and TZ, is added only when its text is neither
        // null nor empty.
        if (!string.IsNullOrEmpty(card.FormattedName)) {
            vCardProperty fn = new vCardProperty("FN", card.FormattedName);
            properties.Add(fn);
        }
    }

    public static void BuildProperties_GEO(vCardPropertyCollection properties, vCard card) {
        // Emitted only when both coordinates are present. The two are values separated by ';'
        // (not escaped), so 25.03 and 121.56 give "25.03;121.56" in a culture that uses '.' for
        // decimals.
        if (card.Latitude != null && card.Longitude != null) {
            vCardProperty property = new vCardProperty();
            property.Name = "GEO";
            vCardValueCollection values = new vCardValueCollection(';');
            values.Add(card.Latitude.ToString());
            values.Add(card.Longitude.ToString());
            property.Value = values;
            properties.Add(property);
        }
    }

    public static void BuildProperties_KEY(vCardPropertyCollection properties, vCard card) {
        // One KEY line per certificate, with the certificate's KeyType as its only subproperty;
        // the type of Data decides in EncodeProperty whether it is written as Base64 or as text.
        foreach (vCardCertificate certificate in card.Certificates) {
            vCardProperty property = new vCardProperty();
            property.Name = "KEY";
            property.Value = certificate.Data;
            property.Subproperties.Add(certificate.KeyType);
            properties.Add(property);
        }
    }

    public static void BuildProperties_LABEL(vCardPropertyCollection properties, vCard card) {
        foreach (vCardDeliveryLabel deliveryLabel in card.DeliveryLabels) {
            // Labels with empty text are skipped; each flag that is true adds its own subproperty
            // in the fixed order DOM, INTL, PARCEL, POSTAL, HOME, WORK.
            if (deliveryLabel.Text.Length > 0) {
                vCardProperty property = new vCardProperty("LABEL", deliveryLabel.Text);

                if (deliveryLabel.IsDomestic) {
                    property.Subproperties.Add("DOM");
                }

                if (deliveryLabel.IsInternational) {
                    property.Subproperties.Add("INTL");
                }

                if (deliveryLabel.IsParcel) {
                    property.Subproperties.Add("PARCEL");
                }

                if (deliveryLabel.IsPostal) {
                    property.Subproperties.Add("POSTAL");
                }

                if (deliveryLabel.IsHome) {
                    property.Subproperties.Add("HOME");
                }

                if (deliveryLabel.IsWork) {
                    property.Subproperties.Add("WORK");
                }

                // With ENCODING set to QUOTED-PRINTABLE, the text takes the EncodeQuotedPrintable
                // path, so a two-line label A, CR LF, B is written as A=0D=0AB on one line.
                property.Subproperties.Add("ENCODING", "QUOTED-PRINTABLE");
                property.Subproperties.Add("CHARSET", "UTF-8");
                properties.Add(property);
            }
        }
    }

    public static void BuildProperties_MAILER(vCardPropertyCollection properties, vCard card) {
        if (!string.IsNullOrEmpty(card.Mailer)) {
            vCardProperty mailer = new vCardProperty("MAILER", card.Mailer);
            properties.Add(mailer);
        }
    }

    public static void BuildProperties_N(vCardPropertyCollection properties, vCard card) {
        // N is always added, even when every name part is empty; with all five parts null or empty
        // it is written as N:;;;; .
        vCardValueCollection parts = new vCardValueCollection(';');
        parts.Add(card.FamilyName);
        parts.Add(card.GivenName);
        parts.Add(card.AdditionalNames);
        parts.Add(card.NamePrefix);
        parts.Add(card.NameSuffix);
        vCardProperty n = new vCardProperty("N", parts);
        properties.Add(n);
    }

    public static void BuildProperties_NAME(vCardPropertyCollection properties, vCard card) {
        if (!string.IsNullOrEmpty(card.DisplayName)) {
            vCardProperty name = new vCardProperty("NAME", card.DisplayName);
            properties.Add(name);
        }
    }

    public static void BuildProperties_NICKNAME(vCardPropertyCollection properties, vCard card) {
        // Added only when there is at least one nickname, with the values joined by ','.
        if (card.Nicknames.Count > 0) {
            vCardValueCollection values = new vCardValueCollection(',');
            values.Add(card.Nicknames);
            vCardProperty property = new vCardProperty("NICKNAME", values);
            properties.Add(property);
        }
    }

    public static void BuildProperties_NOTE(vCardPropertyCollection properties, vCard card) {
        foreach (vCardNote note in card.Notes) {
            if (!string.IsNullOrEmpty(note.Text)) {
                vCardProperty property = new vCardProperty();
                property.Name = "NOTE";
                property.Value = note.Text;

                if (!string.IsNullOrEmpty(note.Language)) {
                    // The language is written under the lower-case subproperty name language.
                    property.Subproperties.Add("language", note.Language);
                }

                // ENCODING and CHARSET make EncodeProperty pass the note through
                // EncodeQuotedPrintable, which writes UTF-8 bytes, so line breaks in a note become
                // =0D=0A rather than \n.
                property.Subproperties.Add("ENCODING", "QUOTED-PRINTABLE");
                property.Subproperties.Add("CHARSET", "UTF-8");
                properties.Add(property);
            }
        }
    }

    public static void BuildProperties_ORG(vCardPropertyCollection properties, vCard card) {
        if (!string.IsNullOrEmpty(card.Organization)) {
            vCardProperty org = new vCardProperty("ORG", card.Organization);
            properties.Add(org);
        }
    }

    public static void BuildProperties_PRODID(vCardPropertyCollection properties, vCard card) {
        if (!string.IsNullOrEmpty(card.ProductId)) {
            vCardProperty product = new vCardProperty();
            product.Name = "PRODID";
            product.Value = card.ProductId;
            properties.Add(product);
        }
    }

    public static void BuildProperties_REV(vCardPropertyCollection properties, vCard card) {
        if (card.RevisionDate != null) {
            // Unlike BDAY, the revision date is turned into a string here, using ToString's
            // default format.
            vCardProperty revision = new vCardProperty("REV", card.RevisionDate.Value.ToString());
            properties.Add(revision);
        }
    }

    public static void BuildProperties_ROLE(vCardPropertyCollection properties, vCard card) {
        if (!string.IsNullOrEmpty(card.Role)) {
            vCardProperty role = new vCardProperty("ROLE", card.Role);
            properties.Add(role);
        }
    }

    public static void BuildProperties_SOURCE(vCardPropertyCollection properties, vCard card) {
        // One SOURCE line per source, holding the URI's ToString text; CONTEXT is added only when
        // the source has one.
        foreach (vCardSource source in card.Sources) {
            vCardProperty property = new vCardProperty();
            property.Name = "SOURCE";
            property.Value = source.Uri.ToString();

            if (!string.IsNullOrEmpty(source.Context)) {
                property.Subproperties.Add("CONTEXT", source.Context);
            }

            properties.Add(property);
        }
    }

    public static void BuildProperties_TEL(vCardPropertyCollection properties, vCard card) {
        // Each true flag adds its subproperty in the fixed order below, so a preferred work mobile
        // gives CELL, PREF, WORK in that order; the number becomes the value after the flags are
        // set.
        foreach (vCardPhone phone in card.Phones) {
            vCardProperty property = new vCardProperty();
            property.Name = "TEL";

            if (phone.IsBBS) {
                property.Subproperties.Add("BBS");
            }

            if (phone.IsCar) {
                property.Subproperties.Add("CAR");
            }

            if (phone.IsCellular) {
                property.Subproperties.Add("CELL");
            }

            if (phone.IsFax) {
                property.Subproperties.Add("FAX");
            }

            if (phone.IsHome) {
                property.Subproperties.Add("HOME");
            }

            if (phone.IsISDN) {
                property.Subproperties.Add("ISDN");
            }

            if (phone.IsMessagingService) {
                property.Subproperties.Add("MSG");
            }

            if (phone.IsModem) {
                property.Subproperties.Add("MODEM");
            }

            if (phone.IsPager) {
                property.Subproperties.Add("PAGER");
            }

            if (phone.IsPreferred) {
                property.Subproperties.Add("PREF");
            }

            if (phone.IsVideo) {
                property.Subproperties.Add("VIDEO");
            }

            if (phone.IsVoice) {
                property.Subproperties.Add("VOICE");
            }

            if (phone.IsWork) {
                property.Subproperties.Add("WORK");
            }

            property.Value = phone.FullNumber;
            properties.Add(property);
        }
    }

    public static void BuildProperties_TITLE(vCardPropertyCollection properties, vCard card) {
        // TITLE
        if (!string.IsNullOrEmpty(card.Title)) {
            vCardProperty title = new vCardProperty("TITLE", card.Title);
            properties.Add(title);
        }
    }

    public static void BuildProperties_TZ(vCardPropertyCollection properties, vCard card) {
        if (!string.IsNullOrEmpty(card.TimeZone)) {
            properties.Add(new vCardProperty("TZ", card.TimeZone));
        }
    }

    public static void BuildProperties_UID(vCardPropertyCollection properties, vCard card) {
        // UID, like PRODID, uses the parameterless constructor, carries no subproperties, and is
        // skipped when null or empty.
        if (!string.IsNullOrEmpty(card.UniqueId)) {
            vCardProperty uid = new vCardProperty();
            uid.Name = "UID";
            uid.Value = card.UniqueId;
            properties.Add(uid);
        }
    }

    public static void BuildProperties_URL(vCardPropertyCollection properties, vCard card) {
        foreach (vCardWebSite site in card.WebSites) {
            // Sites with an empty URL are skipped, and WORK is the only subproperty that can be
            // added.
            if (!string.IsNullOrEmpty(site.Url)) {
                vCardProperty url = new vCardProperty("URL", site.Url.ToString());

                if (site.IsWorkSite) {
                    url.Subproperties.Add("WORK");
                }

                properties.Add(url);
            }
        }
    }

    public static void BuildProperties_X_WAB_GENDER(vCardPropertyCollection properties, vCard card) {
        // Female is written as 1 and Male as 2; any other gender adds no line.
        switch (card.Gender) {
            case vCardGender.Female: {
                    properties.Add(new vCardProperty("X-WAB-GENDER", "1"));
                    break;
                }
            case vCardGender.Male: {
                    properties.Add(new vCardProperty("X-WAB-GENDER", "2"));
                    break;
                }
            default: {
                    return;
                }
        }
    }
    #endregion

    #region "Helper Methods"

    /// <summary>
    /// Encodes to Base64
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string EncodeBase64(byte value) {
        // The single byte is wrapped in a one-element array, so the result is always four Base64
        // characters ending in two '=' padding signs.
        return Convert.ToBase64String(new byte[] { value });
    }

    /// <summary>
    /// Encodes to Base64
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string EncodeBase64(byte[] value) {
        return Convert.ToBase64String(value);
    }

    /// <summary>
    /// Encodes to Base64
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string EncodeBase64(int value) {
        // The four bytes go least significant first, so 1 becomes bytes 01 00 00 00 and encodes as
        // AQAAAA==.
        return Convert.ToBase64String(new byte[] {
            (byte)value,
            (byte)(value >> 8),
            (byte)(value >> 16),
            (byte)(value >> 24)
        });
    }

    /// <summary>
    /// Encodes escaped characters
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string EncodeEscaped(string value) {
        // Outlook 2003 uses a smaller range of characters to escape
        if ((options & vCardStandardWriterOptions.IgnoreCommas) == vCardStandardWriterOptions.IgnoreCommas) {
            return EncodeEscaped(value, outlookEscapedCharacters);
        }
        else {
            return EncodeEscaped(value, standardEscapedCharacters);
        }
    }

    /// <summary>
    /// Encodes escaped characters
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="escaped">The escaped.</param>
    /// <returns></returns>
    public static string EncodeEscaped(string value, char[] escaped) {
        if (escaped == null) {
            throw new ArgumentNullException("escaped");
        }

        // A null or empty value is returned unchanged, so null stays null; EncodeProperty then
        // appends nothing for it, which is how empty parts are written.
        if (string.IsNullOrEmpty(value)) {
            // Quick exit
            return value;
        }

        // Temporary storage
        StringBuilder result = new StringBuilder();

        // Our current index
        int index = 0;

        // index always points at the first character not yet copied to result. Each pass copies up
        // to the next match, then a backslash and one replacement character.
        do {
            // Find the index of the next character that needs to be escaped
            int nextIndex = value.IndexOfAny(escaped, index);

            // With the standard set, a;b CR LF c is processed as follows: the ';' at index 1 gives
            // a\;, the CR at index 3 is skipped because an LF follows, the LF at index 4 gives \n,
            // and with no match left the tail c is copied, giving a\;b\nc.
            if (nextIndex == -1) {
                // No characters need to be escaped
                result.Append(value, index, value.Length - index);
                break;
            }

            // Replace new line characters with their special counterparts
            char escapeValue;

            // A line break is written as \n, which readers take back as the line break: the CR of a
            // CR LF pair is left out, and a lone CR gives \n too. Any other matched character is
            // copied unchanged after the backslash.
            switch (value[nextIndex]) {
                case '\n': {
                        escapeValue = 'n';
                        break;
                    }
                case '\r': {
                        if (nextIndex + 1 < value.Length && value[nextIndex + 1] == '\n') {
                            result.Append(value, index, nextIndex - index);
                            index = nextIndex + 1;
                            // A continue in a do-while jumps to the while condition, so the LF at
                            // the new index is found and escaped on the next pass.
                            continue;
                        }
                        escapeValue = 'n';
                        break;
                    }
                default: {
                        escapeValue = value[nextIndex];
                        break;
                    }
            }

            // Escape this character and move onto the next
            result.Append(value, index, nextIndex - index); // Append the front part of the string
            result.Append('\\'); // Append the backslash
            result.Append(escapeValue); // Append the escaped suffix
            index = nextIndex + 1;
        }
        while (index < value.Length);

        // Return the encoded version
        return result.ToString();
    }

    /// <summary>
    /// Encodes in quoted printable
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    public static string EncodeQuotedPrintable(string value) {
        // An empty value has to exit here, because the trailing-character check below indexes the
        // last character of the result.
        if (string.IsNullOrEmpty(value)) {
            // Quick exit
            return value;
        }

        // Temporary build string
        StringBuilder result = new StringBuilder();

        foreach (byte c in Encoding.UTF8.GetBytes(value)) {
            int intValue = (int)c;

            // The text goes byte by byte in UTF-8 (the CHARSET the NOTE and LABEL lines name). Tab,
            // 0x20–0x3C and 0x3E–0x7E pass through. '=' (0x3D), control characters and every byte
            // above 0x7E become '=' plus hex, so "a=b" gives "a=3Db" and "é" gives "=C3=A9".
            if ((intValue == 0x09) || ((intValue >= 0x20) && (intValue <= 0x3c)) || ((intValue >= 0x3e) && (intValue <= 0x7e))) {
                result.Append((char)c);
            }
            else {
                result.Append('=');
                result.Append(intValue.ToString("X2"));
            }
        }

        // vCard 2.1 spec requires that an equals ('=') sign is the last character on a line (used to determine
        // the end of a value), so we'll force it to stay on the same line
        char lastChar = result[result.Length - 1];

        // Only a space or a tab can end the result unencoded, and either one is re-encoded so
        // trailing whitespace survives; ab followed by a space ends as ab=20.
        if (char.IsWhiteSpace(lastChar)) {
            result.Remove(result.Length - 1, 1);
            result.Append('=');
            result.Append(((int)lastChar).ToString("X2"));
        }

        // Return the encoded version
        return result.ToString();
    }
    #endregion

    /// <summary>
    /// Gets or sets the options.
    /// </summary>
    /// <value>The options.</value>
    public static vCardStandardWriterOptions Options {
        // Options is static, so setting it changes escaping for every later call in the process,
        // whichever caller makes it.
        get { return options; }
        set { options = value; }
    }
    /// <summary>
    /// Backing field read directly by EncodeEscaped; it holds the enum's default value until
    /// Options is set.
    /// </summary>
    private static vCardStandardWriterOptions options;

    // Standard escaped characters as defined by the specification
    static readonly char[] standardEscapedCharacters = { ',', '\\', ';', '\r', '\n' };

    // What characters Outlook handles
    static readonly char[] outlookEscapedCharacters = { '\\', ';', '\r', '\n' };
}
