/*
 * Edits one product category's name: the first request fills the text box from the record with the
 * request's ID, and the button click reloads that record, saves the trimmed name, then alerts and
 * redirects to ManageProCla.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.BLL;
using FenveVex.Model;
namespace FenveVex.Web
{
    public partial class EditProductClass : System.Web.UI.Page
    {
        FenveVex.BLL.ProductClass bll = new FenveVex.BLL.ProductClass();
        FenveVex.Model.ProductClass m_ProductClass = new FenveVex.Model.ProductClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling the box only on the first request keeps a postback from overwriting the name
            // the user typed.
            if (!IsPostBack && Request["ID"] != null)
            {
                BindClass(int.Parse(Request["ID"]));
            }
        }

        /// <summary>
        /// 填充信息
        /// </summary>
        /// <param name="ID"></param>
        protected void BindClass(int ID)
        {
            m_ProductClass = bll.GetModel(ID);
            txtClassName.Text = m_ProductClass.ClassName;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The page and its fields are rebuilt on every request, so the record must be fetched
            // again here.
            m_ProductClass = bll.GetModel(int.Parse(Request["ID"]));
            m_ProductClass.ClassName = txtClassName.Text.Trim();
            bll.Update(m_ProductClass);
            DBUtility.JavaScript.AlertGo("修改成功！", "ManageProCla.aspx", this.Page);
        }
    }
}
