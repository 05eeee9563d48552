/*
 * Builds a new member record from a form and saves it. On every request the member-number box is
 * refilled from the business layer. The card-level list is bound only on first load, so its
 * selection survives postbacks. The image-button click handler copies the form into a Membership
 * model and stops with an alert when required choices are missing. Otherwise it passes the model
 * to the business layer's Add and shows a success alert.
 */
using System;
using System.Web;
using FenveVex.BLL;
using FenveVex.Model;
using FenveVex.DBUtility;

namespace FenveVex.Web
{
    public partial class AddVIP : BasePage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // This runs before the click handler on postbacks too, so any number typed into the
            // box is replaced by the result of GetMaxMNumber before the handler reads it.
            BindNum();

            if (!IsPostBack)
            {
                BindCard();
            }
        }

        /// <summary>
        /// 绑定会员编号
        /// </summary>
        private void BindNum()
        {
            FenveVex.BLL.Membership mBll = new FenveVex.BLL.Membership();
            int maxNum = mBll.GetMaxMNumber();
            this.txtNum.Text = maxNum.ToString();
        }

        /// <summary>
        /// 绑定卡等级
        /// </summary>
        private void BindCard()
        {
            FenveVex.BLL.Card cardBll = new FenveVex.BLL.Card();

            this.ddlCard.DataSource = cardBll.GetAllList();
            this.ddlCard.DataTextField = "CardName";
            this.ddlCard.DataValueField = "CardID";
            this.ddlCard.DataBind();
        }

        protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            FenveVex.Model.Membership mModel = new FenveVex.Model.Membership();

            mModel.MName = this.txtName.Text.Trim();
            // BindNum wrote this box from an int earlier in the same request, so this parse gets
            // that number back.
            mModel.MNumber = int.Parse(this.txtNum.Text);

            if (this.rbnMan.Checked)
            {
                mModel.MSex = 1;
            }
            else
            {
                mModel.MSex = 0;
            }

            // A selected value of "0" counts as no level chosen, and the save stops here with
            // nothing added.
            if (this.ddlCard.SelectedValue == "0")
            {
                JavaScript.Alert("请选择会员级别。", Page);
                return;
            }
            else
            {
                mModel.CardID = int.Parse(this.ddlCard.SelectedValue);
            }

            // The ID type and number go together. Type "0" with an empty number leaves both unset.
            // Type "0" with a number, or a chosen type with an empty number, alerts and stops.
            if (this.ddlCardType.SelectedValue == "0")
            {
                if (!string.IsNullOrEmpty(this.txtCardNum.Text))
                {
                    JavaScript.Alert("请选择证件类型。", Page);
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(this.txtCardNum.Text))
                {
                    mModel.MCardType = this.ddlCardType.Text;
                    mModel.MCardNum = this.txtCardNum.Text.Trim();
                }
                else
                {
                    JavaScript.Alert("请填写证件号码。", Page);
                    return;
                }
            }

            // Each optional field is set only when its box is non-empty, so empty fields keep the
            // model's defaults.
            if (!string.IsNullOrEmpty(this.txtTel.Text))
            {
                mModel.MTel = this.txtTel.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtMobile.Text))
            {
                mModel.MMobile = this.txtMobile.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtCompany.Text))
            {
                mModel.MCompany = this.txtCompany.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtEmail.Text))
            {
                mModel.MMail = this.txtEmail.Text.Trim();
            }
            // A birthday that fails Validator.IsStringDate is skipped without an alert, not
            // rejected.
            if (!string.IsNullOrEmpty(this.txtBirthday.Text) && Validator.IsStringDate(this.txtBirthday.Text))
            {
                mModel.MBirthday = DateTime.Parse(this.txtBirthday.Text);
            }

            if (!string.IsNullOrEmpty(this.txtRecommender.Text))
            {
                mModel.MRecommender = this.txtRecommender.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtAddress.Text))
            {
                mModel.MAddress = this.txtAddress.Text.Trim();
            }
            if (!string.IsNullOrEmpty(this.txtRemark.Text))
            {
                mModel.MRemark = this.txtRemark.Text.Trim();
            }

            // New members start with zero total integral, and the join time is the server's
            // current local time.
            mModel.MTotalIntegral = 0;
            mModel.MJoinTime = DateTime.Now;

            FenveVex.BLL.Membership mBll = new FenveVex.BLL.Membership();
            mBll.Add(mModel);

            JavaScript.AlertReload("添加成功。", Page);
        }
    }
}
