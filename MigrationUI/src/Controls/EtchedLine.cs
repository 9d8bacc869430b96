using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MigrationUI.Controls
{
	/// <summary>
	/// a horizontal etched separator line
	/// </summary>
	public class EtchedLine : Control
	{
		#region constructors
		public EtchedLine()
		{
		}
		#endregion constructors

		#region event handlers
		/// <summary>
		/// raises the paint event
		/// </summary>
		/// <param name="pe">information about the paint event</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Draws a two-pixel etched look: a grey row at the top and a white row beneath it,
			// which fills the fixed height of 2.
			Graphics graphics = pe.Graphics;

			using (Pen pen = new Pen(Color.FromArgb(128,128,128)))	// DarkColor
				graphics.DrawLine(pen, new Point(0, 0), new Point(Width, 0));	 // Dark at top

			// Pens.White is a shared stock pen, so it is not disposed here.
			graphics.DrawLine(Pens.White, new Point(0, 1), new Point(Width, 1));	 // LightColor at bottom
			base.OnPaint(pe);
		}
		#endregion event handlers

		#region public properties
		/// <summary>
		/// default size, 75 pixels wide and 2 pixels high
		/// </summary>
		protected override Size DefaultSize
		{
			get { return new Size(75,2); }
		}	// DefaultSize

		/// <summary>
		/// gets and sets the width of the control
		/// </summary>
		[Description("Gets/Sets the width of the line")]
		[Browsable(true)]
		[Category("Layout")]
		public int Width
		{
			get{return Size.Width;}
			// The height is always forced back to 2, so only the width can be changed.
			set{Size = new Size(value, 2);}
		}	// Width
		#endregion public properties
	}
}		// namespace MigrationUI.Controls
