/*
 * A themed label with two style flags. IsHeader and IsSmall pick its colour and font, with header
 * checked first, so with both set the header style wins. Assigned text colours are dropped, and
 * header text reads back in capitals.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SelveDex.Controls
{
	public class DravovexLabel : Label
	{

		private bool _IsHeader;
		private bool _IsSmall;
		
		public DravovexLabel() : base()
		{
			this.ForeColor = Constants.col_Text;
			this.IsHeader = false;
			this.IsSmall = false;
		}

		[Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				// The order of these checks sets precedence: header gives white, else small gives
				// grey, else the colour is blue.
				if (this.IsHeader) return Constants.col_TextWhite;
				if (this.IsSmall) return Constants.col_TextGrey;
				return Constants.col_TextBlue;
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
				if (this.IsHeader) return MainClass.GetFontHeader();
				if (this.IsSmall) return MainClass.GetFontTextSmall();
				return MainClass.GetFontText();
			}
			set
			{
				base.Font = value;
			}
		}

		public bool IsHeader
		{
			get
			{
				return this._IsHeader;
			}
			set
			{
				this._IsHeader = value;
			}
		}

		public bool IsSmall
		{
			get
			{
				return this._IsSmall;
			}
			set
			{
				this._IsSmall = value;
			}
		}



		public override String Text
		{
			get
			{
				if (IsHeader)
				{
					return base.Text.ToUpper();
				}
				else
				{
					return base.Text;
				}
			}
			set
			{
				base.Text = value;
			}
		}

	}

	/// <summary>
	/// A designer class with nothing of its own; it behaves as the base ControlDesigner.
	/// </summary>
	public class DravovexLabelDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		public DravovexLabelDesigner()
			: base()
		{
		}
	}
}
