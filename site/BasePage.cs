using System;

public class BasePage : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        // Ensure that the page can be accessed only if the session exists.
        if (Session["JMAdmin"] == null)
        {
            // Response.Redirect with no endResponse argument ends the response by throwing
            // ThreadAbortException, so the rest of the page lifecycle does not run for visitors
            // without a session.
            Response.Redirect("~/login.aspx");
        }

        base.OnLoad(e);
    }

    protected override void OnError(EventArgs e)
    {
        base.OnError(e);

        // Check whether some unhandled exception has been thrown by the page
        Exception exc = Server.GetLastError();
        // Server.Transfer runs error.aspx in the same request, so the details travel in Session
        // rather than the query string.
        if (exc != null)
        {
            // Save the exception details in Session
            Session["error_message"] = exc.Message;
            Session["error_stacktrace"] = exc.StackTrace;
            // Redirect to error page
            Server.Transfer("~/error.aspx");
        }
    }
}
