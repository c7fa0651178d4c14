using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Utilities
{
	/// <summary>
	/// Catches the exceptions that reach the UI thread's message loop. For each one it writes a
	/// report (the exception and the program log) through its loggers, copies the report to the
	/// clipboard and tells the user with the texts it was given.
	/// </summary>
	public class ExceptionLogger
	{
		private static string itsProgramLog = "";

		private string itsHeader;
		private string itsText;
		private string itsHint;
		private string itsReportError;
		private List<TextFileLogger> itsLoggers = new List<TextFileLogger>();

		/// <summary>
		/// Owner of the error message; the message shows without an owner while it is null.
		/// </summary>
		public Form itsMainWindowForm;

		public ExceptionLogger(string theHeader, string theText, string theHint, string theReportError)
		{
			itsHeader = theHeader;
			itsText = theText;
			itsHint = theHint;
			itsReportError = theReportError;
			Application.ThreadException += OnThreadException;
		}

		public void AddLogger(TextFileLogger theLogger)
		{
			itsLoggers.Add(theLogger);
		}

		/// <summary>
		/// The log that goes into the next report; LogDialog hands on its whole log here.
		/// </summary>
		public static void SetProgramLog(string theLog)
		{
			itsProgramLog = theLog;
		}

		private void OnThreadException(object theSender, ThreadExceptionEventArgs e)
		{
			string aReport = itsHeader + Environment.NewLine + DateTime.Now + Environment.NewLine + Environment.NewLine
				+ e.Exception + Environment.NewLine + Environment.NewLine + "Program log:" + Environment.NewLine + itsProgramLog;

			foreach (TextFileLogger aLogger in itsLoggers)
			{
				try
				{
					aLogger.Log(aReport);
				}
				catch (Exception aLogException)
				{
					Console.WriteLine("Could not write error report:" + aLogException);
				}
			}

			try
			{
				Clipboard.SetText(aReport);
			}
			catch (Exception aClipboardException)
			{
				Console.WriteLine("Could not copy error report:" + aClipboardException);
			}

			ShowMessage();
		}

		private void ShowMessage()
		{
			Form aForm = new Form();
			aForm.Text = itsHeader;
			aForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			aForm.StartPosition = FormStartPosition.CenterParent;
			aForm.MinimizeBox = false;
			aForm.MaximizeBox = false;
			aForm.ClientSize = new Size(420, 190);

			Label aLabelText = new Label();
			aLabelText.Text = itsText + Environment.NewLine + Environment.NewLine + itsHint;
			aLabelText.SetBounds(12, 12, 396, 120);
			aLabelText.Parent = aForm;

			Button aButton = new Button();
			aButton.Text = itsReportError;
			aButton.SetBounds(260, 145, 148, 30);
			aButton.DialogResult = DialogResult.OK;
			aButton.Parent = aForm;
			aForm.AcceptButton = aButton;

			if (itsMainWindowForm != null && !itsMainWindowForm.IsDisposed)
			{
				aForm.ShowDialog(itsMainWindowForm);
			}
			else
			{
				aForm.ShowDialog();
			}
		}
	}
}
