/*
 * Records items taken out of a product's stock. The add button checks the entered quantity and
 * compares it with the stock of the product whose ID comes from the query string. It then stores a
 * history entry and saves the lowered stock. Each failed check shows an alert and returns before
 * anything is written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.DBUtility;
using FenveVex.Model;
using FenveVex.BLL;
public partial class LoseProducts : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        FenveVex.Model.ProductHistory history = new FenveVex.Model.ProductHistory();

        history.Remark = this.txtRemark.Text;
        history.Amount = int.Parse(this.txtAmount.Text);
        if (history.Amount <= 0)
        {
            FenveVex.DBUtility.JavaScript.Alert("数量必须大于零，请重新填写。", this.Page);
            return;
        }
        history.AddTime = DateTime.Now;
        history.AddUser = Session["JMAdmin"].ToString();
        history.PID = int.Parse(Request["ID"]);
        history.State = 1;

        FenveVex.BLL.Products bProducts = new FenveVex.BLL.Products();
        FenveVex.Model.Products modelProducts = bProducts.GetModel(int.Parse(Request["ID"]));

        //修改库存数量。
        if (!String.IsNullOrEmpty(this.txtAmount.Text))
        {
            // The comparison is strict, so taking the whole stock is refused: with stock 5 and
            // amount 5 the alert shows. Amount 3 leaves 2.
            if (modelProducts.Amount > int.Parse(this.txtAmount.Text))
            { modelProducts.Amount = modelProducts.Amount - int.Parse(this.txtAmount.Text); }
            else
            {
                FenveVex.DBUtility.JavaScript.Alert("库存的物品不足，请重新填写。", this.Page);
                return;
            }
        }

        FenveVex.BLL.ProductHistory bHistory = new FenveVex.BLL.ProductHistory();
        bHistory.Add(history);

        // The stock is saved only after the history entry has been added.
        bProducts.Update(modelProducts);

        FenveVex.DBUtility.JavaScript.WriteJs("closeDialog('Reject Success!');", this.Page); 
    }
}
