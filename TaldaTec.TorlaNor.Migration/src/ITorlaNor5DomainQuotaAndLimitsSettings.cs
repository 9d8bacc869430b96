/*
 * Domain quotas add settable mailbox and SMTP queue limits to the inherited group-policy and user
 * quota members.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5DomainQuotaAndLimitsSettings : ITorlaNor5GroupPolicyQuotaAndLimitsSettings, ITorlaNor5UserQuotaAndLimitsSettings
	{
		int QuotaLimitDomainMailbox { get; set; }
		int QuotaLimitDomainSMTPQueueSize { get; set; }
		int QuotaLimitDomainSMTPQueueCount { get; set; }   
	}
}
