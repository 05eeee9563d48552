namespace FenveVex.Web
{
    public partial class AddVIP
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtNum;
        protected global::System.Web.UI.WebControls.RadioButton rbnMan;
        protected global::System.Web.UI.WebControls.RadioButton rbnwoman;
        protected global::System.Web.UI.WebControls.DropDownList ddlCard;
        protected global::System.Web.UI.WebControls.DropDownList ddlCardType;
        protected global::System.Web.UI.WebControls.TextBox txtCardNum;
        protected global::System.Web.UI.WebControls.TextBox txtMobile;
        protected global::System.Web.UI.WebControls.TextBox txtTel;
        protected global::System.Web.UI.WebControls.TextBox txtCompany;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::WFNetCtrl.Calendar txtBirthday;
        protected global::System.Web.UI.WebControls.TextBox txtRecommender;
        protected global::System.Web.UI.WebControls.TextBox txtAddress;
        protected global::System.Web.UI.WebControls.TextBox txtRemark;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    }
}
