// Stand-in for the Thought.vCards library: the vCard data model (names, phones, e-mail and postal
// addresses, web sites, notes...) with the members the web pages read and write. Writing a .vcf
// is the project's own (WebMail_Class_vCard); reading is in vCardReader.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Thought.vCards
{
    public enum vCardAccessClassification { Unknown, Public, Private, Confidential }

    public enum vCardGender { Unknown, Female, Male }

    public enum vCardEmailAddressType { Internet, AOL, AppleLink, AttMail, CompuServe, eWorld, IBMMail, MCIMail, PowerShare, Prodigy, Telex, X400 }

    [Flags]
    public enum vCardStandardWriterOptions { Default = 0, IgnoreCommas = 1 }

    public partial class vCard
    {
        public vCard()
        {
            AdditionalNames = string.Empty; DisplayName = string.Empty; FamilyName = string.Empty;
            FormattedName = string.Empty; GivenName = string.Empty; NamePrefix = string.Empty;
            NameSuffix = string.Empty; Department = string.Empty; Office = string.Empty;
            Organization = string.Empty; Title = string.Empty; Role = string.Empty; Mailer = string.Empty;
            ProductId = string.Empty; TimeZone = string.Empty; UniqueId = string.Empty;
            Categories = new StringCollection();
            Nicknames = new StringCollection();
            Certificates = new List<vCardCertificate>();
            DeliveryAddresses = new List<vCardDeliveryAddress>();
            DeliveryLabels = new List<vCardDeliveryLabel>();
            EmailAddresses = new List<vCardEmailAddress>();
            Notes = new vCardNoteCollection();
            Phones = new List<vCardPhone>();
            Sources = new List<vCardSource>();
            WebSites = new List<vCardWebSite>();
        }

        public vCardAccessClassification AccessClassification { get; set; }
        public string AdditionalNames { get; set; }
        public DateTime? BirthDate { get; set; }
        public StringCollection Categories { get; private set; }
        public List<vCardCertificate> Certificates { get; private set; }
        public List<vCardDeliveryAddress> DeliveryAddresses { get; private set; }
        public List<vCardDeliveryLabel> DeliveryLabels { get; private set; }
        public string Department { get; set; }
        public string DisplayName { get; set; }
        public List<vCardEmailAddress> EmailAddresses { get; private set; }
        public string FamilyName { get; set; }
        public string FormattedName { get; set; }
        public vCardGender Gender { get; set; }
        public string GivenName { get; set; }
        public float? Latitude { get; set; }
        public float? Longitude { get; set; }
        public string Mailer { get; set; }
        public string NamePrefix { get; set; }
        public string NameSuffix { get; set; }
        public StringCollection Nicknames { get; private set; }
        public vCardNoteCollection Notes { get; private set; }
        public string Office { get; set; }
        public string Organization { get; set; }
        public List<vCardPhone> Phones { get; private set; }
        public string ProductId { get; set; }
        public DateTime? RevisionDate { get; set; }
        public string Role { get; set; }
        public List<vCardSource> Sources { get; private set; }
        public string TimeZone { get; set; }
        public string Title { get; set; }
        public string UniqueId { get; set; }
        public List<vCardWebSite> WebSites { get; private set; }
    }

    public class vCardPhone
    {
        public vCardPhone() { FullNumber = string.Empty; }
        public vCardPhone(string fullNumber) { FullNumber = fullNumber; }
        public string FullNumber { get; set; }
        public bool IsBBS { get; set; }
        public bool IsCar { get; set; }
        public bool IsCellular { get; set; }
        public bool IsFax { get; set; }
        public bool IsHome { get; set; }
        public bool IsISDN { get; set; }
        public bool IsMessagingService { get; set; }
        public bool IsModem { get; set; }
        public bool IsPager { get; set; }
        public bool IsPreferred { get; set; }
        public bool IsVideo { get; set; }
        public bool IsVoice { get; set; }
        public bool IsWork { get; set; }
        public override string ToString() { return FullNumber; }
    }

    public class vCardEmailAddress
    {
        public vCardEmailAddress() { Address = string.Empty; }
        public vCardEmailAddress(string address) { Address = address; }
        public string Address { get; set; }
        public vCardEmailAddressType EmailType { get; set; }
        public bool IsPreferred { get; set; }
        public override string ToString() { return Address; }
    }

    public class vCardDeliveryAddress
    {
        public vCardDeliveryAddress()
        {
            Street = string.Empty; City = string.Empty; Region = string.Empty; PostalCode = string.Empty; Country = string.Empty;
        }
        public string Street { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public bool IsDomestic { get; set; }
        public bool IsHome { get; set; }
        public bool IsInternational { get; set; }
        public bool IsParcel { get; set; }
        public bool IsPostal { get; set; }
        public bool IsWork { get; set; }
    }

    public class vCardDeliveryLabel
    {
        public vCardDeliveryLabel() { Text = string.Empty; }
        public string Text { get; set; }
        public bool IsDomestic { get; set; }
        public bool IsHome { get; set; }
        public bool IsInternational { get; set; }
        public bool IsParcel { get; set; }
        public bool IsPostal { get; set; }
        public bool IsWork { get; set; }
    }

    public class vCardWebSite
    {
        public vCardWebSite() { Url = string.Empty; }
        public vCardWebSite(string url) { Url = url; }
        public string Url { get; set; }
        public bool IsPersonalSite { get; set; }
        public bool IsWorkSite { get; set; }
        public override string ToString() { return Url; }
    }

    public class vCardNote
    {
        public vCardNote() { Text = string.Empty; }
        public vCardNote(string text) { Text = text; }
        public string Language { get; set; }
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }

    public class vCardNoteCollection : List<vCardNote>
    {
        public void Add(string text) { Add(new vCardNote(text)); }
    }

    public class vCardSource
    {
        public string Context { get; set; }
        public Uri Uri { get; set; }
    }

    public class vCardCertificate
    {
        public byte[] Data { get; set; }
        public string KeyType { get; set; }
    }

    /// <summary>One line of a vCard: name, subproperties (parameters) and value.</summary>
    public class vCardProperty
    {
        public vCardProperty() { Subproperties = new vCardSubpropertyCollection(); }
        public vCardProperty(string name) : this() { Name = name; }
        public vCardProperty(string name, string value) : this(name) { Value = value; }
        public vCardProperty(string name, vCardValueCollection values) : this(name) { Value = values; }
        public vCardProperty(string name, DateTime value) : this(name) { Value = value; }
        public vCardProperty(string name, byte[] value) : this(name) { Value = value; }
        public string Name { get; set; }
        public vCardSubpropertyCollection Subproperties { get; private set; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class vCardPropertyCollection : Collection<vCardProperty>
    {
    }

    public class vCardSubproperty
    {
        public vCardSubproperty(string name) { Name = name; }
        public vCardSubproperty(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class vCardSubpropertyCollection : Collection<vCardSubproperty>
    {
        public void Add(string name) { Add(new vCardSubproperty(name)); }
        public void Add(string name, string value) { Add(new vCardSubproperty(name, value)); }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (string.Equals(this[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        /// <summary>The value of the named subproperty; null when it is absent.</summary>
        public string GetValue(string name)
        {
            int i = IndexOf(name);
            return i < 0 ? null : this[i].Value;
        }
    }

    /// <summary>The parts of a structured value, written joined by Separator.</summary>
    public class vCardValueCollection : StringCollection
    {
        public vCardValueCollection() : this(',') { }
        public vCardValueCollection(char separator) { Separator = separator; }
        public char Separator { get; set; }

        public void Add(StringCollection values)
        {
            foreach (string value in values) Add(value);
        }
    }
}
