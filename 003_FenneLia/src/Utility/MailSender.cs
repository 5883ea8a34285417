/*
 * Sends one mail over SMTP using MailCfg and the company MailSSL option. It returns false without
 * sending when MailCfg is not configured, and true once Send returns; send failures propagate as
 * exceptions.
 */
using System.Net;
using System.Net.Mail;
using FenneLia.ModelLocal;

namespace FenneLia.Utility
{
    /// <summary>
    /// Slanje maila preko SMTP poslužitelja iz postavki poduzeća (MailCfg, OpcPod MailSSL).
    /// </summary>
    class MailSender
    {
        public bool SendMail(MailCfg mc)
        {
            if (!mc.IsConfigured())
                return false;

            bool ssl;
            // A missing or non-boolean MailSSL value leaves ssl false.
            bool.TryParse(Cfg.Instance.Cache.GetPod("MailSSL"), out ssl);

            // Disposing the message also disposes its attachments, which releases the files.
            using (var msg = new MailMessage(mc.From, mc.To, mc.Subject, mc.Body))
            using (var smtp = new SmtpClient(mc.Host, mc.Port))
            {
                if (!string.IsNullOrWhiteSpace(mc.Cc))
                    msg.CC.Add(mc.Cc);
                foreach (string file in mc.AttachFileNames)
                    msg.Attachments.Add(new Attachment(file));

                smtp.EnableSsl = ssl;
                smtp.Credentials = new NetworkCredential(mc.UserName, mc.Pass);
                smtp.Send(msg);
            }
            return true;
        }
    }
}
