/*
 * Exposes a single byte access setting for a user.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5UserPermissionSettings
	{
		byte InternalAccess2 { get;}
	}
}
