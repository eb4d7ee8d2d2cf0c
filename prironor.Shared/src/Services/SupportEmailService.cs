/*
 * Builds error reports, information-file e-mails and password reset e-mails, then sends them over
 * SMTP using the default e-mail profile read through the data service. The public methods compose
 * a subject and body and pass them to Send, which checks the address, loads the profile and sets
 * up the client. The information-file senders first build a zip with GetSystemInfoZipFile in a
 * fresh temporary folder, attach it, and delete the folder once sending ends. Error reports and
 * the zip both carry the text from GetProgramSummary.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Sends the e-mails the program itself writes: error and system information reports to
    /// support, and password resets to users. Mail goes out through the database's default e-mail
    /// profile (its SMTP server, sender and credentials).
    /// </summary>
    [Export(typeof(ISupportEmailService))]
    public class SupportEmailService : MtServiceBase, ISupportEmailService
    {
        #region Constants

        /// <summary>
        /// Every support report is sent to this address; the user's own address only ever becomes
        /// the reply-to.
        /// </summary>
        public const string SupportEmailAddress = "support@vendor-help.example";

        #endregion

        #region Fields

        private readonly IDataService _dataSvc;

        #endregion

        #region Constructor

        /// <summary>
        /// The composition container supplies the data service. Send uses it to read e-mail
        /// profiles, and GetProgramSummary uses it for the database profile name.
        /// </summary>
        [ImportingConstructor]
        public SupportEmailService(IDataService dataSvc)
        {
            _dataSvc = dataSvc;
        }

        #endregion

        #region ISupportEmailService

        public IResult SendSupportEmail(DatabaseErrorDto dbErrorDto)
        {
            var body = new StringBuilder();
            body.AppendLine("Error:");
            body.AppendLine(dbErrorDto.ErrorMessage);
            body.AppendLine();
            body.AppendLine("User comments:");
            body.AppendLine(dbErrorDto.Comments);
            body.AppendLine();
            body.Append(GetProgramSummary());

            // The user's address is the reply-to, not the sender, since mail always leaves from
            // the profile's From address. A blank user address simply adds no reply-to.
            return Send(SupportEmailAddress, dbErrorDto.UserEmail, $"{ApplicationService.ApplicationName} error report", body.ToString(), null);
        }

        public IResult SendSystemInfoFile(string fromEmailAddress, string userComments)
        {
            return SendInfoFile(fromEmailAddress, userComments, "system information");
        }

        public IResult SendDatabaseInfoFile(string fromEmailAddress, string userComments)
        {
            return SendInfoFile(fromEmailAddress, userComments, "database information");
        }

        /// <summary>
        /// Writes the zip of the program's logs and configuration into the folder; Ok carries the
        /// file's path.
        /// </summary>
        public IResult GetSystemInfoZipFile(string filePath)
        {
            try
            {
                // The name carries the log name and a timestamp to the second, so a call at
                // 14:05:09 ends in _140509.zip. Create mode fails if the file already exists, and
                // that failure comes back as AppError.
                string zipFile = Path.Combine(filePath, $"{ApplicationService.ApplicationLogName}_SystemInfo_{DateTime.Now:yyyyMMdd_HHmmss}.zip");

                using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    // The summary entry's writer is closed before AddFolder opens more entries,
                    // because an archive in Create mode allows only one open entry at a time.
                    ZipArchiveEntry summary = zip.CreateEntry("SystemInfo.txt");

                    using (var writer = new StreamWriter(summary.Open()))
                    {
                        writer.Write(GetProgramSummary());
                    }

                    // Folders that are missing or unset add nothing, so the zip may hold only
                    // SystemInfo.txt.
                    AddFolder(zip, ApplicationService.DefaultLogDirectory, "Logs", "*.log");
                    AddFolder(zip, ApplicationService.ConfigDirectory, "Config", "*.ini");
                }

                // The archive is disposed above before the path is returned, so the file is
                // complete when a caller attaches it.
                return new Ok(zipFile);
            }
            catch (Exception ex)
            {
                return new AppError("The system information file could not be created.", ex);
            }
        }

        public IResult SendPasswordResetEmail(ForgotPwdDto dto)
        {
            // The temporary password is turned into plain text only to build this body.
            string body = $"The password for user {dto.UserName} of {ApplicationService.ApplicationName} has been reset.{Environment.NewLine}{Environment.NewLine}" +
                          $"Temporary password: {SecureStringService.ConvertSecureStringToString(dto.SecurePass)}{Environment.NewLine}{Environment.NewLine}" +
                          "Please log in and change this password.";

            // No reply-to is set. An empty user address makes Send return AppError without reading
            // the profile.
            return Send(dto.UserEmail, null, $"{ApplicationService.ApplicationName} password reset", body, null);
        }

        public void Dispose()
        {
        }

        #endregion

        #region Private Methods

        private IResult SendInfoFile(string fromEmailAddress, string userComments, string description)
        {
            // A GUID folder for each call keeps repeated or concurrent sends from colliding on the
            // zip name.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            try
            {
                IResult zip = GetSystemInfoZipFile(folder);

                // A failed zip is returned unchanged, and the finally block still removes the
                // folder.
                if (zip.IsError)
                {
                    return zip;
                }

                string body = $"{description} from {fromEmailAddress}{Environment.NewLine}{Environment.NewLine}User comments:{Environment.NewLine}{userComments}";

                // Send disposes the message, and with it the attachment's open file, before
                // returning, so the folder can be deleted below.
                return Send(SupportEmailAddress, fromEmailAddress, $"{ApplicationService.ApplicationName} {description}", body, (string)zip.OkReturnValue);
            }
            finally
            {
                // Runs after success, AppError or an exception, and removes the zip together with
                // the folder.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// AppError when no default e-mail profile exists or the server refuses the message.
        /// </summary>
        private IResult Send(string toAddress, string replyToAddress, string subject, string body, string attachmentFile)
        {
            // Checked first, so a blank address fails without touching the database.
            if (string.IsNullOrWhiteSpace(toAddress))
            {
                return new AppError("No e-mail address is available to send to.");
            }

            EmailProfileDto profile;

            try
            {
                // Takes the first profile marked default and not deleted. If several qualify, the
                // collection order decides.
                profile = _dataSvc.GetCollection<EmailProfileDto>((object)null).FirstOrDefault(p => p.IsDefault && !p.IsDeleted);
            }
            catch (Exception ex)
            {
                return new AppError("The e-mail settings could not be read.", ex);
            }

            if (profile == null || string.IsNullOrEmpty(profile.SmtpServerAddress))
            {
                return new AppError("No default e-mail profile is set up. Please set up an e-mail profile to send e-mail.");
            }

            try
            {
                // A profile port of zero or below falls back to 25 for the client created next.
                using (var message = new MailMessage())
                using (var client = new SmtpClient(profile.SmtpServerAddress, profile.SmtpServerPort > 0 ? profile.SmtpServerPort : 25))
                {
                    // An invalid From, To or reply-to address throws here and is returned as the
                    // "could not be sent" AppError.
                    message.From = new MailAddress(profile.FromAddress, profile.FromName);
                    message.To.Add(toAddress);

                    if (!string.IsNullOrWhiteSpace(replyToAddress))
                    {
                        message.ReplyToList.Add(replyToAddress);
                    }

                    message.Subject = subject;
                    message.Body = body;

                    if (attachmentFile != null)
                    {
                        message.Attachments.Add(new Attachment(attachmentFile));
                    }

                    // Either the SSL flag or the STARTTLS flag in the profile turns on EnableSsl.
                    client.EnableSsl = profile.IsSmtpSsl || profile.IsSmtpStartTls;

                    // Without a user name, no credentials are set on the client.
                    if (!string.IsNullOrEmpty(profile.SmtpUserName))
                    {
                        client.Credentials = new NetworkCredential(profile.SmtpUserName, profile.SmtpPassword);
                    }

                    client.Send(message);
                }

                // Only a successful send is logged; failures reach the caller as AppError.
                Log.Info($"E-mail \"{subject}\" sent to {toAddress}.");
                return new Ok();
            }
            catch (Exception ex)
            {
                return new AppError("The e-mail could not be sent.", ex);
            }
        }

        private string GetProgramSummary()
        {
            var text = new StringBuilder();
            // The null-conditional reads leave a missing version or data service as an empty field
            // instead of throwing.
            text.AppendLine($"Program: {ApplicationService.ApplicationName} {ApplicationService.ApplicationVersion?.VersionString}");
            text.AppendLine($"Required database version: {ApplicationService.RequiredDatabaseVersion?.VersionString}");
            text.AppendLine($"Database profile: {_dataSvc?.CurrentDatabaseProfileName}");
            text.AppendLine($"Operating system: {Environment.OSVersion}");
            text.AppendLine($"Runtime: {Environment.Version}");
            // Local time, as is the timestamp in the zip file name.
            text.AppendLine($"Created: {DateTime.Now}");
            return text.ToString();
        }

        private static void AddFolder(ZipArchive zip, string folder, string entryFolder, string pattern)
        {
            // A null, empty or absent folder adds nothing instead of failing the whole zip.
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }

            // Only files directly in the folder that match the pattern are added; subfolders are
            // not searched.
            foreach (string file in Directory.GetFiles(folder, pattern))
            {
                // Log files are open for writing, so they are read with sharing allowed.
                using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Stream target = zip.CreateEntry(entryFolder + "/" + Path.GetFileName(file)).Open())
                {
                    // Each entry is named with entryFolder and the file name, such as
                    // Logs/app.log, so logs and configuration stay apart inside the zip.
                    source.CopyTo(target);
                }
            }
        }

        #endregion
    }
}
