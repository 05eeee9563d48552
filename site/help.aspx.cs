/*
 * Code-behind for a help page that declares it needs session state, exposes the current request's
 * profile and application object through its HttpContext, and does nothing when it loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace FenveVex.Web
{
    public class Help : BasePage, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Hides the inherited Profile and casts Context.Profile to DefaultProfile; the cast throws
        /// if the configured profile is another type.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)Context.Profile;
            }
        }
        protected new System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Empty, so the page does no work of its own on load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        { 
        }
    }
}
