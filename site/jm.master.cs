/*
 * Guards content pages using this master: shows the session's admin name, or sends visitors
 * without one to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class JM : System.Web.UI.MasterPage
{
    protected Label lblUser;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e) {
        if (Session["JMAdmin"] != null) {
            lblUser.Text = Session["JMAdmin"].ToString();
        }
        else {
            // This overload ends the current response, so the requested page is not rendered.
            Response.Redirect("login.aspx");
        }
    }
}
