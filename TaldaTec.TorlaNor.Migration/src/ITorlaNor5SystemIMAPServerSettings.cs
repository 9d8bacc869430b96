/*
 * IMAP listener settings; the port list lets one server listen on several ushort ports.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemIMAPServerSettings
    {
   
        List<ushort> IMAPServerPort { get; set; }
        int IMAPServerMaxConnections { get; set; }
        int IMAPServerTimeOut { get; set; }
    }
}
