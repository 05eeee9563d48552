namespace FenveVex.Web
{
    public partial class EditProductClass
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.TextBox txtClassName;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
