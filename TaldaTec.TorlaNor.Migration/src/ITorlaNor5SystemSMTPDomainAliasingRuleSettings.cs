/*
 * One aliasing rule linking a single domain name to a list of alias strings.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPDomainAliasingRuleSettings
    {
        string SMTPDomainAliasingRuleDomain { get; set; }
        List<string> SMTPDomainAliasingRuleAliases { get; set; }
    }
}
