/*
 * Fills an error page from session state by reading a stored message and optional stack trace,
 * HTML-encoding both, and showing them in two labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;
namespace FenveVex.Web
{
    public class Error : System.Web.UI.Page
    {
        protected Label lblMessage;
        protected Label lblStackTrace;

        protected DefaultProfile Profile
        {
            get { return (DefaultProfile)Context.Profile; }
        }
        protected HttpApplication ApplicationInstance
        {
            get { return Context.ApplicationInstance; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = HttpUtility.HtmlEncode((string)Session["error_message"]);
            string sst = (string)Session["error_stacktrace"];

            // With no stored trace, the label keeps whatever text the page markup gives it.
            if (sst != null)
            {
                // Encoding runs before the newline swap, so only these inserted br tags render as
                // markup.
                lblStackTrace.Text = HttpUtility.HtmlEncode(sst).Replace("\n", "<br/>");
            }
        }
    }
}
