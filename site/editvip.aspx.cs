/*
 * Lets a user edit one member record. On the first request, Page_Load fills the member-level
 * dropdown and then, if an ID is in the request, loads that member into the form. On the
 * image-button postback, ImageButton1_Click reloads the same member by ID and copies the form
 * values onto it. It then saves through bll.Update and sends the user to ManageVIP.aspx. The bll
 * and m_Membership fields are shared by both paths within a single request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using FenveVex.DBUtility;
namespace FenveVex.Web
{
    /// <summary>
    /// 修改会员信息
    /// </summary>
    public class EditVIP : BasePage, IRequiresSessionState
    {
        protected Label lblTitle;
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtNum;
        protected RadioButton rbnMan;
        protected RadioButton rbnwoman;
        protected DropDownList ddlCard;
        protected DropDownList ddlCardType;
        protected TextBox txtCardNum;
        protected TextBox txtMobile;
        protected TextBox txtTel;
        protected TextBox txtCompany;
        protected TextBox txtEmail;
        protected WFNetCtrl.Calendar txtBirthday;
        protected TextBox txtRecommender;
        protected TextBox txtAddress;
        protected TextBox txtRemark;
        protected ImageButton ImageButton1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs only on the first request, because on postback view state keeps what
            // the user typed and rebinding would overwrite it.
            if (!IsPostBack)
            {
                //绑定会员级别
                BindCard();
                if (Request["ID"] != null)
                {
                    // int.Parse throws if ID is not numeric; with no ID at all the form stays
                    // blank.
                    BindMember(int.Parse(Request["ID"]));
                }
            }
        }
        FenveVex.BLL.Membership bll = new FenveVex.BLL.Membership();
        FenveVex.Model.Membership m_Membership = new FenveVex.Model.Membership();
        /// <summary>
        /// 根据会员ID绑定数据
        /// </summary>
        protected void BindMember(int ID)
        {
            // The loaded model is copied field by field into the controls; a null birthday leaves
            // the calendar box unchanged.
            m_Membership = bll.GetModel(ID);
            this.txtName.Text = m_Membership.MName;
            this.txtNum.Text = m_Membership.MNumber.ToString();
            this.txtRecommender.Text = m_Membership.MRecommender;
            this.txtTel.Text = m_Membership.MTel;
            this.txtRemark.Text = m_Membership.MRemark;
            this.txtMobile.Text = m_Membership.MMobile;
            this.txtEmail.Text = m_Membership.MMail;
            this.txtCompany.Text = m_Membership.MCompany;
            if (m_Membership.MBirthday != null)
            {
                // The birthday is formatted as year-month-day, for example 1990-03-07.
                this.txtBirthday.Text = m_Membership.MBirthday.Value.ToString("yyyy-MM-dd");
            }
            this.txtCardNum.Text = m_Membership.MCardNum;
            this.txtAddress.Text = m_Membership.MAddress;
            // CardID must match one of the values bound by BindCard for the selection to take
            // effect.
            this.ddlCard.SelectedValue = m_Membership.CardID.ToString();
            this.ddlCardType.Text = m_Membership.MCardType;
            // Only an MSex of 1 checks the man button; any other value, such as 0 or 2, checks the
            // woman button.
            if (m_Membership.MSex == 1)
            {
                this.rbnMan.Checked = true;
            }
            else
            {
                this.rbnwoman.Checked = true;
            }
        }
        private void BindCard()
        {
            FenveVex.BLL.Card _bll = new FenveVex.BLL.Card();
            this.ddlCard.DataSource = _bll.GetAllList();
            // The list from GetAllList must expose CardName and CardID, which become each item's
            // text and value.
            this.ddlCard.DataTextField = "CardName";
            this.ddlCard.DataValueField = "CardID";
            this.ddlCard.DataBind();
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The record is fetched again, so any field skipped below keeps its stored value when
            // Update runs.
            m_Membership = bll.GetModel(int.Parse(Request["ID"]));
            m_Membership.MName = txtName.Text.Trim();
            m_Membership.MNumber = int.Parse(txtNum.Text);
            if (rbnMan.Checked)
            {
                m_Membership.MSex = 1;
            }
            else
            {
                m_Membership.MSex = 0;
            }
            // A value of "0" counts as no level chosen; the alert is queued, execution continues
            // and CardID keeps its stored value.
            if (ddlCard.SelectedValue == "0")
            {
                JavaScript.Alert("请选择会员级别。", this.Page);
            }
            else
            {
                m_Membership.CardID = int.Parse(ddlCard.SelectedValue);
            }
            // The document type and number are written only as a pair: both must be present,
            // otherwise an alert is queued and neither changes.
            if (ddlCardType.SelectedValue == "0")
            {
                if (!string.IsNullOrEmpty(txtCardNum.Text))
                {
                    JavaScript.Alert("请选择证件类型。", this.Page);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(txtCardNum.Text))
                {
                    m_Membership.MCardType = ddlCardType.Text;
                    m_Membership.MCardNum = txtCardNum.Text.Trim();
                }
                else
                {
                    JavaScript.Alert("请填写证件号码。", this.Page);
                }
            }
            // Each optional box overwrites the stored value only when non-empty, so a blank box
            // leaves the old value in place.
            if (!string.IsNullOrEmpty(txtTel.Text))
            {
                m_Membership.MTel = txtTel.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtMobile.Text))
            {
                m_Membership.MMobile = txtMobile.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtCompany.Text))
            {
                m_Membership.MCompany = txtCompany.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtEmail.Text))
            {
                m_Membership.MMail = txtEmail.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtBirthday.Text))
            {
                // A birthday rejected by Validator.IsStringDate is ignored, so the stored date
                // stays.
                if (Validator.IsStringDate(txtBirthday.Text))
                {
                    m_Membership.MBirthday = DateTime.Parse(txtBirthday.Text);
                }
            }
            if (!string.IsNullOrEmpty(txtRecommender.Text))
            {
                m_Membership.MRecommender = txtRecommender.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtAddress.Text))
            {
                m_Membership.MAddress = txtAddress.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtRemark.Text))
            {
                m_Membership.MRemark = txtRemark.Text.Trim();
            }
            // The update is saved even when an alert was queued above, and the redirect alert
            // follows it.
            bll.Update(m_Membership);
            JavaScript.AlertGo("修改成功。","ManageVIP.aspx", this.Page);
        }
    }
}
