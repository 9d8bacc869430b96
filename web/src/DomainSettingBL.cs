using System;

#region WebAdmin_StringWrapper Class

// Class implementation of an IEquatable generic type.
public class WebAdmin_StringWrapper : IEquatable<WebAdmin_StringWrapper>
{
    public WebAdmin_StringWrapper()
    {
        stringValue = null;
    }

    public WebAdmin_StringWrapper(string val)
    {
        stringValue = val;
    }

    // The stringValue member is used to test Equals
    // for equality.
    private string stringValue;

    // Property to allow access to the string value.
    public string StringValue
    {
        get { return stringValue; }
        set { stringValue = value; }
    }

    // Implementation of the IEquatable interface.
    public bool Equals(WebAdmin_StringWrapper other)
    {
        return stringValue.Equals(other.stringValue, StringComparison.OrdinalIgnoreCase);
    }
}

#endregion

#region WebAdmin_SMTPRelayField Class

/// <summary>
/// Read-only pair of domain name and relay option, set only through the two-argument constructor.
/// </summary>
public class WebAdmin_SMTPRelayField
{
    public WebAdmin_SMTPRelayField() { }
    public WebAdmin_SMTPRelayField(string dom, string roption) { domain = dom; relayOption = roption; }

    private string domain, relayOption;

    public string DomainName
    {
        get { return domain; }
    }
    public string RelayOption
    {
        get { return relayOption; }
    }
}

#endregion
