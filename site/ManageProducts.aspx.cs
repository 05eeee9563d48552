/*
 * Lists products from a filter string built from the name box, the numeric class box and the sort
 * checkbox, fetched through the business layer's Products.GetList and shown ten rows per page by a
 * PagedDataSource driven by the anp pager. The first load, the search button and each page change
 * all rebind through BindGVProducts, so the current box values apply on every page. Each data row
 * gets hover and click highlighting plus links carrying its PID, and BindClassName turns the row's
 * CID into a class name during binding.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenveVex.BLL;

public partial class ManageProducts : System.Web.UI.Page
{
    protected TextBox txtCID;
    protected TextBox txtProductName;
    protected CheckBox CheckBox1;
    protected Button btnSearch;
    protected GridView GVProducts;
    protected Wuqi.Webdiyer.AspNetPager anp;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindGVProducts();
        }
    }

    private void BindGVProducts()
    {
        string strName = null;
        int cid = 0;
        // Starting with "1=1" lets each later condition be appended with a leading AND, whether or
        // not an earlier one was added.
        string strWhere = "1=1";
        if (!string.IsNullOrEmpty(this.txtProductName.Text))
        {
            // Single quotes are doubled so a name such as O'Neil becomes O''Neil inside the quoted
            // LIKE pattern.
            strName = this.txtProductName.Text.Trim().Replace("'", "''");
            strWhere = strWhere + " AND ProductName LIKE '%" + strName + "%'";
        }
        if (!string.IsNullOrEmpty(this.txtCID.Text))
        {
            // TryParse sets cid to 0 when the text is not a number, so entering "abc" filters on
            // CID='0'.
            int.TryParse(this.txtCID.Text, out cid);
            strWhere = strWhere + " AND CID='" + cid + "'";
        }


        if (this.CheckBox1.Checked)
        {
            // When checked, the text is appended after all filter conditions so rows come back
            // with the highest PID first.
            strWhere+=" ORDER BY PID DESC";
        }

        FenveVex.BLL.Products currBll = new FenveVex.BLL.Products();
        DataSet dataSet = currBll.GetList(strWhere);

        //分页变量
        this.anp.RecordCount = dataSet.Tables[0].Rows.Count;
        PagedDataSource objPds = new PagedDataSource();
        objPds.AllowPaging = true;
        this.anp.PageSize = 10;//每页显示10行
        objPds.PageSize = anp.PageSize;
        // The pager counts pages from 1 and PagedDataSource from 0, so pager page 3 becomes index
        // 2 and shows rows 20 to 29.
        objPds.CurrentPageIndex = anp.CurrentPageIndex - 1;

        objPds.DataSource = dataSet.Tables[0].DefaultView;
        this.GVProducts.DataSource = objPds;
        this.GVProducts.DataBind();


    }

    protected void GVProducts_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        (sender as GridView).CellPadding = 3;
        (sender as GridView).CellSpacing = 0;

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //鼠标经过时，行背景色  
            e.Row.Attributes.Add("onmouseover", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';");
            //鼠标移出时，行背景色  
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=currentcolor,this.style.fontWeight='';");
            //鼠标单击行的处理  
            e.Row.Attributes.Add("onclick", "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';");
            
            DataRowView mydata = (DataRowView)e.Row.DataItem;
            // PID is parsed from its text form, so a non-numeric value would throw here.
            int pid = int.Parse(mydata.Row["PID"].ToString());
            System.Web.UI.WebControls.HyperLink hlkEdit = (System.Web.UI.WebControls.HyperLink)e.Row.FindControl("hlkEdit");
            hlkEdit.NavigateUrl = "EditProducts.aspx?ID=" + pid;

            System.Web.UI.WebControls.HyperLink hlkAdd = (System.Web.UI.WebControls.HyperLink)e.Row.FindControl("hlkAdd");
            // These links run the client-side AddConsume and ChangeGifts functions with the row's
            // PID.
            hlkAdd.NavigateUrl = "javascript:AddConsume(" + pid + ")";

            System.Web.UI.WebControls.HyperLink hlkOut = (System.Web.UI.WebControls.HyperLink)e.Row.FindControl("hlkOut");
            hlkOut.NavigateUrl = "javascript:ChangeGifts(" + pid + ")";

        }

    }

    protected string BindClassName()
    {
        FenveVex.BLL.ProductClass b_ProductClass = new FenveVex.BLL.ProductClass();
        FenveVex.Model.ProductClass m_ProductClass = new FenveVex.Model.ProductClass();

        try
        {
            // Eval reads CID from the row currently being bound, so this only works inside a
            // data-binding expression, and any failure returns an empty string.
            m_ProductClass = b_ProductClass.GetModel(Convert.ToInt32(this.Eval("CID")));
            if (m_ProductClass != null)
            {
                return m_ProductClass.ClassName;
            }
            else
            {
                return "";
            }
        }
        catch
        {
            return "";
        }

    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        BindGVProducts();
    }

    protected void anp_PageChanged(object sender, EventArgs e)
    {
        // Rebinding picks up the pager's new CurrentPageIndex.
        BindGVProducts(); //重新绑定
    }
}
