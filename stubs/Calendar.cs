// Stand-in for the WFNetCtrl date-picker control, which no package registry here serves: a plain
// text box for a date (the pages read and set its Text).
namespace WFNetCtrl
{
    public class Calendar : System.Web.UI.WebControls.TextBox
    {
    }
}
