public partial class DORNEVO
{
    protected System.Web.UI.WebControls.Label lblUser;

    protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
