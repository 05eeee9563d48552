/*
 * Records a member's purchase from a dialog page and tells the member about it. On first load it
 * looks up the member by the ID query value and shows the name and balance. On the button click it
 * reloads that member, works out points from the member's card rate, adds the points and spend to
 * the totals, takes any amount paid from the balance, and saves. It then closes the dialog, writes
 * a history row and emails the member if an address is on file. Any exception in the click handler
 * is shown to the user as an alert.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenveVex.DBUtility;
using FenveVex.BLL;
using FenveVex.Model;
using System.Text;
namespace FenveVex.Web.Member
{
    public class Member_AddConsume : BasePage, IRequiresSessionState
    {
       protected Label lblUserName;
       protected Label lblMoney;
       protected TextBox txtUseMoney;
       protected RegularExpressionValidator RegularExpressionValidator1;
       protected TextBox txtConsumeMoney;
       protected RequiredFieldValidator RequiredFieldValidator2;
       protected RegularExpressionValidator RegularExpressionValidator2;
       protected Button btnAdd;
       protected HtmlForm form1;

       private FenveVex.BLL.Membership b_Member = new FenveVex.BLL.Membership();
       /// <summary>
       /// Filled in Page_Load, but page fields are not kept across postbacks, so btnAdd_Click loads
       /// the member again.
       /// </summary>
       private FenveVex.Model.Membership m_Member = new FenveVex.Model.Membership();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The labels are filled only on the first request and are not refreshed after a
            // postback.
            if (!IsPostBack)
            {
                if (Request["ID"] != null)
                {
                    // int.Parse throws on an ID that is not numeric, and Page_Load has no catch.
                    m_Member = b_Member.GetModel(int.Parse(Request["ID"]));
                    if (m_Member != null)
                    {
                        lblUserName.Text = m_Member.MName;
                        lblMoney.Text = string.Format("{0:F2}", m_Member.MEnableMoney);
                      

                    }
                }
            }
        }
        

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {

                // The paid amount is parsed as an int, so a value such as "1.5" throws a
                // FormatException, which the catch below shows as an alert.
                if (decimal.Parse(txtConsumeMoney.Text) < 0 || (!string.IsNullOrEmpty(this.txtUseMoney.Text) && int.Parse(txtUseMoney.Text) < 0))
                {
                    FenveVex.DBUtility.JavaScript.Alert("金额不能为负数，请重新填写。", this.Page);
                    return;
                }

                int integral = 0;
                FenveVex.BLL.Card b_Card = new FenveVex.BLL.Card();
                FenveVex.Model.Card m_Card = new Model.Card();
                // The stored record is read again so the totals build on current values, not on
                // values from page load.
                m_Member =  b_Member.GetModel(int.Parse(Request["ID"]));
                // A CardID of 0 is treated as no card, and the points stay 0.
                if (m_Member.CardID != 0)
                {
                   
                    m_Card = b_Card.GetModel(m_Member.CardID);
                    if (m_Card != null)
                    {

                        // The cast cuts off the fraction. For example, a CardPer of 0.5 and a
                        // spend of 99.9 give 49.95, stored as 49 points.
                        integral = (int)((m_Card.CardPer * decimal.Parse(txtConsumeMoney.Text) / 1));
                    }
                }
                
                // The totals are changed in memory before the balance check, but they reach the
                // database only through the Update call below.
                m_Member.MTotalIntegral += integral;
                m_Member.MTotalConsume += decimal.Parse(txtConsumeMoney.Text);
                if (!string.IsNullOrEmpty(this.txtUseMoney.Text))
                {
                    // The stored balance must cover the amount used. Using more is rejected, and the
                    // method returns before anything is saved.
                    if (m_Member.MEnableMoney >= int.Parse(txtUseMoney.Text))
                    {
                        m_Member.MEnableMoney -= int.Parse(txtUseMoney.Text);
                    }
                    else
                    {
                        FenveVex.DBUtility.JavaScript.Alert("会员存款金额不够，请重新填写。", this.Page);
                        return;
                    }

                }

                // The member is saved before the history row and the email, so an exception after
                // this point leaves the saved update in place.
                b_Member.Update(m_Member);


                FenveVex.DBUtility.JavaScript.WriteJs("closeDialog('Reject Success!');", this.Page);

                FenveVex.Model.AddConsumeHistory m_AddConsumeHistory = new Model.AddConsumeHistory();
                FenveVex.BLL.AddConsumeHistory b_AddConsumeHistory = new BLL.AddConsumeHistory();

                m_AddConsumeHistory.AddOrConsume = decimal.Parse(txtConsumeMoney.Text);
                // If this session value is missing, the ToString call throws, and the catch shows
                // the error message.
                m_AddConsumeHistory.AdminName = Session["JMAdmin"].ToString();
                m_AddConsumeHistory.CreatDate = DateTime.Now;
                m_AddConsumeHistory.MID = m_Member.MID;
                m_AddConsumeHistory.MName = m_Member.MName;
                m_AddConsumeHistory.Type = 2;
                m_AddConsumeHistory.Integral = integral;
                b_AddConsumeHistory.Add(m_AddConsumeHistory);
                // strSex stays null for any value other than 0 or 1, so nothing is added after the
                // name.
                string strSex=null;
                if (m_Member.MSex==0)
                {
                    strSex="女士";
                }
                else if (m_Member.MSex ==1)
                {
                    strSex="先生";
                }
               
                if (!string.IsNullOrEmpty(m_Member.MMail) )
                {

                    string email =m_Member.MMail;
                    string subject = "消费通知";

                    StringBuilder sb = new StringBuilder();
                    // The message uses the spend as typed, this purchase's points and the new
                    // total already added above.
                    sb.Append("尊敬的"+m_Member.MName+strSex+"："+"\r\n"+"您于"+DateTime.Now+"在我们店消费"+txtConsumeMoney.Text+"元，本次积分为："+integral.ToString()+"，总积分："+m_Member.MTotalIntegral.ToString()+"，感谢您的惠顾。");
                    
                         sb.Append("\r\n"+"本邮件为会员积分系统自动发送，如有影响您的地方，请与本系统管理员admin@mail.example联系！");
                        MyMail.SendMail("notice@mail.example", email, null, null, subject, sb.ToString(),"1");
                }
            }
            catch (Exception ex)
            {
                FenveVex.DBUtility.JavaScript.Alert(ex.Message, this.Page);
            }
           

        }
    }
}
