/*
 * Gateway verification: a byte selecting the method plus a list of users.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPGatewaySettings
    {
        byte SMTPGatewayVerifyUsing { get; set; }
        List<string> SMTPGatewayVerifyUserList { get; set; }

    }
}
