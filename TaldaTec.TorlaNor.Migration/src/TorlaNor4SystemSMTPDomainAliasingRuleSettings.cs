/*
 * Pairs one domain string with a list of alias strings. Both properties only store and return the
 * assigned references, so the alias list may be null, and a caller's edits to it show through.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public class TorlaNor4SystemSMTPDomainAliasingRuleSettings : ITorlaNor5SystemSMTPDomainAliasingRuleSettings
    {
        private string m_SMTPDomainAliasingRuleDomain;
        public string SMTPDomainAliasingRuleDomain
        {
            get { return this.m_SMTPDomainAliasingRuleDomain; }
            set { this.m_SMTPDomainAliasingRuleDomain = value; }
        }

        private List<string> m_SMTPDomainAliasingRuleAliases;
        public List<string> SMTPDomainAliasingRuleAliases
        {
            get { return this.m_SMTPDomainAliasingRuleAliases; }
            set { this.m_SMTPDomainAliasingRuleAliases = value; }
        }
    }
}
