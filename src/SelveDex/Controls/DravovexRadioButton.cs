/*
 * A themed radio button with a fixed text colour, a transparent background and the shared text
 * font; assigned colours are dropped, while an assigned background or font is stored but not read
 * back.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SelveDex.Controls
{
	public class DravovexRadioButton : RadioButton
	{

		public DravovexRadioButton() : base()
		{
			this.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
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
		public override Color BackColor
		{
			get
			{
				return Color.Transparent;
			}
			set
			{
				base.BackColor = value;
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
