/*
 * Code-behind for a page whose load handler is empty, so nothing runs here.
 */
using System;
using System.Web;
using System.Web.UI;

namespace IE9test.Account {
    public partial class ChangePasswordSuccess : Page {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
