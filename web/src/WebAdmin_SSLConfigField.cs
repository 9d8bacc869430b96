/*
 * Carries one SSL binding row, made of an IP address, a port, a certificate string and a list
 * position, as read-only properties filled once by the four-argument constructor; the
 * parameterless constructor leaves null strings and zero numbers.
 */
using System;

public class WebAdmin_SSLConfigField
{
    private string ipaddress;
    private ushort port;
    private string certificate;
    private int index;
    
    public WebAdmin_SSLConfigField()
    {

    }
    public WebAdmin_SSLConfigField(string ip, ushort p, string c, int idx)
    {
        ipaddress = ip;
        port = p;
        certificate = c;
        index = idx;
    }
    public string IPAddress
    {
        get
        {
            return ipaddress;
        }
    }
    public ushort Port
    {
        get
        {
            return port;
        }
    }
    public string Certificate
    {
        get
        {
            return certificate;
        }
    }
    public int Index
    {
        get
        {
            return index;
        }
    }
}
