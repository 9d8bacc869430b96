/*
 * Read-only per-user int limits for mailbox size, warning threshold, and incoming and outgoing
 * mail, internal and external.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5UserQuotaAndLimitsSettings
	{
		int QuotaLimitMailbox { get;}
		int QuotaLimitWarningThreshold { get;}
		int QuotaLimitIncomingInternal { get;}
		int QuotaLimitIncomingExternal { get;}
		int QuotaLimitOutgoingExternal { get;}
		int QuotaLimitOutgoingInternal { get;}		
	}
}
