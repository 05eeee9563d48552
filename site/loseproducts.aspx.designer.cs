public partial class LoseProducts
{
    protected global::System.Web.UI.WebControls.TextBox txtAmount;

    protected global::System.Web.UI.WebControls.TextBox txtRemark;

    protected global::System.Web.UI.WebControls.Button btnAdd;
}
