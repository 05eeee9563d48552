/*
 * Lists, adds, edits and deletes card records that hold a name and a decimal CardPer value,
 * through the shared b_Card business object. On first load the grid is bound to every card, and a
 * CardID query value puts the page in edit mode: the text boxes are filled from that record and
 * the button shows the edit image. The button click takes the same query value to choose update or
 * add, then calls JavaScript.AlertGo back to ManageCard.aspx. A CardDelete grid command removes
 * the row's card and reloads the page.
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
using FenveVex.Model;

namespace FenveVex.Web
{
    public partial class ManageCard : BasePage
    {

        private static FenveVex.Model.Card m_Card = new FenveVex.Model.Card();
        /// <summary>
        /// Static, so one instance is shared by every request and user of this page.
        /// </summary>
        private static readonly FenveVex.BLL.Card b_Card = new FenveVex.BLL.Card();

        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs only on the first load, so values typed before a postback are not overwritten
            // by the stored card, and the grid's rows come back from view state.
            if (!IsPostBack)
            {
                BindCard();
                if (Request["CardID"] != null)
                {
                    // int.Parse throws if CardID is not an integer; when no record matches, the
                    // boxes stay empty but the edit image and the update path still apply.
                    FenveVex.Model.Card card = b_Card.GetModel(int.Parse(Request["CardID"]));
                    if (card != null)
                    {
                        this.txtCardName.Text = card.CardName;
                        this.txtPer.Text = card.CardPer.ToString();
                    }
                    this.ImageButton1.ImageUrl = "images/edit.gif";
                }
            }


        }

        protected void BindCard()
        {
            gvCard.DataSource = b_Card.GetAllList();
            gvCard.DataBind();
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            string cardName = this.txtCardName.Text.Trim();
            // Parsed with the current culture; empty or non-numeric text throws a FormatException
            // before anything is saved.
            decimal cardPer = decimal.Parse(this.txtPer.Text);
            if (Request["CardID"] != null)
            {
                int cardID = int.Parse(Request["CardID"]);
                // A missing record still ends in Update, using a fresh model that carries the
                // query's ID.
                FenveVex.Model.Card card = b_Card.GetModel(cardID) ?? new FenveVex.Model.Card();
                card.CardName = cardName;
                card.CardPer = cardPer;
                card.CardID = cardID;
                b_Card.Update(card);
                JavaScript.AlertGo("修改成功。", "ManageCard.aspx", this.Page);
            }
            else
            {

                FenveVex.Model.Card card = new FenveVex.Model.Card();
                card.CardName = cardName;
                card.CardPer = cardPer;
                b_Card.Add(card);
                JavaScript.AlertGo("增加成功。", "ManageCard.aspx", this.Page);
            }


        }

        /// <summary>
        /// Runs for every row, header and footer included, so the padding and spacing are set on
        /// the grid again for each one.
        /// </summary>
        protected void gvCard_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            
            (sender as GridView).CellPadding = 3;
            (sender as GridView).CellSpacing = 0;

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The colour in place before the mouse entered is kept in the browser global
                // currentcolor, so mouseout restores it and the click highlight does not last.
                e.Row.Attributes["onmouseover"] = "currentcolor=this.style.backgroundColor;" +
                        "this.style.backgroundColor='#E0EEF5',this.style.fontWeight='';";
                e.Row.Attributes["onmouseout"] = "this.style.backgroundColor=currentcolor,this.style.fontWeight='';";
                e.Row.Attributes["onclick"] = "this.style.backgroundColor='#E0EEF5'; this.style.color='buttontext';" +
                        "this.style.cursor='default';";
            }
        }

        protected void gvCard_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            // Converted before the command name is checked, so every command on this grid needs a
            // numeric argument.
            int cardID = Convert.ToInt32(e.CommandArgument);
            switch (e.CommandName)
            {

                case "CardDelete":
                    b_Card.Delete(cardID);
                    JavaScript.Reload(this.Page);
                    break;
                
                
            }
            
        }
}
}
