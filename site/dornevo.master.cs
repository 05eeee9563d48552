/*
 * Master page that shows the session's "JMAdmin" value in a label on each load, and redirects to
 * the login page when it is absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class DORNEVO : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["JMAdmin"] != null)
        {
            lblUser.Text=Session["JMAdmin"].ToString();
        }
        else
        {
            // This Redirect overload ends the response here, so the rest of the page does not
            // render.
            Response.Redirect("login.aspx");
        }
    }
}
