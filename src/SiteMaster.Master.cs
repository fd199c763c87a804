/*
 * Code-behind for the master page, and its load handler does nothing.
 */
using System;
using System.Web.UI;

namespace IE9test
{
    public partial class SiteMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
