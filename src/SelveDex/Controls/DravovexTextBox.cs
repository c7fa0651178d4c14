/*
 * A text box fixed to the shared text font; the font is hidden from the designer and not
 * serialised, so designer-generated code never writes it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SelveDex.Controls
{
	public class DravovexTextBox : TextBox
	{
		public DravovexTextBox()
			: base()
		{
			this.Font = MainClass.GetFontText();

		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
