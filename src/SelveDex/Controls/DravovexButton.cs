/*
 * A button whose text colour and font always come from the shared theme; assigned colours are
 * dropped, and assigned fonts are stored but never returned.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SelveDex.Controls
{
	public class DravovexButton : Button
	{
		public DravovexButton() : base()
		{
			this.ForeColor = Constants.col_Text;
		}
		
		[Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				return Constants.col_Text;
			}
			set
			{
			}
		}

		[Browsable(false)]
		public override Font Font
		{
			get
			{
				return MainClass.GetFontText();
			}
			set
			{
				base.Font = value;
			}
		}
	}

}
