/*
 * Lists product history records with State 0 in a paged GridView, filtered by a PID substring and
 * an exact AddUser match. The first page load, the search button and a pager page change each call
 * BindGVProHis. It builds a condition string from the text boxes and checkbox, fetches all
 * matching rows through ProductHistory.GetList, and binds one page of them to the grid through a
 * PagedDataSource.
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
using Wuqi.Webdiyer;

public class GetProLog : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected TextBox txtPID;
    protected TextBox txtAddUser;
    protected CheckBox CheckBox1;
    protected Button btnSearch;
    protected GridView GVProHis;
    protected AspNetPager anp;

    ProductHistory b_ProductHistory = new ProductHistory();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.BindGVProHis();
        }
    }

    private void BindGVProHis()
    {
        string PID = null;
        string addUser = null;
        // The "1=1" start lets each filter below append " AND ..." without checking whether it is
        // the first condition.
        string term = "1=1 AND State=0";
        if (!string.IsNullOrEmpty(this.txtPID.Text))
        {
            PID = this.txtPID.Text.Trim();
            // Single quotes are doubled so the input stays inside the SQL string literal, e.g. a'b
            // becomes a''b.
            term = term + " AND PID LIKE '%" + PID.Replace("'", "''") + "%'";
        }
        if (!string.IsNullOrEmpty(this.txtAddUser.Text))
        {
            addUser = this.txtAddUser.Text.Trim().Replace("'", "''");
            term = term + " AND AddUser='" + addUser + "'";
        }
        if (this.CheckBox1.Checked)
        {
            // ORDER BY is appended after every AND filter, so it must remain the last addition to
            // the condition.
            term = term + " ORDER BY AddTime DESC";
        }
        DataSet ds = b_ProductHistory.GetList(term);
        // The count covers every matching row, since the whole result is fetched and paged in
        // memory.
        this.anp.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.AllowPaging = true;
        anp.PageSize = 10;
        pds.PageSize = anp.PageSize;
        // The pager's index is 1-based and PagedDataSource's is 0-based: pager page 3 gives index
        // 2, which is rows 20–29.
        pds.CurrentPageIndex = anp.CurrentPageIndex - 1;
        pds.DataSource = ds.Tables[0].DefaultView;
        this.GVProHis.DataSource = pds;
        this.GVProHis.DataBind();
    }

    protected void GVProHis_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        (sender as GridView).CellPadding = 3;
        (sender as GridView).CellSpacing = 0;
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is kept in the script variable currentcolor, so
            // onmouseout can restore it.
            e.Row.Attributes["onmouseover"] = "currentcolor=this.style.backgroundColor;" + "this.style.backgroundColor='#E0EEF5'," + "this.style.fontWeight='';";
            e.Row.Attributes["onmouseout"] = "this.style.backgroundColor=currentcolor," + "this.style.fontWeight='';";
            e.Row.Attributes["onclick"] = "this.style.backgroundColor='#E0EEF5';" + " this.style.color='buttontext';" + "this.style.cursor='default';";
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        this.BindGVProHis();
    }

    /// <summary>
    /// Rebinding re-reads the text boxes, so the new page uses whatever filters are currently
    /// entered.
    /// </summary>
    protected void anp_PageChanged(object sender, EventArgs e)
    {
        this.BindGVProHis();
    }
}
