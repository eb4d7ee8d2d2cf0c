using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Shared.ViewModels
{
    /// <summary>
    /// Behind the database error dialog: shows the error and sends it, with the user's comments
    /// and reply address, to support.
    /// </summary>
    public class DatabaseErrorViewModel : MtViewModelBase
    {
        #region Properties

        private bool _isSaveAllowed;

        public DatabaseErrorDto DbErrorDto { get; }

        /// <summary>
        /// Sending is offered only when an internet connection is available.
        /// </summary>
        public bool IsSaveAllowed
        {
            get => _isSaveAllowed;
            set => SetValue(ref _isSaveAllowed, value);
        }

        #endregion

        public DatabaseErrorViewModel(VmServicePkg svcPkg, DatabaseErrorDto dbErrorDto) : base(svcPkg)
        {
            DbErrorDto = dbErrorDto;
        }

        protected override IResult OnInitialize(object[] args)
        {
            IsSaveAllowed = Helpers.InternetHelper.IsInternetConnectionAvailable(false);
            return new Ok();
        }

        /// <summary>
        /// A failed send is reported as a warning, not through the exception service, so it does
        /// not open another error dialog.
        /// </summary>
        public void SendEmail()
        {
            IResult result;

            using (new Helpers.CursorWait())
            using (ISupportEmailService supportEmailSvc = new SupportEmailService(DataSvc))
            {
                result = supportEmailSvc.SendSupportEmail(DbErrorDto);
            }

            if (result.IsError)
            {
                Messenger.Default.Send(new NotificationWarningMessage(result.Message));
                return;
            }

            Messenger.Default.Send(new NotificationOkMessage("The error report was sent to support. Thank you."));
        }
    }
}
