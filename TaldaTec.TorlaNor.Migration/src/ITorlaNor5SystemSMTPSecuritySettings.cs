/*
 * SMTP relay restrictions for external and foreign senders as ints, plus a switch disabling SMTP
 * AUTH.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPSecuritySettings
    {   
        int SMTPSecurityRelayExternal { get; set; }
        int SMTPSecurityRelayForeign{ get; set; }
        bool SMTPSecurityDisableSMTPAuth{ get; set; }    
    }
}
