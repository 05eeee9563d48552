/*
 * Edits one Businessmen record chosen by the ID query-string value. On the first GET, Page_Load
 * loads the record through the BLL and copies its fields into the text boxes. On the image button
 * click, the record is fetched again by the same ID, overwritten with the form values and saved
 * with Update, then AlertGo is called with a message and ManageBusinessmen.aspx. The m_Businessmen
 * field does not survive between requests, so each handler reloads it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace FenveVex.Web{
    public class EditBusinessmen : BasePage {
        protected Label lblTitle;
        protected TextBox txtBName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtPID;
        protected TextBox txtBContact;
        protected TextBox txtBMail;
        protected TextBox txtBMobile;
        protected TextBox txtBTel;
        protected TextBox txtBRecommender;
        protected TextBox txtBAddress;
        protected TextBox txtBRemark;
        protected ImageButton ImageButton1;

        private FenveVex.BLL.Businessmen bll = new FenveVex.BLL.Businessmen();
        private FenveVex.Model.Businessmen m_Businessmen = new FenveVex.Model.Businessmen();

        protected void Page_Load(object sender, EventArgs e) {
            // Binding only on the first request keeps stored values from replacing what the user
            // typed before the click handler reads it; int.Parse throws on a non-numeric ID.
            if (this.IsPostBack == false && Request["ID"] != null) {
                BindMember(int.Parse(Request["ID"]));
            }
        }
        protected void BindMember(int ID) {
            this.m_Businessmen = this.bll.GetModel(ID);
            this.txtBName.Text = this.m_Businessmen.BName;
            this.txtPID.Text = this.m_Businessmen.PID.ToString();
            this.txtBContact.Text = this.m_Businessmen.BContact;
            this.txtBMail.Text = this.m_Businessmen.BMail;
            this.txtBMobile.Text = this.m_Businessmen.BMobile;
            this.txtBTel.Text = this.m_Businessmen.BTel;
            this.txtBRecommender.Text = this.m_Businessmen.BRecommender;
            this.txtBAddress.Text = this.m_Businessmen.BAddress;
            this.txtBRemark.Text = this.m_Businessmen.BRemark;
        } 

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e) {
            // Reloading keeps fields that the form does not show, and it needs ID to still be in
            // the query string.
            m_Businessmen = bll.GetModel(int.Parse(Request["ID"]));
            this.m_Businessmen.BName = this.txtBName.Text.Trim();
            // PID is parsed without a check, so non-numeric text throws a FormatException.
            this.m_Businessmen.PID = int.Parse(this.txtPID.Text);
            // An empty box leaves the stored value as it was, so these fields cannot be cleared
            // here, while BName is always overwritten; a box holding only spaces passes the check
            // and saves an empty string.
            if (!string.IsNullOrEmpty(txtBTel.Text))
                this.m_Businessmen.BTel = this.txtBTel.Text.Trim();

            if (!string.IsNullOrEmpty(txtBMobile.Text))
                this.m_Businessmen.BMobile = this.txtBMobile.Text.Trim();

            if (!string.IsNullOrEmpty(txtBMail.Text))
                this.m_Businessmen.BMail = this.txtBMail.Text.Trim();

            if (!string.IsNullOrEmpty(txtBRecommender.Text))
                this.m_Businessmen.BRecommender = this.txtBRecommender.Text.Trim();

            if (!string.IsNullOrEmpty(txtBAddress.Text))
                this.m_Businessmen.BAddress = this.txtBAddress.Text.Trim();

            if (!string.IsNullOrEmpty(txtBRemark.Text))
                this.m_Businessmen.BRemark = this.txtBRemark.Text.Trim();

            if (!string.IsNullOrEmpty(txtBContact.Text))
                this.m_Businessmen.BContact = this.txtBContact.Text.Trim();

            bll.Update(m_Businessmen);
            FenveVex.DBUtility.JavaScript.AlertGo("修改成功！", "ManageBusinessmen.aspx", this.Page);
        }
    }
}
