/*
 * Ranks an account's permission as normal user, domain administrator or system administrator.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public enum AccessLevel
	{
		NormalUser = 0,
		DomainAdmin = 1,
		SystemAdmin = 2,
	}
}
