/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace TaldaTec.TorlaNor.Config
{
	public class TorlaNorCompositeSetting
	{
		public TorlaNorCompositeSetting()
		{
		}
	}
}
