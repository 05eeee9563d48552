/*
 * Code-behind for a page that adds a businessman record: every load puts the highest PID from the
 * business layer into the member-number box, and the image button's click builds a model from the
 * form's text boxes, saves it through the same business class and shows an alert that reloads the
 * page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace FenveVex.Web
{
    public partial class AddBusinessmen : BasePage
    { 
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, and Page_Load comes before the click handler, so the PID box
            // is refilled before ImageButton1_Click reads it.
            this.BindPID();
        }

        /// <summary>
        /// 绑定会员号.
        /// </summary>
        private void BindPID()
        {
            FenveVex.BLL.Businessmen bll = new FenveVex.BLL.Businessmen();
            int maxPID = bll.GetMaxPID();

            // The maximum is shown unchanged, not incremented.
            this.txtPID.Text = maxPID.ToString();
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            FenveVex.Model.Businessmen model = new FenveVex.Model.Businessmen();
            model.BName = txtBName.Text.Trim();
            // int.Parse throws on empty or non-numeric text.
            model.PID = int.Parse(txtPID.Text);

            // The check runs before Trim, so whitespace-only input stores an empty string while
            // truly empty fields stay unset.
            if (!string.IsNullOrEmpty(this.txtBTel.Text))
            {
                model.BTel = txtBTel.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtBMobile.Text))
            {
                model.BMobile = txtBMobile.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtBMail.Text))
            {
                model.BMail = txtBMail.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtBRecommender.Text))
            {
                model.BRecommender = txtBRecommender.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtBContact.Text))
            {
                model.BContact = txtBContact.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtBAddress.Text))
            {
                model.BAddress = txtBAddress.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtBRemark.Text))
            {
                model.BRemark = txtBRemark.Text.Trim();
            }
            // Join time is the server's local clock.
            model.BJoinTime = DateTime.Now;

            FenveVex.BLL.Businessmen bll = new FenveVex.BLL.Businessmen();
            bll.Add(model);

            FenveVex.DBUtility.JavaScript.AlertReload("添加成功。", this.Page);
        }

        protected void txtBName_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
