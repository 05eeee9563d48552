using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

/// <summary>
/// This class defines a common base for all list pages containing
/// a gridview.
/// </summary>
public abstract class GridViewPageBase : System.Web.UI.Page
{
    /// <summary>
    /// Use this method to get the DataSource for the gridview.
    /// </summary>
    protected abstract System.Data.DataSet GetDataSource();

    /// <summary>
    /// Here the method should bind the DataView to the gridview
    /// </summary>
    protected abstract void DataBind(System.Data.DataView dv);

    /// <summary>
    /// A default implementation that handles the RowDataBound event
    /// by setting the gridview's cell padding.
    /// </summary>
    protected virtual void GridView_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        (sender as System.Web.UI.WebControls.GridView).CellPadding = 3;
        (sender as System.Web.UI.WebControls.GridView).CellSpacing = 0;
        // Header, footer and pager rows also raise this event; only data rows get the hover and
        // click scripts.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //Add more attributes
            e.Row.Attributes["onmouseover"] = "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';";
            // currentcolor is a page-wide script variable set on mouseover, so mouseout restores
            // the colour the row had before hovering.
            e.Row.Attributes["onmouseout"] = "this.style.backgroundColor=currentcolor,this.style.fontWeight='';";
            // Clicking sets the highlight but mouseout still restores the saved colour, so the
            // click colour only lasts while the pointer stays on the row.
            e.Row.Attributes["onclick"] = "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';";
        }
    }

    /// <summary>
    /// A default implementation that handles the DataList ItemDataBound event
    /// by setting the data-list cell padding.
    /// </summary>
    protected virtual void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        (sender as System.Web.UI.WebControls.DataList).CellPadding = 3;
        (sender as System.Web.UI.WebControls.DataList).CellSpacing = 0;

        // Items and alternating items are the DataList's data rows; headers, footers, separators
        // and selected or edit items get no scripts.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            //Add more attributes
            e.Item.Attributes["onmouseover"] = "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';";
            e.Item.Attributes["onmouseout"] = "this.style.backgroundColor=currentcolor,this.style.fontWeight='';";
            e.Item.Attributes["onclick"] = "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';this.style.cursor='default';";
        }
    }
}
