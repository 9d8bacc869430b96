/*
 * POP3 listener settings, shaped like the IMAP ones: a list of ushort ports, a connection cap and
 * a timeout.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemPOP3ServerSettings
    {   
        List<ushort> POP3ServerPort { get; set; }
        int POP3ServerMaxConnections { get; set; }
        int POP3ServerTimeOut { get; set; }

    }
}
