namespace FenveVex.Web
{
    public partial class ConsumeHistory
    {
        protected global::System.Web.UI.WebControls.HyperLink hlkMoney;
        protected global::System.Web.UI.WebControls.HyperLink hlkConsume;
        protected global::System.Web.UI.WebControls.HyperLink hlkGifts;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView GVConsume;
        protected global::Wuqi.Webdiyer.AspNetPager anp;
    }
}
