/*
 * SMTP connection settings with one cached SmtpClient. Every settings setter disposes the cached
 * client, so the next Client read builds a fresh one from the current values. SendEmail uses that
 * client and turns failures into an Error prompt instead of throwing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Mail;
using Mongoose.Common;
using Mongoose.Common.Attributes;
using Mongoose.Process.Resources;
using SxL.Common;

namespace Mongoose.Process.Smtp
{
    public class SmtpMailer : ITraversable, IDisposable
    {
        [Required]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                // Dropping the client means the next send uses the new user name rather than a
                // client built with the old one.
                DisposeClient();
            }
        }

        [Required]
        [EncryptedString]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                DisposeClient();
            }
        }

        [Required]
        public string SmtpServerAddress
        {
            get
            {
                return _smtpServerAddress;
            }
            set
            {
                _smtpServerAddress = value;
                DisposeClient();
            }
        }

        [Range(0, int.MaxValue)]
        public int SmtpServerPort
        {
            get
            {
                return _smtpServerPort;
            }
            set
            {
                _smtpServerPort = value;
                DisposeClient();
            }
        }

        public SmtpDeliveryMethod MailDeliveryMethod
        {
            get
            {
                return _smtpDeliveryMethod;
            }
            set
            {
                _smtpDeliveryMethod = value;
                DisposeClient();
            }
        }
        private string _userName;
        private string _password;
        private string _smtpServerAddress;
        private int _smtpServerPort;

        [DefaultValue("Network")]
        private SmtpDeliveryMethod _smtpDeliveryMethod;

        protected SmtpClient Client
        {
            // Built lazily with SSL always enabled, a 10,000 ms timeout, and the current
            // credentials and delivery method.
            get { return _client ?? (_client = new SmtpClient(SmtpServerAddress, SmtpServerPort) { Credentials = new NetworkCredential(UserName, Password), EnableSsl = true, DeliveryMethod = MailDeliveryMethod, Timeout = 10000 }); }
        }

        /// <summary>
        /// Disposes any cached client and clears the field so the next Client read rebuilds it;
        /// with no client it only clears the field.
        /// </summary>
        private void DisposeClient()
        {
            if (_client != null)
            {
                _client.Dispose();
            }

            _client = null;
        }

        /// <summary>
        /// Returns (true, null) after a successful send, or (false, prompt) after logging the
        /// exception.
        /// </summary>
        public Tuple<bool, Prompt> SendEmail(MailMessage message)
        {
            try
            {
                Client.Send(message);
            }
            catch (Exception e)
            {
                Logger.LogError(LogCategory.Processor, e);
                var prompt = e.ToPrompt(PromptSeverity.Error);

                // The match ignores case. For a timeout, the prompt gains the ImplicitSSLPrompt
                // resource text after two spaces.
                if (e.Message.ToLower().Contains("timed out"))
                {
                    prompt.Message = prompt.Message + string.Format("  {0}", Prompts.ImplicitSSLPrompt);
                }
                return new Tuple<bool, Prompt>(false, prompt);
            }

            return new Tuple<bool, Prompt>(true, null);
        }

        private SmtpClient _client;
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private bool _disposed;

        /// <summary>
        /// The _disposed flag makes repeated disposal do nothing; only the disposing path releases
        /// the client.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    DisposeClient();
                }
                _disposed = true;
            }
        }


    }
}
