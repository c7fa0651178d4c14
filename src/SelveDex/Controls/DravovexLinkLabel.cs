using System;
using System.Windows.Forms;
using System.Drawing;

namespace SelveDex.Controls
{
	/// <summary>
	/// Link label with a grey link colour that turns white while the mouse is over it.
	/// </summary>
	public class DravovexLinkLabel : LinkLabel
	{

		private bool _IsHeader;
		private bool _IsSmall;
		
		public DravovexLinkLabel() : base()
		{
			this.MouseEnter += new EventHandler(OnLinkLabelMouseEnter);
			this.MouseLeave += new EventHandler(OnLinkLabelMouseLeave);

			this.ForeColor = Constants.col_TextGrey;
			// Col_TextGrey and col_Link are both col_MenuGrey, so leaving the label restores this
			// same colour.
			this.LinkColor = Constants.col_TextGrey;
			this.ActiveLinkColor = Constants.col_Link;
		}

		public bool IsHeader
		{
			get
			{
				return _IsHeader;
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
		
		private void OnLinkLabelMouseEnter(object o, EventArgs args)
		{
			((LinkLabel)o).LinkColor = Constants.col_LinkHover;
		}

		private void OnLinkLabelMouseLeave(object o, EventArgs args)
		{
			((LinkLabel)o).LinkColor = Constants.col_Link;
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
				if (IsHeader) return MainClass.GetFontHeader();
				if (IsSmall) return MainClass.GetFontTextSmall();
				return MainClass.GetFontText();
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Mono clips a link's text to where it would stand left-aligned, so a right-aligned or
		/// centred link shows nothing there. Under Mono the text is drawn here, aligned as set.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (Type.GetType("Mono.Runtime") == null)
			{
				base.OnPaint(e);
				return;
			}
			InvokePaintBackground(this, e);
			int anAlign = (int)TextAlign;
			using (StringFormat aFormat = new StringFormat())
			using (Font aFont = new Font(Font, FontStyle.Underline))
			using (Brush aBrush = new SolidBrush(Enabled ? LinkColor : DisabledLinkColor))
			{
				// ContentAlignment keeps its three columns in bits 0-2, 4-6 and 8-10 of its rows.
				aFormat.Alignment = (anAlign & 0x444) != 0 ? StringAlignment.Far : (anAlign & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
				aFormat.LineAlignment = anAlign >= 0x100 ? StringAlignment.Far : anAlign >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
				e.Graphics.DrawString(Text, aFont, aBrush, ClientRectangle, aFormat);
			}
		}

		/// <summary>
		/// For the same reason Mono looks for the link where it would stand left-aligned; under Mono
		/// a click elsewhere on the label counts as a click on its link.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (Type.GetType("Mono.Runtime") != null && Links.Count > 0 && PointInLink(e.X, e.Y) == null && ClientRectangle.Contains(e.Location))
			{
				OnLinkClicked(new LinkLabelLinkClickedEventArgs(Links[0], e.Button));
			}
		}

		public override String Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// Uppercased when stored, unlike the checkbox and label, which uppercase on read.
				base.Text = value.ToUpper();
			}
		}



	}
}
