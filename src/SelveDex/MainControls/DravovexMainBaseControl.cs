/*
 * A base class for pages. Each page starts hidden over a semi-transparent black background and
 * refreshes its text through UpdateLanguage whenever the language changes. It raises EventContinue
 * when a subclass calls DravovexBaseContinue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SelveDex.MainControls
{
    public class DravovexMainBaseControl : UserControl
    {
        public event EventHandler EventContinue;

        public DravovexMainBaseControl()
            : base()
        {
            LanguageData.EventLanguageChange += new EventHandler(OnLanguageChange);
            this.SizeChanged += new EventHandler(OnSizeChanged);
            this.BackColor = Color.FromArgb(180, 0, 0, 0);
            this.Visible = false;
            this.Padding = new Padding(65, 60, 60, 65);
            // Mono moves controls without anchors by this padding at each layout; the pages place
            // their controls absolutely, so there it is left out.
            if (Type.GetType("Mono.Runtime") != null) this.Padding = Padding.Empty;
            DoubleBuffered = true;

        }

        void OnLanguageChange(object sender, EventArgs e)
        {
            UpdateLanguage();
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            // Any resize is undone by forcing 1024 by 410; setting the same size again raises no
            // further change, so this does not loop.
            Size = new Size(1024, 410);
        }

        protected void DravovexBaseContinue()
        {
            // Raised with null event arguments, so handlers must not read them.
            if (EventContinue != null) EventContinue(this, null);
        }

        protected virtual void UpdateLanguage() { }
    }
}
