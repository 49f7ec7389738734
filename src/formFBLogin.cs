/*
 * Runs the Facebook login inside an embedded browser. On load it opens the address that
 * FB.GenerateLoginUrl builds, then checks every finished navigation against FB.RedirectUrl. Once
 * the browser reaches that address, the query and fragment parameters are merged and either the
 * error text is shown or the token goes to FB.ActivateClient. The window closes in both cases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Popcorn
{
    public partial class formFBLogin : Form
    {
        public formFBLogin()
        {
            InitializeComponent();
        }

        private void formFBLogin_Load(object sender, EventArgs e)
        {
            wwwLogin.Navigate(FB.GenerateLoginUrl());
        }

        /// <summary>
        /// On the redirect address: activates the client with the access_token of the fragment,
        /// or shows the error_description, and closes the window.
        /// </summary>
        internal void wwwLogin_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Pages before the redirect, such as the login page itself, return here and leave the
            // window open.
            if (e.Url == null || !e.Url.AbsoluteUri.StartsWith(FB.RedirectUrl, StringComparison.OrdinalIgnoreCase)) return;

            Dictionary<string, string> values = parse(e.Url.Query);
            // A fragment value overwrites a query value of the same name.
            foreach (KeyValuePair<string, string> pair in parse(e.Url.Fragment)) values[pair.Key] = pair.Value;

            string value;
            // An error takes precedence over a token. An empty access_token neither activates the
            // client nor shows a message, yet the window still closes.
            if (values.TryGetValue("error_description", out value))
                MessageBox.Show(value, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (values.TryGetValue("access_token", out value) && value.Length > 0)
                FB.ActivateClient(value);

            Close();
        }

        /// <summary>
        /// Splits "?a=1&amp;b=2" or "#a=1&amp;b=2" into unescaped names and values.
        /// </summary>
        private static Dictionary<string, string> parse(string part)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in part.TrimStart('?', '#').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                // Only the first '=' splits, so "a=b=c" maps a to "b=c". A pair without '=' maps
                // to an empty string, and a repeated name keeps its last value. '+' is replaced
                // before unescaping, so "AB%2Bc" becomes "AB+c" rather than "AB c".
                values[Uri.UnescapeDataString(nameValue[0])] = nameValue.Length > 1 ? Uri.UnescapeDataString(nameValue[1].Replace('+', ' ')) : string.Empty;
            }
            return values;
        }
    }
}
