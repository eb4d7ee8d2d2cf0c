using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using prironor.Shared.DTOs.Email;

namespace prironor.Mail.Services
{
    /// <summary>
    /// One connection to the SMTP server of an email profile: SSL from the start or STARTTLS, then
    /// a login with the profile's user name and password when the server offers one. Messages are
    /// built by System.Net.Mail and handed over here, since Mono's SmtpClient secures a connection
    /// with TLS 1.0 only and System.Net.Mail has no SSL from the start.
    /// </summary>
    internal sealed class SmtpSession : IDisposable
    {
        private const int Timeout = 30000;
        private readonly TcpClient _client = new TcpClient();
        private Stream _stream;

        public SmtpSession(EmailProfileDto profile)
        {
            var host = profile.SmtpServerAddress;
            if (!_client.ConnectAsync(host, profile.SmtpServerPort > 0 ? profile.SmtpServerPort : 25).Wait(Timeout))
            {
                throw new IOException("The server did not answer.");
            }

            _client.ReceiveTimeout = Timeout;
            _client.SendTimeout = Timeout;
            _stream = _client.GetStream();
            if (profile.IsSmtpSsl && !profile.IsSmtpStartTls)
            {
                _stream = StartTls(_stream, host);
            }

            Reply(null, 220);
            var features = Reply("EHLO " + Dns.GetHostName(), 250);
            if (profile.IsSmtpStartTls)
            {
                Reply("STARTTLS", 220);
                _stream = StartTls(_stream, host);
                features = Reply("EHLO " + Dns.GetHostName(), 250);
            }

            if (string.IsNullOrEmpty(profile.SmtpUserName) || !features.Contains("AUTH"))
            {
                return;
            }

            if (features.Contains("PLAIN"))
            {
                Reply("AUTH PLAIN " + Base64("\0" + profile.SmtpUserName + "\0" + profile.SmtpPassword), 235);
            }
            else
            {
                Reply("AUTH LOGIN", 334);
                Reply(Base64(profile.SmtpUserName), 334);
                Reply(Base64(profile.SmtpPassword), 235);
            }
        }

        /// <summary>
        /// Sends the message to its To, Cc and Bcc addresses. A recipient the server refuses
        /// fails the whole message (SmtpFailedRecipientException) and leaves the session usable.
        /// </summary>
        public void Send(MailMessage mail)
        {
            var lines = ToMime(mail);
            Reply($"MAIL FROM:<{mail.From.Address}>", 250);
            foreach (var address in mail.To.Concat(mail.CC).Concat(mail.Bcc))
            {
                try
                {
                    Reply($"RCPT TO:<{address.Address}>", 250);
                }
                catch (SmtpException ex) when ((int)ex.StatusCode >= 500)
                {
                    Reply("RSET", 250);
                    throw new SmtpFailedRecipientException(ex.StatusCode, address.Address, ex.Message);
                }
            }

            Reply("DATA", 354);
            var data = new StringBuilder();
            foreach (var line in lines)
            {
                // A line that starts with a dot is sent with one more (RFC 5321 4.5.2).
                data.Append(line.StartsWith(".") ? "." + line : line).Append("\r\n");
            }

            Write(data.ToString());
            Reply(".", 250);
        }

        public void Dispose()
        {
            try
            {
                Reply("QUIT", 221);
            }
            catch (Exception)
            {
                // The server may already have closed the connection.
            }

            _stream?.Dispose();
            _client.Close();
        }

        /// <summary>
        /// The message as System.Net.Mail writes it (headers, MIME parts, no Bcc), by way of its
        /// pickup-directory delivery.
        /// </summary>
        private static string[] ToMime(MailMessage mail)
        {
            var dir = Path.Combine(Path.GetTempPath(), "prironor-mail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (var writer = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = dir })
                {
                    writer.Send(mail);
                }

                return File.ReadAllLines(Directory.GetFiles(dir).Single(), Encoding.UTF8);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        private static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));

        /// <summary>
        /// The server's certificate is checked as System.Net checks it (ServicePointManager).
        /// </summary>
        private static Stream StartTls(Stream stream, string host)
        {
            var ssl = new SslStream(stream, false, ServicePointManager.ServerCertificateValidationCallback);
            ssl.AuthenticateAsClient(host);
            return ssl;
        }

        private void Write(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            _stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Sends one command (none for the greeting) and reads the reply, all its lines; a reply
        /// with another code than the one expected is an SmtpException with the server's text.
        /// </summary>
        private string Reply(string command, int expected)
        {
            if (command != null)
            {
                Write(command + "\r\n");
            }

            var reply = new StringBuilder();
            string line;
            do
            {
                line = ReadLine();
                reply.AppendLine(line);
            }
            while (line.Length > 3 && line[3] == '-');

            int.TryParse(line.Length >= 3 ? line.Substring(0, 3) : line, out var code);
            // 251: the server takes a recipient it forwards.
            if (code != expected && !(expected == 250 && code == 251))
            {
                throw new SmtpException((SmtpStatusCode)code, reply.ToString().Trim());
            }

            return reply.ToString();
        }

        private string ReadLine()
        {
            var line = new StringBuilder();
            int b;
            while ((b = _stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }

            if (b < 0 && line.Length == 0)
            {
                throw new IOException("The server closed the connection.");
            }

            return line.ToString();
        }
    }
}
