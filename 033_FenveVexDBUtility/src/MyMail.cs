using System.Net.Mail;

namespace FenveVex.DBUtility
{
    /// <summary>
    /// Sends a mail with the SMTP settings of web.config (system.net/mailSettings).
    /// </summary>
    public class MyMail
    {
        /// <param name="format">"1": plain text, as the callers' bodies break lines with \r\n; anything else: HTML</param>
        public static void SendMail(string from, string to, string cc, string bcc, string subject, string body, string format)
        {
            using (MailMessage mail = new MailMessage(from, to, subject, body))
            using (SmtpClient smtp = new SmtpClient())
            {
                if (!string.IsNullOrEmpty(cc))
                {
                    mail.CC.Add(cc);
                }
                if (!string.IsNullOrEmpty(bcc))
                {
                    mail.Bcc.Add(bcc);
                }
                mail.IsBodyHtml = format != "1";
                mail.BodyEncoding = System.Text.Encoding.UTF8;
                mail.SubjectEncoding = System.Text.Encoding.UTF8;
                smtp.Send(mail);
            }
        }
    }
}
