/*
 * Lists product classes in a paged grid and deletes them on request. On first load and on each
 * pager change, the full list is fetched and the pager gets the total row count. A PagedDataSource
 * then cuts out the current page of ten rows for the grid. Each data row gets highlight scripts,
 * an edit link built from its CID and a delete confirmation, and a delete command removes the
 * class and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.BLL;
using FenveVex.DBUtility;
using Wuqi.Webdiyer;

namespace FenveVex.Web
{
    public class ManageProCla : System.Web.UI.Page
    {
        protected GridView GVProductClass;
        protected AspNetPager anp;

        private ProductClass b_ProductClass = new ProductClass();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip binding here because paging and deleting rebind through their own
            // handlers.
            if (!IsPostBack)
            {
                BindGVProductClass();
            }
        }
        /// <summary>
        /// 绑定GVProductClass列表
        /// </summary>
        private void BindGVProductClass()
        {
            DataSet ds = b_ProductClass.GetAllList();
            // The pager works out its page count from this total, so 25 rows at 10 per page gives
            // 3 pages.
            this.anp.RecordCount = ds.Tables[0].Rows.Count;
            PagedDataSource dataSource = new PagedDataSource();
            dataSource.AllowPaging = true;
            this.anp.PageSize = 10;
            dataSource.PageSize = this.anp.PageSize;
            // The pager counts pages from 1 and PagedDataSource from 0, so pager page 2 shows rows
            // 10 to 19.
            dataSource.CurrentPageIndex = this.anp.CurrentPageIndex - 1;
            dataSource.DataSource = ds.Tables[0].DefaultView;
            this.GVProductClass.DataSource = dataSource;
            this.GVProductClass.DataBind();
        }
        protected void GVProductClass_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            (sender as GridView).CellPadding = 3;
            (sender as GridView).CellSpacing = 0;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=currentcolor,this.style.fontWeight='';");
                e.Row.Attributes.Add("onclick", "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';");
                DataRowView dataItem = (DataRowView)e.Row.DataItem;
                // CID is parsed from its text form, so a non-numeric value throws here.
                int cid = int.Parse(dataItem.Row["CID"].ToString());
                HyperLink link = (HyperLink)e.Row.FindControl("hlkEdit");
                link.NavigateUrl = "EditProductClass.aspx?ID=" + cid;
                LinkButton button = (LinkButton)e.Row.FindControl("lbkDelete");
                // When the user cancels, confirm returns false and the postback never happens, so
                // the delete command never runs.
                button.Attributes.Add("onclick", "return confirm('您确认要进行此操作吗?');");

            }
        }
        protected void anp_PageChanged(object sender, EventArgs e)
        {
            this.BindGVProductClass();
        }

        protected void GVProductClass_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The argument is converted before the command name is checked, so every row command
            // must carry a numeric argument.
            int id = Convert.ToInt32(e.CommandArgument);
            if (e.CommandName == "ClassDelete")
            {
                b_ProductClass.Delete(id);
                JavaScript.Reload(this.Page);
            }
        }
    }
}
