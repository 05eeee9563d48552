/*
 * Lets the user edit one product, chosen by the request value ID, from a Web Forms page. On first
 * load the category dropdown is filled and the product's name, category and unit are copied into
 * the controls. The button reloads the product, overwrites those three fields, saves it and
 * redirects to ManageProducts.aspx with an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using FenveVex.Model;
using FenveVex.BLL;
using FenveVex.DBUtility;
using System.Data.SqlClient;
using System.Web.Profile;

namespace FenveVex.Web
{
    public class EditProducts : BasePage, System.Web.SessionState.IRequiresSessionState
    {
        protected TextBox TxtProductName;
        protected DropDownList ddlCID;
        protected TextBox TxtUnit;
        protected Button TxtBut;

        protected new DefaultProfile Profile
        {
            get { return (DefaultProfile)this.Context.Profile; }
        }
        protected new HttpApplication ApplicationInstance
        {
            get { return this.Context.ApplicationInstance; }
        }
        FenveVex.BLL.Products bll = new FenveVex.BLL.Products();
        FenveVex.Model.Products m_Products = new FenveVex.Model.Products();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Categories are bound first so the item matching the product's CID is already in
                // the list when BindPro selects it.
                BindPclass();
                if (Request["ID"] != null)
                {
                    // A non-numeric ID makes int.Parse throw.
                    BindPro(int.Parse(Request["ID"]));
                }
            }
        }
        //绑定产品详细信息
        protected void BindPro(int ID)
        {
            this.m_Products = bll.GetModel(ID);
            TxtProductName.Text = m_Products.ProductName;
            ddlCID.Text = m_Products.CID.ToString();
            TxtUnit.Text = m_Products.Unit;
        }
        //修改产品
        protected void TxtBut_Click(object sender, EventArgs e)
        {
            // The stored record is fetched again so that properties not shown on the form keep
            // their saved values when Update runs.
            this.m_Products = bll.GetModel(int.Parse(Request["ID"]));

            m_Products.ProductName = TxtProductName.Text;
            // Text returns the selected item's value, which is the CID rather than the class name.
            m_Products.CID = int.Parse(ddlCID.Text);
            m_Products.Unit = TxtUnit.Text;
            bll.Update(m_Products);
            JavaScript.AlertGo("修改成功！", "ManageProducts.aspx", this.Page);
        }
        //绑定产品类别列表
        private void BindPclass()
        {
            FenveVex.BLL.ProductClass bll = new FenveVex.BLL.ProductClass();
            this.ddlCID.DataSource = bll.GetAllList();
            this.ddlCID.DataTextField = "ClassName";
            this.ddlCID.DataValueField = "CID";
            this.ddlCID.DataBind();
        }

    }
}
