/*
 * Lists merchants in a paged grid, filtered by name and PID and sorted by BID ascending or
 * descending. BindGVVIP builds the query from the form controls, fetches the full result and shows
 * one page of it. It runs on first load, on search and on every page change. While each row is
 * bound, the page adds hover colouring, an edit link and a delete prompt. A delete command removes
 * the merchant and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.DBUtility;
using FenveVex.BLL;

namespace FenveVex.Web
{
    /// <summary>
    /// 商家管理
    /// </summary>
    public partial class ManageBusinessmen : System.Web.UI.Page
    {
        /// <summary>
        /// One business object per request serves both the listing query and deletion.
        /// </summary>
        Businessmen b_Businessmen = new Businessmen();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks do not rebind here; the search and pager handlers rebind instead.
            if (!IsPostBack)
            {
                BindGVVIP();
            }
        }

        /// <summary>
        /// 绑定商家记录
        /// </summary>
        private void BindGVVIP()
        {
            string BName = null;
            int PID=0;
            // Starting with "1=1" lets each filter append " AND ..." whether or not an earlier one
            // was added. The ORDER BY clause goes into the same string passed to GetList.
            string sqlWhere = "1=1";

            if (!string.IsNullOrEmpty(txtBName.Text))
            {
                BName = txtBName.Text.Trim();

                // Quotes are doubled, so ab'c becomes ab''c inside the literal. The % on both
                // sides matches the text anywhere in BName.
                sqlWhere += " AND BName LIKE '%" + BName.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(txtPID.Text))
            {
                // Text that is not a whole number leaves PID at 0, which no merchant has.
                int.TryParse(txtPID.Text, out PID);

                // The number is written as a quoted literal, so 7 gives " AND PID='7'".
                sqlWhere += " AND PID='" + PID + "'";
            }
           // 按商家编号排序
            if (CheckBox1.Checked)
            {
                sqlWhere += " ORDER BY BID DESC";
            }
            else
            {
                sqlWhere += " ORDER BY BID";
            }
            DataSet ds=b_Businessmen.GetList(sqlWhere);
            // The pager gets the full row count to work out the page total, so 25 rows at 10 per
            // page give 3 pages.
            anp.RecordCount = ds.Tables[0].Rows.Count;
            PagedDataSource pds = new PagedDataSource();
            pds.AllowPaging = true;//启用分页
            anp.PageSize = 10;
            pds.PageSize = anp.PageSize;//每页记录数
            // The pager counts pages from 1 and PagedDataSource from 0, so page 2 shows rows
            // 10–19.
            pds.CurrentPageIndex = anp.CurrentPageIndex - 1;
            pds.DataSource = ds.Tables[0].DefaultView;
            GVVIP.DataSource = pds;
            GVVIP.DataBind();
        }
        /// <summary>
        /// 当鼠标停留时更改背景色
        /// </summary>
        protected void GVVIP_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            ((GridView)sender).CellPadding = 3;
            ((GridView)sender).CellSpacing = 0;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=currentcolor,this.style.fontWeight='';");
                e.Row.Attributes.Add("onclick", "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';");

                DataRowView rowView = (DataRowView)e.Row.DataItem;
                // A null BID gives an empty string, which int.Parse rejects.
                int bID = int.Parse(rowView.Row["BID"].ToString());

                HyperLink hlkEdit = (HyperLink)e.Row.FindControl("hlkEdit");
                hlkEdit.NavigateUrl = "EditBusinessmen.aspx?ID=" + bID;

                LinkButton lbkDelete = (LinkButton)e.Row.FindControl("lbkDelete");
                // Cancelling the confirm returns false, so no postback occurs and the delete
                // command never fires.
                lbkDelete.Attributes.Add("onclick", "return confirm('您确认要进行此操作吗?');");
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindGVVIP();
        }

        /// <summary>
        /// Rebinding reads the current text boxes, so the filters carry over to the new page.
        /// </summary>
        protected void anp_PageChanged(object sender, EventArgs e)
        {
            BindGVVIP();
        }
        /// <summary>
        /// 删除商家
        /// </summary>

        protected void GVVIP_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The argument is converted before the command name is checked, so every grid command
            // needs an integer argument.
            int id = Convert.ToInt32(e.CommandArgument);
            if (e.CommandName == "MemberDelete")
            {
                b_Businessmen.Delete(id);
                // Reloading the page shows the grid again without the deleted row.
                JavaScript.Reload(this.Page);
            }
        }
    }
}
