namespace FenveVex.Web
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.TextBox txtUserName;

        protected global::System.Web.UI.WebControls.TextBox txtPwd;

        protected global::System.Web.UI.WebControls.ImageButton ibtn_Login;
    }
}
