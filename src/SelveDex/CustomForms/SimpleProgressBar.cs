/*
 * A plain progress bar drawn by hand: a white background is filled, then a blue bar whose width is
 * the fraction of the range that Value covers. Setting Value checks it against the bounds and
 * repaints at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;

using Rectangle = System.Drawing.Rectangle;


namespace SelveDex.CustomForms
{
	public class SimpleProgressBar : Control
	{
		private int _MinValue;
		private int _MaxValue;
		private int _Value;

		#region Properties
		public int Value
		{
			get
			{
				return _Value;
			}
			set
			{
				// Bounds are checked only here; changing MinValue or MaxValue later does not
				// recheck the stored Value.
				if (value < this.MinValue)
				{
					throw new ArgumentOutOfRangeException();
				}
				else if (value > this.MaxValue)
				{
					throw new ArgumentOutOfRangeException();
				}

				_Value = value;

				if (this.Parent != null) this.Parent.Refresh();
				this.Refresh();
			}
		}

		public int MinValue
		{
			get
			{
				return _MinValue;
			}
			set
			{
				_MinValue = value;
			}
		}

		public int MaxValue
		{
			get
			{
				return _MaxValue;
			}
			set
			{
				_MaxValue = value;
			}
		}
		#endregion

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			using (Brush BackBrush = new SolidBrush(Color.White))
			{
				pevent.Graphics.FillRectangle(BackBrush, this.ClientRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Example: Min 0, Max 200, Value 50 and a 300-pixel width give 0.25 and a 75-pixel
			// bar. MaxValue must exceed MinValue for the fraction to mean anything.
			float Percent = (float)(this.Value - this.MinValue) / (this.MaxValue - this.MinValue);
			Rectangle aFillBounds = this.ClientRectangle;

			// Calculate the width of the fill.
			aFillBounds.Width = (int)(aFillBounds.Width * Percent);

			// Draw the progress meter.
			using (Brush FillBrush = new SolidBrush(Constants.col_MenuBlue))
			{
				e.Graphics.FillRectangle(FillBrush, aFillBounds);
			}
		}
	}
}
