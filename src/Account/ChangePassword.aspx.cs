/*
 * Code-behind for a page whose load handler does nothing, so it runs no server logic.
 */
using System;
using System.Web;
using System.Web.UI;

namespace IE9test.Account {
    public partial class ChangePassword : Page {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
