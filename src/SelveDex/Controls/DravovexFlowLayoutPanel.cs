/*
 * A flow layout panel that only turns on double buffering, so it repaints without flicker.
 */
using System.Windows.Forms;
using SelveDex.CustomForms;
using System.Drawing.Drawing2D;

namespace SelveDex.Controls
{
	public class DravovexFlowLayoutPanel : FlowLayoutPanel
	{
		public DravovexFlowLayoutPanel()
		{
            this.DoubleBuffered = true;
        }
	}
}
