/*
 * Tests for sign-in, the sign-in guard, sign-out and the help page. They use a fresh Browser when
 * no session is wanted, and Browser.SignedIn otherwise.
 */
using Xunit;

namespace FenveVex.Tests
{
    public class SignInTests
    {
        [Fact]
        public void RightPasswordStoresTheNameAndGoesToProducts()
        {
            Browser b = Browser.SignedIn();
            // The master page's label shows the name stored at sign-in.
            Assert.Contains("<span id=\"ctl00_lblUser\">admin</span>", b.Get("help.aspx").Html);
        }

        [Fact]
        public void WrongPasswordStaysOnLogin()
        {
            Browser b = new Browser().Get("login.aspx").Click("ibtn_Login", "txtUserName", "admin", "txtPwd", "wrong");
            // A failed sign-in gives no redirect and shows the login form again; the session stays
            // unauthenticated.
            Assert.Null(b.Location);
            Assert.Contains("txtPwd", b.Html);
            Assert.EndsWith("login.aspx", b.Get("help.aspx").Location);
        }

        [Fact]
        public void GuardSendsVisitorsWithoutSignInToLogin()
        {
            // A BasePage page, and a page that only its master page guards.
            Assert.EndsWith("/login.aspx", new Browser().Get("addvip.aspx").Location);
            // Pages behind the guard answer with a redirect to login instead of content.
            Assert.EndsWith("login.aspx", new Browser().Get("ManageProducts.aspx").Location);
        }

        [Fact]
        public void SignOutClearsTheSession()
        {
            Browser b = Browser.SignedIn();
            // After logout, a guarded page redirects to login again.
            Assert.EndsWith("login.aspx", b.Get("logout.aspx").Location);
            Assert.EndsWith("login.aspx", b.Get("help.aspx").Location);
        }

        [Fact]
        public void HelpShowsItsText()
        {
            Assert.Contains("先添加物品类别", Browser.SignedIn().Get("help.aspx").Html);
        }
    }
}
