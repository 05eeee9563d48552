namespace FenveVex.Web
{
public partial class ManageAdmin {

    protected global::System.Web.UI.WebControls.TextBox txtUserName;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

    protected global::System.Web.UI.WebControls.TextBox txtPwd;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

    protected global::System.Web.UI.WebControls.TextBox txtAgainPwd;

    protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;

    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;

    protected global::System.Web.UI.WebControls.GridView gvAdminUser;
}
}
