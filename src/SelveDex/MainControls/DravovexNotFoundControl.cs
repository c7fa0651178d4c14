/*
 * Shows a static page whose header, body and support link texts all come from LanguageData;
 * clicking the link opens a fixed support address.
 */
using System;
using System.Windows.Forms;
using SelveDex.CustomForms;

namespace SelveDex.MainControls
{
	public partial class DravovexNotFoundControl : DravovexMainBaseControl
	{
		#region methods

		public DravovexNotFoundControl()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In design mode the designer placeholder texts stay in place.
			if(!DesignMode)
			{
				UpdateLanguage();
			}
		}

		protected override void UpdateLanguage()
		{
			itsLabelHeader.Text = LanguageData.itsCouldNotStartHeader;
			itsLabelText.Text = LanguageData.itsCouldNotStartText;
			itsLinkLabelSupport.Text = LanguageData.itsCouldNotStartLink;
		}

		#endregion

		private void ItsLinkLabelSupportClick(object sender, EventArgs e)
		{
			// This address is fixed and does not change with language.
			MainClass.OpenURL("http://support.example/");
		}



	}
}
