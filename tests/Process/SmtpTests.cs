// The sample class Mongoose.Process.Test (NullProcessor.cs) hides the namespace of the test helper
// assembly, so that assembly is referenced under an alias.
extern alias ProcessTest;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Mongoose.Common;
using Mongoose.Process.Smtp;
using NUnit.Framework;
using TestHelpers = ProcessTest::Mongoose.Process.Test.ExtensionMethods;

namespace Tests.Process
{
    /// <summary>
    /// Sends through a real SMTP server on loopback: aiosmtpd (Debian python3-aiosmtpd) with STARTTLS
    /// on a certificate made here, and AUTH for one user.
    /// </summary>
    public class SmtpTests
    {
        private const string User = "mailer";
        private const string Password = "s3cret";
        private string _dir;
        private int _port;
        private System.Diagnostics.Process _server;
        private byte[] _certificate;

        [OneTimeSetUp]
        public void StartServer()
        {
            // Each run gets its own temporary directory; the server script writes delivered
            // messages into its "mail" subdirectory, and StopServer deletes the whole tree.
            _dir = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_dir, "mail"));
            // Makes a self-signed certificate for CN localhost, valid one day; -nodes leaves the
            // key unencrypted so the server can load it without a passphrase.
            Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=localhost -keyout \"{_dir}/key.pem\" -out \"{_dir}/cert.pem\"");
            // The DER bytes are kept so the validation callback can compare them byte for byte
            // with what the server presents.
            _certificate = new X509Certificate2(Path.Combine(_dir, "cert.pem")).RawData;
            // Only the certificate made for this run is trusted.
            ServicePointManager.ServerCertificateValidationCallback = (s, certificate, chain, errors) => certificate != null && Enumerable.SequenceEqual(certificate.GetRawCertData(), _certificate);

            // Binding to port 0 lets the OS pick a free loopback port; the listener is stopped
            // right away so the server script can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Arguments go to the script in this order: port, certificate, key, user, password,
            // mail directory. Stdin is redirected because closing it is how StopServer ends the
            // server.
            _server = System.Diagnostics.Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{FindScript()}\" {_port} \"{_dir}/cert.pem\" \"{_dir}/key.pem\" {User} {Password} \"{_dir}/mail\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // Blocks until the script's first output line; anything other than "ready", or end of
            // stream, fails the whole fixture.
            Assert.AreEqual("ready", _server.StandardOutput.ReadLine(), "the SMTP server did not start");
        }

        [OneTimeTearDown]
        public void StopServer()
        {
            // The validation callback is process-wide, so it is cleared to keep it from reaching
            // other fixtures.
            ServicePointManager.ServerCertificateValidationCallback = null;
            if (_server != null)
            {
                // The server stops when its stdin closes.
                _server.StandardInput.Close();
                // Gives the server ten seconds to exit after stdin closes, then kills it.
                if (!_server.WaitForExit(10000)) _server.Kill();
                _server.Dispose();
            }
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The password is a parameter so one test can authenticate and another can be refused;
        /// every recipient list is filled so the envelope carries all three.
        /// </summary>
        private SmtpEmail CreateEmail(string password) => new SmtpEmail
        {
            UserName = User,
            Password = password,
            SmtpServerAddress = "127.0.0.1",
            SmtpServerPort = _port,
            FromAddress = "sender@example.test",
            Subject = "Room 12 in use",
            Body = "Booked until 14:00.",
            To = new List<string> { "to@example.test" },
            Cc = new List<string> { "cc@example.test" },
            Bcc = new List<string> { "bcc@example.test" }
        };

        [Test]
        public void SmtpEmailIsDeliveredOverStartTls()
        {
            using (var email = CreateEmail(Password))
            {
                TestHelpers.NullPropertyAndValidate(email, "Subject");
                var result = email.SendEmail();
                // On failure the returned prompt's message becomes the assertion text.
                Assert.IsTrue(result.Item1, result.Item2?.Message);
                Assert.IsNull(result.Item2);
            }

            // Single fails unless exactly one message has been delivered so far, so this must be
            // the first successful send in the fixture.
            var text = File.ReadAllText(Directory.GetFiles(Path.Combine(_dir, "mail")).Single());
            // Envelope recipients are expected in To, Cc, Bcc order, including the Bcc address.
            StringAssert.Contains("X-Envelope-To: to@example.test,cc@example.test,bcc@example.test", text);
            StringAssert.Contains("Subject: Room 12 in use", text);
            StringAssert.Contains("Booked until 14:00.", text);

            // Without Cc or Bcc lists the mail goes to its To addresses alone.
            using (var email = CreateEmail(Password))
            {
                email.Cc = null;
                email.Bcc = null;
                Assert.IsTrue(email.SendEmail().Item1);
            }
            // The second delivery lands in "2.eml"; the trailing CRLF proves no Cc or Bcc address
            // follows the To address.
            StringAssert.Contains("X-Envelope-To: to@example.test\r\n", File.ReadAllText(Path.Combine(_dir, "mail", "2.eml")));
        }

        [Test]
        public void RefusedSendComesBackAsFailedTupleWithPrompt()
        {
            // The server refuses AUTH with this password, and SendEmail reports it as a false
            // result with a prompt instead of throwing.
            using (var email = CreateEmail("wrong"))
            {
                var result = email.SendEmail();
                Assert.IsFalse(result.Item1);
                Assert.AreEqual(PromptSeverity.Error, result.Item2.Severity);
                // 535 is the SMTP reply code for failed authentication.
                StringAssert.Contains("535", result.Item2.Message);
            }
        }

        private static string FindScript()
        {
            // Walks up from the test output directory toward the root and returns the first
            // Process/smtp_server.py found.
            for (var dir = new DirectoryInfo(TestContext.CurrentContext.TestDirectory); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "Process", "smtp_server.py");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("Process/smtp_server.py");
        }

        private static void Run(string file, string arguments)
        {
            using (var process = System.Diagnostics.Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Stderr is read to the end before waiting, so a full pipe cannot stall the child;
                // the text itself is discarded.
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.AreEqual(0, process.ExitCode, file + " failed");
            }
        }
    }
}
