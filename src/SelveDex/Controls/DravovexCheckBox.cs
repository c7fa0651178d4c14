/*
 * A themed check box whose text colour follows the mouse. Entering sets a hover flag and repaints,
 * and leaving clears it. Its colour, background and font getters ignore assigned values, and its
 * text reads back in capitals.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SelveDex.Controls
{
	public class DravovexCheckBox : CheckBox
	{
		/// <summary>
		/// Set only by the enter and leave handlers; the Invalidate after each change makes the
		/// next paint use the other link colour.
		/// </summary>
		bool itsMouseOver = false;
		
		public DravovexCheckBox()
		{
			this.MouseEnter += new EventHandler(OnCheckboxMouseEnter);
			this.MouseLeave += new EventHandler(OnCheckboxMouseLeave);

			this.Padding = new Padding(5, 0, 0, 0);
		}


		private void OnCheckboxMouseEnter(object o, EventArgs args)
		{
			itsMouseOver = true;
			this.Invalidate();
		}
		
		private void OnCheckboxMouseLeave(object o, EventArgs args)
		{
			itsMouseOver = false;
			this.Invalidate();
		}



		[System.ComponentModel.Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				if (itsMouseOver)
				{
					return Constants.col_LinkHover;
				}
				else
				{
					return Constants.col_Link;
				}
			}
			set
			{
				base.ForeColor = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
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
		
		[System.ComponentModel.Browsable(false)]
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

		public override String Text
		{
			get
			{
				// Only the read-back is uppercased and the stored text keeps its case, so
				// "Remember me" is stored as typed and returned as "REMEMBER ME".
				return base.Text.ToUpper();
			}
			set
			{
				base.Text = value;
			}
		}

	}

}
