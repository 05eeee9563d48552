/*
 * Web Forms page that adds a product: on first load it fills the class drop-down from the
 * product-class business layer, and on click it builds a product model from the form and session,
 * passes it to the product business layer's Add, then shows an alert and reloads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.Model;
using FenveVex.BLL;
using FenveVex.DBUtility;

public class AddProducts : System.Web.UI.Page
{
    protected TextBox TxtProductName;
    protected DropDownList ddlCID;
    protected TextBox TxtUnit;
    protected Button TxtBut;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's selection across postbacks, so the
        // click handler reads what was chosen.
        if (!IsPostBack)
        {
            BindProductClass();
        }
    }
    private void BindProductClass()
    {
        FenveVex.BLL.ProductClass bll = new FenveVex.BLL.ProductClass();
        this.ddlCID.DataSource = bll.GetAllList();
        // Items show ClassName and post back CID, which the click handler parses as the product's
        // class id.
        this.ddlCID.DataTextField = "ClassName";
        this.ddlCID.DataValueField = "CID";
        this.ddlCID.DataBind();
    }
    protected void TxtBut_Click(object sender, EventArgs e)
    {
        FenveVex.Model.Products model = new FenveVex.Model.Products();
        model.ProductName = this.TxtProductName.Text.Trim();
        // A selected value of "0" stops the save with an alert, so nothing is added.
        if (this.ddlCID.SelectedValue == "0")
        {
            JavaScript.Alert("请选择物品类别！", this.Page);
            return;
        }
        model.CID = int.Parse(this.ddlCID.SelectedValue);
        model.Unit = this.TxtUnit.Text.Trim();
        model.AddTime = DateTime.Now;
      
        
        // The adding user comes from the session value stored under JMAdmin.
        model.AddUser = Session["JMAdmin"].ToString();
      
        FenveVex.BLL.Products bll = new FenveVex.BLL.Products();
        bll.Add(model);
        JavaScript.AlertReload("添加成功!", this.Page);
    }
    protected void ddlCID_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
