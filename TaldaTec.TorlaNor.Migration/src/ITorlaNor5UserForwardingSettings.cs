/*
 * Read-only forwarding setup: an enable flag, the target address, and whether a copy stays.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5UserForwardingSettings
	{
		bool ForwardingEnabled { get;}
		string ForwardingAddress { get;}
		bool ForwardingLeaveCopy { get;}
	}
}
