/*
 * Logs an admin out by clearing the session entry, then sending the browser to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

    public partial class Logout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["JMAdmin"] = null;
            // This overload also ends the current response.
            Response.Redirect("login.aspx");
        }
    }
