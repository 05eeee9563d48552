namespace FenveVex.Web
{
    public partial class AddBusinessmen
    {
        protected global::System.Web.UI.WebControls.TextBox txtBName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.TextBox txtPID;

        protected global::System.Web.UI.WebControls.TextBox txtBContact;

        protected global::System.Web.UI.WebControls.TextBox txtBMail;

        protected global::System.Web.UI.WebControls.TextBox txtBMobile;

        protected global::System.Web.UI.WebControls.TextBox txtBTel;

        protected global::System.Web.UI.WebControls.TextBox txtBRecommender;

        protected global::System.Web.UI.WebControls.TextBox txtBAddress;

        protected global::System.Web.UI.WebControls.TextBox txtBRemark;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    }
}
