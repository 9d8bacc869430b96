/*
 * System defaults: the default domain and HTTP proxy host, with the proxy port stored as a string.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemMiscellaneousSettings
    {
        string Default_Domain { get; set; }
        string HTTP_Proxy_Host { get; set; }
        string HTTP_Proxy_Port { get; set; }
    }
}
