namespace FenveVex.Web
{
    public partial class ManageBusinessmen
    {
        protected global::System.Web.UI.WebControls.TextBox txtPID;
        protected global::System.Web.UI.WebControls.TextBox txtBName;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView GVVIP;
        protected global::Wuqi.Webdiyer.AspNetPager anp;
    }
}
