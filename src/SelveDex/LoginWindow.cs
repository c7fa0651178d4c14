/*
 * Shows a small fixed-size login form built in code and checks the entered credentials against a
 * web service. Clicking the button or pressing Enter runs SignIn, which rejects empty fields,
 * url-encodes both fields as a form body, and POSTs it synchronously to the URL read from the
 * "loginServiceURL" app setting. The XML reply is flattened by Util.ParseXML. A success status
 * closes the form with DialogResult.OK, a known wrong-credentials error shows a message and keeps
 * the form open, and any other error or connection failure is reported as the service being
 * unreachable.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using SelveDex.Controls;
using System.Collections.Generic;
using System.Threading;
using System.Timers;

namespace SelveDex
{
    public class LoginWindow : Form
    {
        #region Attributes...
        private Font itsFont;
        private Button itsSignInButton;
        private Label itsUserNameLabel;
        private TextBox itsUserNameTextBox;
        private Label itsPasswordLabel;
        private TextBox itsPasswordTextBox;
        /// <summary>
        /// Read from the application's appSettings when the window is created.
        /// </summary>
        private string itsWebServiceURL = System.Configuration.ConfigurationManager.AppSettings["loginServiceURL"];

        /// <summary>
        /// These are the width and height; the width is also used below to centre the sign-in
        /// button.
        /// </summary>
        private int[] itsWindowSize = { 300, 200 };

        private int[] itsUserNamePos = { 10, 20 };
        private int[] itsUserNameLabelSize = { 130, 30 };

        private int[] itsPasswordPos = { 10, 60 };
        private int[] itsPasswordLabelSize = { 130, 30 };

        #endregion

        #region methodes...
        /**
         * @brief Constructor
         */
        public LoginWindow()
        {
            Text = "Login";
            ClientSize = new System.Drawing.Size(itsWindowSize[0], itsWindowSize[1]);
            StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview makes the form's OnKeyDown see keys before the focused text box does, so
            // pressing Enter in either field starts the sign-in.
            KeyPreview = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            try
            {
                // If the icon resource fails to load, only the icon is lost and the window still
                // opens.
                Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(Util.LoadResource(Constants.path_Icon)).GetHicon());
            }
            catch (Exception e)
            {
                Console.WriteLine("icon loading error:" + e);
            }
            itsFont = MainClass.GetFontText();

            #region init controls
            InitControls();
            #endregion

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SignIn();
            }

            base.OnKeyDown(e);
        }

        private void InitControls()
        {
            #region username

            itsUserNameLabel = new Label();

            itsUserNameLabel.Text = "Username:";
            itsUserNameLabel.TextAlign = ContentAlignment.TopRight;
            itsUserNameLabel.Location = new Point(itsUserNamePos[0], itsUserNamePos[1]);
            itsUserNameLabel.Size = new Size(itsUserNameLabelSize[0], itsUserNameLabelSize[1]);
            itsUserNameLabel.Font = new Font(itsFont.FontFamily, itsFont.SizeInPoints);
            itsUserNameLabel.ForeColor = Constants.col_DarkerGrey;
            itsUserNameLabel.BackColor = Color.Transparent;
            itsUserNameLabel.Parent = this;

            itsUserNameTextBox = new TextBox();

            // The box is prefilled with "username", so the empty-name check in SignIn only fires
            // if the user clears it.
            itsUserNameTextBox.Text = "username";
            // The text box starts right after its label on the same row: 10 + 130 gives x = 140.
            itsUserNameTextBox.Location = new Point(itsUserNamePos[0] + itsUserNameLabelSize[0], itsUserNamePos[1]);
            itsUserNameTextBox.Size = new Size(85, 30);
            itsUserNameTextBox.Font = new Font(itsFont.FontFamily, itsFont.SizeInPoints);
            itsUserNameTextBox.ForeColor = Constants.col_DarkerGrey;
            itsUserNameTextBox.Parent = this;
            #endregion
            #region password

            itsPasswordLabel = new Label();

            itsPasswordLabel.Text = "password: ";
            itsPasswordLabel.TextAlign = ContentAlignment.TopRight;
            itsPasswordLabel.Location = new Point(itsPasswordPos[0], itsPasswordPos[1]);
            itsPasswordLabel.Size = new Size(itsPasswordLabelSize[0], itsPasswordLabelSize[1]);
            itsPasswordLabel.Font = new Font(itsFont.FontFamily, itsFont.SizeInPoints);
            itsPasswordLabel.ForeColor = Constants.col_DarkerGrey;
            itsPasswordLabel.BackColor = Color.Transparent;
            itsPasswordLabel.Parent = this;

            itsPasswordTextBox = new TextBox();

            itsPasswordTextBox.Text = "";
            itsPasswordTextBox.Location = new Point(itsPasswordPos[0] + itsPasswordLabelSize[0], itsPasswordPos[1]);
            itsPasswordTextBox.Size = new Size(85, 50);

            itsPasswordTextBox.Font = new Font(itsFont.FontFamily, itsFont.SizeInPoints);
            itsPasswordTextBox.ForeColor = Constants.col_DarkerGrey;
            itsPasswordTextBox.Parent = this;
            itsPasswordTextBox.PasswordChar = '*';

            #endregion
            #region signin button

            itsSignInButton = new Button();

            itsSignInButton.Text = "Sign in";
            itsSignInButton.Size = new Size(150, 50);
            // The button is centred in the 300-pixel client width: 300 / 2 - 150 / 2 = 75.
            itsSignInButton.Location = new Point(itsWindowSize[0] / 2 - itsSignInButton.Width / 2, 100);

            itsSignInButton.Font = new Font(itsFont.FontFamily, itsFont.SizeInPoints);
            itsSignInButton.ForeColor = Constants.col_DarkerGrey;
            itsSignInButton.Parent = this;

            itsSignInButton.Click += OnSignInButtonClicked;

            #endregion
        }

        private void SignIn()
        {
            if (itsUserNameTextBox.Text == "")
            {
                MessageBox.Show("Please enter Username");
                return;
            }

            if (itsPasswordTextBox.Text == "")
            {
                MessageBox.Show("Please enter Password");
                return;
            }

            #region evaluate form

            Dictionary<string, string> aPostDict = new Dictionary<string, string>();
            aPostDict.Add("username", itsUserNameTextBox.Text);
            aPostDict.Add("password", itsPasswordTextBox.Text);

            string aMsg = CreateFormattedPostRequest(aPostDict);

            // ContentLength must be the byte count rather than the character count, because UTF-8
            // may need several bytes per character.
            byte[] bytes = Encoding.UTF8.GetBytes(aMsg);

            #endregion
            #region send request

            // The request is built after encoding because it needs the final body length up front.
            HttpWebRequest aWebRequest = CreateWebRequest(itsWebServiceURL, bytes.Length);

            try
            {
                // The body must be fully written and its stream closed before GetResponse is
                // called.
                using (Stream writeStream = aWebRequest.GetRequestStream())
                {
                    writeStream.Write(bytes, 0, bytes.Length);
                }

                using (StreamReader readStream = new StreamReader(aWebRequest.GetResponse().GetResponseStream()))
                {
                    string text = readStream.ReadToEnd();

                    // EvaluateXml runs inside this try, so a WebException it throws for an unknown
                    // service error also lands in the catch below.
                    EvaluateXml(text);
                }

            }
            catch (WebException)
            {
                // Only WebException is caught here; any other exception leaves SignIn and goes to
                // its caller.
                MessageBox.Show("Could not connect to webservice");
            }
            #endregion

        }

        private HttpWebRequest CreateWebRequest(string endPoint, int contentLength)
        {
            HttpWebRequest request = ProxyWebRequestFactory.CreateProxyHttpRequest(endPoint);

            request.Method = "POST";

            request.ContentLength = contentLength;
            request.ContentType = "application/x-www-form-urlencoded";

            // The timeout is in milliseconds, so 10 * 1000 is ten seconds. SignIn runs on the UI
            // thread, so the window stays unresponsive while it waits.
            request.Timeout = 10 * 1000;
            return request;
        }

        /// <summary>
        /// For example, username "a b" and password "x&amp;y" give
        /// "username=a%20b&amp;password=x%26y". Pairs are joined by "&amp;" in enumeration order
        /// with none after the last. An empty dictionary gives "", and null keys or values become
        /// empty.
        /// </summary>
        private string CreateFormattedPostRequest(Dictionary<string, string> values)
        {
            StringBuilder val = new StringBuilder();
            int count = 0;

            foreach (var pair in values)
            {
                val.AppendFormat("{0}={1}", Uri.EscapeDataString(pair.Key ?? ""), Uri.EscapeDataString(pair.Value ?? ""));
                if (count != values.Count - 1)
                {
                    val.Append("&");
                }
                count++;
            }

            return val.ToString();
        }

        private void EvaluateXml(string theXML)
        {
            Dictionary<string, string> aProperties = Util.ParseXML(theXML);

            // The status must equal "success" exactly, since the comparison is case-sensitive.
            // Setting DialogResult ends a modal ShowDialog with OK.
            if (aProperties.ContainsKey("webservice/method/status") && aProperties["webservice/method/status"] == "success")
            {
                Hide();
                DialogResult = DialogResult.OK;
                Close();
            }
            // A reply that has neither key leaves the form open without showing any message.
            if (aProperties.ContainsKey("webservice/method/error"))
            {
                // The error text is lowercased before the fixed phrase is searched for, so its
                // capitalisation does not matter.
                if (aProperties["webservice/method/error"].ToLower().Contains("ungültiger benutzername/email oder passwort"))
                {
                    MessageBox.Show("Wrong username or password");
                }
                else
                {
                    // Any other error text is thrown as a WebException, which the catch in SignIn
                    // turns into the generic connection message, so the service's own wording is
                    // never shown.
                    throw new WebException(aProperties["webservice/method/error"]);
                }
            }
        }


        #endregion

        #region events...
        void OnSignInButtonClicked(object theSender, EventArgs theArgs)
        {
            SignIn();
        }
        #endregion
    }
}
