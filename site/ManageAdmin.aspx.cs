/*
 * Lists admin users in a grid and adds or deletes them through one business-layer object. The grid
 * is bound only on the first request. After an add or delete, the page shows an alert and sends
 * the browser back to itself, so a fresh non-postback load rebinds the list. New accounts store a
 * DES-encrypted password and a login count of zero.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using FenveVex.BLL;
using FenveVex.DBUtility;
using FenveVex.Model;

namespace FenveVex.Web
{
public partial class ManageAdmin : BasePage, IRequiresSessionState {

    /// <summary>
    /// Static, so every request to this page shares the same instance.
    /// </summary>
    private static readonly FenveVex.BLL.AdminUser b_AdminUser = new FenveVex.BLL.AdminUser();

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            BindAdminUser();
        }
    }

    protected void BindAdminUser()
    {
        gvAdminUser.DataSource = b_AdminUser.GetAllList();
        gvAdminUser.DataBind();
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        FenveVex.Model.AdminUser m_AdminUser = new FenveVex.Model.AdminUser();
        m_AdminUser.UserName = txtUserName.Text.Trim();
        m_AdminUser.Pwd = DESEncrypt.Encrypt(txtPwd.Text);
        m_AdminUser.CreatDate = DateTime.Now;
        m_AdminUser.LoginCount = 0;
        b_AdminUser.Add(m_AdminUser);
        JavaScript.AlertGo("添加成功！", "ManageAdmin.aspx", Page);
    }
    protected void gvAdminUser_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        (sender as GridView).CellPadding = 3;
        (sender as GridView).CellSpacing = 0;
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The saved color lives in a page-global script variable named currentcolor, which
            // onmouseout reads to restore the row.
            e.Row.Attributes["onmouseover"] = "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';";
            e.Row.Attributes["onmouseout"] = "this.style.backgroundColor=currentcolor,this.style.fontWeight='';";
            e.Row.Attributes["onclick"] = "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';";


            LinkButton lkb = (LinkButton)e.Row.FindControl("lkb_File");
            // Returning false from the confirm dialog cancels the delete postback.
            lkb.Attributes["onclick"] = "return confirm('您确认要进行此操作吗?');";


        }

    }
    protected void gvAdminUser_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // This runs before the command name is checked, so a non-numeric argument throws for any
        // command.
        int id = Convert.ToInt32(e.CommandArgument);
        if (e.CommandName == "AdminUserDelete")
        {
            b_AdminUser.Delete(id);
            JavaScript.AlertGo("删除成功！", "ManageAdmin.aspx", Page);
        }
    }
}
}
