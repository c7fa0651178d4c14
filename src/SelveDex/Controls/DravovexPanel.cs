/*
 * A panel that only turns on double buffering, so it repaints without flicker.
 */
using System.Windows.Forms;
using SelveDex.CustomForms;
using System.Drawing.Drawing2D;

namespace SelveDex.Controls
{
	public class DravovexPanel : Panel
	{
		public DravovexPanel()
		{
            this.DoubleBuffered = true;
        }
	}
}
