/*
 * On each load, points the register link at Register.aspx and passes along this request's
 * ReturnUrl query value, URL-encoded.
 */
using System;
using System.Web;
using System.Web.UI;

namespace IE9test.Account {
    public partial class Login : Page {
        protected void Page_Load(object sender, EventArgs e) {
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
