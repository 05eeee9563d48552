using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;

namespace FenveVex.DBUtility
{
    /// <summary>
    /// Sends a mail with the SMTP settings of web.config (system.net/mailSettings). Mono's SmtpClient
    /// reads only the network settings from there, so the delivery method is applied here.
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
                SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                smtp.DeliveryMethod = settings.DeliveryMethod;
                smtp.PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                mail.IsBodyHtml = format != "1";
                mail.BodyEncoding = System.Text.Encoding.UTF8;
                mail.SubjectEncoding = System.Text.Encoding.UTF8;
                smtp.Send(mail);
            }
        }
    }
}
