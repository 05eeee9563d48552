using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenveVex.BLL;
using FenveVex.Model;
using FenveVex.DBUtility;
public class GetProducts : System.Web.UI.Page
{
    protected TextBox txtAmount;
    protected TextBox txtRemark;
    protected Button btnAdd;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// The history row is saved before the stock changes, so a failure while loading or updating
    /// the product leaves a history entry with no matching stock increase.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        FenveVex.Model.ProductHistory pod = new FenveVex.Model.ProductHistory();
        pod.Remark = this.txtRemark.Text;
        // int.Parse throws on empty or non-numeric input; a negative amount lowers the stock.
        pod.Amount = int.Parse(this.txtAmount.Text);
        pod.AddTime = DateTime.Now;
        pod.AddUser = Session["JMAdmin"].ToString();
        pod.PID = int.Parse(Request["ID"]);
        pod.State = 0;
        FenveVex.BLL.ProductHistory bl = new FenveVex.BLL.ProductHistory();
        bl.Add(pod);

        FenveVex.BLL.Products bl2 = new FenveVex.BLL.Products();
        FenveVex.Model.Products pd = bl2.GetModel(int.Parse(Request["ID"]));
        // Stock is read, increased in memory and written back, e.g. 10 plus 5 stores 15.
        pd.Amount += pod.Amount;
        bl2.Update(pd);
        JavaScript.WriteJs("closeDialog('Reject Success!');", this);
    }
}
