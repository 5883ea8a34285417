/*
 * Holds SMTP settings and one message to send. GetDefaults reads the host, port, user, decrypted
 * password, sender and copy address from option rows, keyed by name under the configuration's
 * current option id. It also sets a test subject and a timestamped body. IsConfigured treats the
 * settings as usable only when From passes the email check.
 */
using CALNELIA.Validation;
using FenneLia.Model;
using FenneLia.Validation;
using System;
using System.Collections.Generic;

namespace FenneLia.ModelLocal
{
    public class MailCfg
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Pass { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// A public field, not a property; it starts empty so callers can add file names without a
        /// null check.
        /// </summary>
        public List<string> AttachFileNames = new List<string>();

        public bool IsConfigured()
        {
            FenneLiaVal v = new FenneLiaVal(null);
            return v.IsEmail(
                new ValParamObject() { Val = this.From }
            ).IsValid;
        }

        /// <summary>
        /// Finds the row by the pair of current option id and key. Find returns null when no row
        /// matches, so a missing key throws when .Val is read.
        /// </summary>
        private static string GetPod(FenneLiaEntities ctx, string key)
        {
            return ctx.OpcPod.Find(Cfg.Instance.IDPod, key).Val;
        }

        public static MailCfg GetDefaults(FenneLiaEntities ctx)
        {
            // To is left empty for the caller to fill. Convert.ToInt32 turns a null MailPort value
            // into port 0 and throws on non-numeric text.
            return new MailCfg()
            {
                Host = GetPod(ctx, "MailHost"),
                Port = Convert.ToInt32(GetPod(ctx, "MailPort")),
                UserName = GetPod(ctx, "MailUser"),
                Pass = CALNELIA.Utility.StringCipher.Decrypt(GetPod(ctx, "MailPass")),
                From = GetPod(ctx, "MailFrom"),
                To = "",
                Cc = GetPod(ctx, "MailCC"),
                Subject = "Testni mail iz programa FenneLia 3.1",
                Body = "Testna poruka poslana iz programa FenneLia " + DateTime.Now.ToString("ddd, dd.MM.yyyy HH:mm:ss") + ".",
                AttachFileNames = new List<string>()
            };
        }

    }
}
