/*
 * Web Forms error page that holds labels for a message and stack trace, and exposes typed
 * shortcuts to the current request's profile and application instance.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
/// <summary>
/// IRequiresSessionState is a marker interface that gives this page read-write session access.
/// </summary>
public class Error : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.Label lblMessage;
    protected System.Web.UI.WebControls.Label lblStackTrace;
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // An explicit cast, so a profile object of another type makes this getter throw
            // InvalidCastException.
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
