/*
 * Prepares a diagnostics package for the support team and either emails it or saves a zip file to
 * a folder the user picks. OnInitialize sets IsEmailAvailable from an internet check and builds
 * the instructions from _viewData.Source. EmailNow checks the reply-to address, passes Comments
 * through HtmlToTextHelper and calls the send method that matches the source. Outcomes reach the
 * user as messenger notifications, and errors go through ExceptionSvc.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using System;
using System.IO;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.Base;

namespace prironor.Shared.ViewModels
{
    public class SystemInfoViewModel : MtViewModelBase
    {
        #region Properties

        private readonly ISupportEmailService _emailSvc;
        private readonly ViewDataSystemInfoDto _viewData;
        private readonly IDirectoryService _directorySvc;

        private string _replyToAddress;

        private string _description;
        private string _comments;
        private bool _isEmailAvailable;

        /// <summary>
        /// Computed, so it is re-read only when a change notification for it is raised.
        /// </summary>
        public bool IsSendAllowed => !string.IsNullOrEmpty(ReplyToAddress) && IsEmailAvailable;
        public bool IsSaveAllowed => true;

        public string ReplyToAddress
        {
            get => _replyToAddress;
            set
            {
                SetValue(ref _replyToAddress, value);
                // IsSendAllowed depends on this value, so its change is announced as well.
                RaisePropertyChanged("IsSendAllowed");
            }
        }

        public string Description
        {
            get => _description;
            set => SetValue(ref _description, value);
        }

        public string Comments
        {
            set => SetValue(ref _comments, value);
            get => _comments;
        }

        public bool IsEmailAvailable
        {
            get => _isEmailAvailable;
            set => SetValue(ref _isEmailAvailable, value);
        }

        #endregion

        public SystemInfoViewModel(VmServicePkg svcPkg,
            IDirectoryService directorySvc,
            ViewDataSystemInfoDto viewData) : base(svcPkg)
        {
            _directorySvc = directorySvc;
            _viewData = viewData;
            // Built here from DataSvc rather than injected.
            _emailSvc = new SupportEmailService(DataSvc);
        }

        protected override IResult OnInitialize(object[] args)
        {
            string description;
            // Source chooses both this wording and, in EmailNow, which send method is called.
            if (_viewData.Source == InfoRequestSource.UsingInformation)
            {
                description = "system information";
            }
            else
            {
                description = $"error information for the {_viewData.DbProfile.ProfileName} database";
            }

            // With no connection the text directs the user to save a file; with one, it directs
            // them to send by email.
            if (!InternetHelper.IsInternetConnectionAvailable(false))
            {
                IsEmailAvailable = false;
                Description = $"This will create a file of {description} that can be sent to the support team to help diagnose a problem. The file will contain information from various program logs and configuration files.\n\nComplete the following fields and click Save to File.";
            }
            else
            {
                IsEmailAvailable = true;
                Description = $"This will collect and send {description} to the support team to help diagnose a problem. The data will contain information from various program logs and configuration files.\n\nComplete the following fields and click Email Now.";
            }

            return new Ok();
        }

        public void EmailNow()
        {
            IResult result = null;
            // The wait cursor covers validation and sending, and it is released when the using
            // block exits, including on the early returns.
            using (new CursorWait())
            {
                // An empty address skips both checks and is passed to the send call as it is.
                if (!string.IsNullOrEmpty(ReplyToAddress))
                {
                    // Addresses containing either of these domains are refused, and the user is
                    // asked to enter their own.
                    if (ReplyToAddress.Contains("vendor-help.example") || ReplyToAddress.Contains("product-site.example"))
                    {
                        var myMsg = new NotificationOkMessage("Please use your own email address.");
                        prironor.Mvvm.Messenging.Messenger.Default.Send(myMsg);
                        return;
                    }

                    var validEmail = RegExHelpers.IsValidEmail(ReplyToAddress);
                    if (!validEmail)
                    {
                        var myMsg = new NotificationOkMessage("Email Address is not properly formatted or not valid.");
                        prironor.Mvvm.Messenging.Messenger.Default.Send(myMsg);
                        return;
                    }
                }

                string myHtml = null;
                // The converter is disposed as soon as Comments has been converted.
                using (var myConverter = new HtmlToTextHelper())
                {
                    myHtml = myConverter.Convert(Comments);
                }

                if (_viewData.Source == InfoRequestSource.UsingInformation)
                {
                    result = _emailSvc.SendSystemInfoFile(ReplyToAddress, myHtml);
                }
                else
                {
                    result = _emailSvc.SendDatabaseInfoFile(ReplyToAddress, myHtml);
                }
            }
            // On error the form stays open so the user can retry; it closes only after a
            // successful send.
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            var message = new NotificationOkMessage("Email sent!");
            prironor.Mvvm.Messenging.Messenger.Default.Send(message);
            ParentForm.Close();
        }

        public bool SaveChanges()
        {
            // Directory.Exists is false for a null or empty path, so a browse that returns neither
            // an existing folder nor a path ends here with false.
            string folderName = _directorySvc.BrowseForFolder(null, null, true);
            if (!Directory.Exists(folderName)) return false;

            // The system-info zip is requested whatever the Source. Its OkReturnValue is shown to
            // the user as the saved location.
            var contents = _emailSvc.GetSystemInfoZipFile(folderName);
            if (contents.IsError)
            {
                ExceptionSvc.HandleErrorResult(contents);
                return false;
            }

            // The message names the saved file location and the support address to send the file
            // to.
            var message = new NotificationOkMessage(string.Format("File saved to {0}\n\nPlease email this file to {1}", contents.OkReturnValue, "support@vendor-help.example"));
            prironor.Mvvm.Messenging.Messenger.Default.Send(message);
            return true;
        }
    }
}
