/*
 * Shows a paged, searchable list of records with Type = 2 in a grid. Page_Load, the search button
 * and the pager each call BindGVConsume. It builds a WHERE clause from the name box, an optional
 * MID query value and the sort checkbox, fetches every matching row, then shows one page of them
 * through a PagedDataSource.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FenveVex.Web
{
    public partial class ConsumeHistory : BasePage
    {
        FenveVex.BLL.AddConsumeHistory bll = new FenveVex.BLL.AddConsumeHistory();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds only on first load; later rebinds come from the search and pager handlers.
            if (!IsPostBack)
            {
                BindGVConsume();
            }
        }

        #region 私有方法
        private void BindGVConsume()
        {
            string userName =null ;
            string sqlWhere = " Type = 2";
            if (!String.IsNullOrEmpty(txtUserName.Text))
            {
                userName = txtUserName.Text.Trim();
                // Single quotes are doubled so the name stays inside the SQL literal, e.g. O'Neil
                // becomes O''Neil.
                sqlWhere += " AND MName LIKE '%" + userName.Replace("'", "''") + "%'";
            }

            if (Request["MID"] != null)
            {
                int mid;
                // A non-numeric MID adds no filter, but the panel and links below are still shown.
                if (int.TryParse(Request["MID"], out mid))
                    sqlWhere += " AND MID =" + mid;
                Panel1.Visible = true;
                hlkMoney.NavigateUrl = "MoneyHistory.aspx?MID=" + Request["MID"];
                hlkConsume.NavigateUrl = "ConsumeHistory.aspx?MID=" + Request["MID"];
                hlkGifts.NavigateUrl = "ChangeHistory.aspx?MID=" + Request["MID"];
            }

            // ORDER BY goes last because it must follow every WHERE condition.
            if (CheckBox1.Checked)
                sqlWhere += " ORDER BY ID DESC";

            DataSet ds = bll.GetList(sqlWhere);

            // RecordCount is the full row total. The pager counts pages from 1 and PagedDataSource
            // from 0, so with 25 rows and page 3, index 2 shows rows 21 to 25.
            anp.RecordCount = ds.Tables[0].Rows.Count;
            PagedDataSource objPds = new PagedDataSource();
            objPds.AllowPaging = true;
            anp.PageSize = 10;
            objPds.PageSize = anp.PageSize;
            objPds.CurrentPageIndex = anp.CurrentPageIndex - 1;
            objPds.DataSource = ds.Tables[0].DefaultView;

            this.GVConsume.DataSource = objPds;
            this.GVConsume.DataBind();
        }
        #endregion

        protected void GVConsume_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            (sender as GridView).CellPadding = 3; (sender as GridView).CellSpacing = 0;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // currentcolor keeps the row's background so onmouseout can restore it.
                e.Row.Attributes.Add("onmouseover", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=currentcolor,this.style.fontWeight='';");
                e.Row.Attributes.Add("onclick", "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';");
            }
        }

        #region 搜索事件
        /// <summary>
        /// 搜索会员
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindGVConsume();
        }
        #endregion

        protected void anp_PageChanged(object sender, EventArgs e)
        {
            BindGVConsume();
        }
    }
}
