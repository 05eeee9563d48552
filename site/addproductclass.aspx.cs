/*
 * Builds a product class from the trimmed name in the text box and passes it to the business
 * layer's Add on button click. It then calls a helper with a success message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenveVex.DBUtility;
using FenveVex.BLL;
using FenveVex.Model;

public class AddProductclass : System.Web.UI.Page
{
    protected TextBox TxtCName;
    protected Button TxtBut;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void TxtBut_Click(object sender, EventArgs e)
    {
        FenveVex.Model.ProductClass model = new FenveVex.Model.ProductClass();
        // Only surrounding whitespace is removed; nothing here rejects an empty or repeated name.
        model.ClassName = TxtCName.Text.Trim();

        FenveVex.BLL.ProductClass bll = new FenveVex.BLL.ProductClass();
        bll.Add(model);
        // Reached only if Add returns without throwing.
        JavaScript.AlertReload("添加成功。", this.Page);
    }
}
