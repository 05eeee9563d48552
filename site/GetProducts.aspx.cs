/*
 * Records a stock addition for the product named by the request's ID: the button handler saves a
 * history entry from the form and the session user, then adds the same amount to that product's
 * stored amount and closes the dialog by script.
 */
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
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        FenveVex.Model.ProductHistory history = new FenveVex.Model.ProductHistory();
        history.Remark = this.txtRemark.Text;
        // A blank or non-numeric amount makes int.Parse throw, so neither record is written.
        history.Amount = int.Parse(this.txtAmount.Text);
        history.AddTime = DateTime.Now;
        history.AddUser = Session["JMAdmin"].ToString();
        history.PID = int.Parse(Request["ID"]);
        history.State = 0;
        FenveVex.BLL.ProductHistory bHistory = new FenveVex.BLL.ProductHistory();
        bHistory.Add(history);

        FenveVex.BLL.Products bProducts = new FenveVex.BLL.Products();
        FenveVex.Model.Products modelProducts = bProducts.GetModel(int.Parse(Request["ID"]));
        // Adds to the loaded value, so a stock of 10 plus an entry of 5 is saved as 15.
        modelProducts.Amount += history.Amount;
        bProducts.Update(modelProducts);
        JavaScript.WriteJs("closeDialog('Reject Success!');", this);
    }
}
