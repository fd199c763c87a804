/*
 * Registration page that hands a checked return URL to the account-creation wizard, then signs the
 * new user in and redirects. IsLocalUrl filters both the incoming ReturnUrl on load and the
 * continue URL after the account is created.
 */
using System;
using System.Web.UI;
using System.Web.Security;

namespace IE9test.Account {
    public partial class Register : Page {
        protected void Page_Load(object sender, EventArgs e) {
            string returnUrl = Request.QueryString["ReturnUrl"];
            // A ReturnUrl that fails IsLocalUrl is replaced by null and is not used as the
            // continue destination.
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : null;
        }

        private static bool IsLocalUrl(string url) {
            if (String.IsNullOrEmpty(url)) {
                return false;
            }
            if (url.StartsWith("~/")) {
                return true;
            }
            if (url[0] == '/') {
                // A lone "/" is accepted, and so is "/Account", while "//x" and "/\x" are
                // rejected.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            if (url[0] == '\\') {
                return false;
            }
            int end = url.IndexOfAny(new char[] { '?', '#' });
            string path = end < 0 ? url : url.Substring(0, end);
            return path.IndexOf(':') < 0;
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e) {
            // The sign-in cookie is not persistent, so it does not outlive the browser session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            // Falls back to the application root "~/" when the continue URL is empty or fails the
            // check.
            if (String.IsNullOrEmpty(continueUrl) || !IsLocalUrl(continueUrl)) {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
