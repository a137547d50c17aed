/*
 * Email settings layered on SmtpMailer. SendEmail builds a MailMessage from the subject, body,
 * priority and addresses, then sends it through the inherited client. It reports success, or
 * failure with an Error prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;
using Mongoose.Common;
using Mongoose.Common.Attributes;

namespace Mongoose.Process.Smtp
{
    public class SmtpEmail : SmtpMailer
    {
        [Required]
        [MaxLength(255)]
        public string Subject { get; set; }

        [DefaultValue("Normal")]
        public MailPriority Priority { get; set; }

        public string Body { get; set; }

        [CollectionLength(1)]
        public List<string> To { get; set; }

        public List<string> Cc { get; set; }

        public List<string> Bcc { get; set; }

        [Required]
        [EmailAddress]
        public string FromAddress { get; set; }

        public Tuple<bool, Prompt> SendEmail()
        {
            var message = new MailMessage
            {
                From = new MailAddress(FromAddress),
                Priority = Priority,
                Subject = Subject,
                Body = Body
            };
            // To must be non-null, while Cc and Bcc may be null. A malformed address makes
            // MailAddress throw here, outside the inherited send's exception handling, so the
            // exception reaches the caller.
            To.ForEach(x => message.To.Add(new MailAddress(x)));
            Cc?.ForEach(x => message.CC.Add(new MailAddress(x)));
            Bcc?.ForEach(x => message.Bcc.Add(new MailAddress(x)));

            return SendEmail(message);
        }
    }
}
