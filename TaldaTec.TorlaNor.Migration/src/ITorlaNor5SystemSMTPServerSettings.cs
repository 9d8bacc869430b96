/*
 * SMTP listener settings: a byte mode, a list of ushort ports and a connection cap.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPServerSettings
    {    
        byte SMTPServerMode { get; set; }  
        List<ushort> SMTPServerPort { get; set; }     
        int SMTPServerMaxConnections { get; set; }
    }
}
