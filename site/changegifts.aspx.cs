/*
 * Web page for exchanging a member's points for gifts. On first load it fills the gift drop-down
 * and shows the member name and point balance for the query-string ID. On the button click it
 * reloads the gift and member, works out the cost and refuses when the count is not positive or
 * the balance falls short. Otherwise it records a change-history entry, subtracts the cost, saves
 * the member, writes a dialog-closing script and emails the member if an address is stored.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using FenveVex.BLL;
using FenveVex.Model;

namespace FenveVex.Web.Member
{
    /// <summary>
    /// Session state is required because the click handler reads the admin name from the session.
    /// </summary>
    public class Member_ChangeGifts : BasePage, System.Web.SessionState.IRequiresSessionState
    {
        protected Label lblUserName;
        protected Label lblIntegral;
        protected DropDownList ddlGifts;
        protected TextBox txtGiftCount;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Button btnAdd;
        protected HtmlForm form1;

        protected System.Web.Profile.DefaultProfile Profile
        {
            get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
        }

        protected HttpApplication ApplicationInstance
        {
            get
            {
                return Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// These fields are created fresh with each page instance, so the member loaded in
        /// Page_Load is gone on postback and btnAdd_Click reloads it.
        /// </summary>
        BLL.Membership b_Member = new BLL.Membership();
        Model.Membership m_Member = new Model.Membership();
        BLL.Gifts b_Gifts = new BLL.Gifts();
        Model.Gifts m_Gifts = new Model.Gifts();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request lets view state keep the selection; rebinding on
            // postback would reset SelectedValue before the click handler reads it.
            if (!this.IsPostBack)
            {
                BindGifts();
                // Without an ID the labels stay empty.
                if (Request["ID"] != null)
                {
                    m_Member = b_Member.GetModel(int.Parse(Request["ID"]));

                    if (m_Member != null)
                    {
                        this.lblUserName.Text = m_Member.MName;
                        this.lblIntegral.Text = m_Member.MTotalIntegral.ToString();
                    }
                }
            }
        }

        protected void BindGifts()
        {
            // Items show GiftName and carry GID as their value, which btnAdd_Click parses back to
            // an int.
            this.ddlGifts.DataTextField = "GiftName";
            this.ddlGifts.DataValueField = "GID";
            this.ddlGifts.DataSource = b_Gifts.GetAllList();
            this.ddlGifts.DataBind();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // A selected value of "0" counts as no gift chosen.
            if (ddlGifts.SelectedValue != "0")
            {
                try
                {
                    int gID, gCount;
                    gID = int.Parse(ddlGifts.SelectedValue);
                    // Throws on non-numeric input, which the catch reports. A zero or negative
                    // count is refused with the balance check below.
                    gCount = int.Parse(txtGiftCount.Text);
                    m_Gifts = b_Gifts.GetModel(gID);
                    // The member is re-read from the query-string ID on every click, so the
                    // balance check uses the stored value rather than the label text.
                    m_Member = b_Member.GetModel(int.Parse(Request["ID"]));
                    int g_Integral;
                    // Cost is the gift's point price times the count, e.g. 50 points each times 3
                    // gifts gives 150. A count so large that the product overflows throws, and the
                    // catch reports it.
                    g_Integral = checked(m_Gifts.GIntegral * gCount);
                    // A count must be positive, and the balance must cover the cost; a balance
                    // exactly equal to the cost is accepted.
                    if (gCount <= 0 || m_Member.MTotalIntegral < g_Integral)
                    {
                        FenveVex.DBUtility.JavaScript.Alert("该会员目前积分不够，不能完成本次交换，请更改礼品个数或选择其它礼品。", this.Page);
                    }
                    else
                    {
                        // The history entry is added before the balance is deducted and saved. The
                        // two are separate calls.
                        BLL.ChangeHistory b_C_History = new FenveVex.BLL.ChangeHistory();
                        Model.ChangeHistory m_C_History = new FenveVex.Model.ChangeHistory();
                        m_C_History.MName = m_Member.MName;
                        m_C_History.MID = m_Member.MID;
                        m_C_History.GID = int.Parse(ddlGifts.SelectedValue);
                        m_C_History.GCount = gCount;
                        m_C_History.AdminName = Session["JMAdmin"].ToString();
                        m_C_History.CreatDate = DateTime.Now;
                        m_C_History.Integral = g_Integral;
                        b_C_History.Add(m_C_History);
                        // For example, a balance of 200 minus a cost of 150 leaves 50 saved.
                        m_Member.MTotalIntegral -= g_Integral;
                        b_Member.Update(m_Member);

                        // For MSex values other than 0 or 1 this stays null, and the string
                        // concatenation adds nothing to the greeting.
                        string MSex = null;
                        if(m_Member.MSex==0)
                            MSex = "女士";
                        else if(m_Member.MSex==1)
                            MSex = "先生";
                        // The dialog script is written before the mail is sent. A mail failure
                        // still reaches the catch, after history and balance are already saved.
                        DBUtility.JavaScript.WriteJs("closeDialog('Reject Success!');", this.Page);
                        if (!string.IsNullOrEmpty(m_Member.MMail))
                        {
                            string MMail, Title;
                            MMail = m_Member.MMail;
                            Title = "交换礼品通知";
                            System.Text.StringBuilder content = new System.Text.StringBuilder();
                            content.Append("尊敬的"+m_Member.MName+MSex+"：\r\n您于"+DateTime.Now+ "在我们店使用您的" + g_Integral.ToString()+"积分换取"+ddlGifts.SelectedItem.Text+ gCount +"个，感谢您的惠顾。");
                            content.Append("\r\n本邮件为会员积分系统自动发送，如有影响您的地方，请与本系统管理员admin@mail.example联系！");
                            DBUtility.MyMail.SendMail("noreply@mail.example", MMail, null, null, Title, content.ToString(), "1");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the exchange, such as bad number input or overflow, is
                    // shown as an alert with its message.
                    FenveVex.DBUtility.JavaScript.Alert(ex.Message, this.Page);
                }
            }
            else
            {
                FenveVex.DBUtility.JavaScript.Alert("您还没有选择礼品。", this.Page);
            }
        }

        public Member_ChangeGifts()
        {
        }
    }
}
