/*
 * Adds an amount to a member's balance, logs the top-up and notifies the member. On the first
 * request, Page_Load reads the member ID from the request and shows the member's name. The Add
 * button reloads the member by that ID, adds the entered amount and saves it. It then writes a
 * history row carrying the admin name from session, closes the dialog through script and emails
 * the member if an address is on file. Any exception in the button handler is shown as a browser
 * alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace FenveVex.Web.Member
{
    public class Member_AddMoney : BasePage, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.WebControls.Label lblUserName;
        protected System.Web.UI.WebControls.TextBox txtMoney;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button btnAdd;
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        private FenveVex.BLL.Membership b_Member = new FenveVex.BLL.Membership();
        private FenveVex.Model.Membership m_Member = new FenveVex.Model.Membership();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request["ID"] != null)
                {
                    // If ID is not numeric, int.Parse throws here.
                    m_Member = b_Member.GetModel(int.Parse(Request["ID"]));
                    if (m_Member != null)
                    {
                        lblUserName.Text = m_Member.MName;
                    }
                }
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The member is loaded again because each request gets a fresh page instance, so
                // the value read in Page_Load is gone.
                m_Member = b_Member.GetModel(int.Parse(Request["ID"]));
                // For example, a balance of 100 with input "25.5" becomes 125.5.
                m_Member.MEnableMoney += decimal.Parse(txtMoney.Text);
                b_Member.Update(m_Member);
                FenveVex.Model.AddConsumeHistory model = new FenveVex.Model.AddConsumeHistory();
                FenveVex.BLL.AddConsumeHistory his = new FenveVex.BLL.AddConsumeHistory();
                model.AddOrConsume = decimal.Parse(txtMoney.Text);
                // If this session value is missing, the exception goes to the alert, but the
                // balance update above has already been saved.
                model.AdminName = Session["JMAdmin"].ToString();
                model.CreatDate = DateTime.Now;
                model.MID = m_Member.MID;
                model.MName = m_Member.MName;
                model.Type = 1;
                his.Add(model);
                string sex = null;
                // Only 0 and 1 pick an honorific; any other value leaves sex null, which adds
                // nothing to the greeting.
                if (m_Member.MSex == 0)
                {
                    sex = "女士";
                }
                else if (m_Member.MSex == 1)
                {
                    sex = "先生";
                }
                // The dialog-closing script is queued before the email is sent, so a mail failure
                // still ends in an alert.
                FenveVex.DBUtility.JavaScript.WriteJs("closeDialog('Reject Success!');", this.Page);
                //发送email
                if (!string.IsNullOrEmpty(m_Member.MMail))
                {
                    string receive = m_Member.MMail;
                    string subject = "充值通知";
                    System.Text.StringBuilder sbody = new System.Text.StringBuilder();
                    sbody.Append("尊敬的" + m_Member.MName + sex + "：\r\n" + "我们于" + DateTime.Now + "为您充值" + txtMoney.Text + "元，感谢您的惠顾。"
                        );
                    sbody.Append("\r\n本邮件为会员积分系统自动发送，如有影响您的地方，请与本系统管理员admin@points.example联系！");
                    FenveVex.DBUtility.MyMail.SendMail("notice@points.example", receive, null, null, subject, sbody.ToString(), "1");
                }
            }
            catch (Exception ex)
            {
                // The alert shows only the exception message; steps already completed are not
                // undone.
                FenveVex.DBUtility.JavaScript.Alert(ex.Message, this.Page);
            }
        }
    }
}
