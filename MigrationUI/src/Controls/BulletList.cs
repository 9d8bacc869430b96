using System.Windows.Forms;

namespace MigrationUI.Controls
{
	/// <summary>
	/// A block of explanatory text on a wizard step.
	/// </summary>
	public class BulletList : Label
	{
	}
}
