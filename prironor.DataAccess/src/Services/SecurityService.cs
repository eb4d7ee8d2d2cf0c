using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DataAccess.Services;

/// <summary>
/// Exported to MEF as ISecurityService. Record locking stays off until a LicenseAppliedMessage
/// arrives, and security rules stay off until a load returns at least one rule.
/// </summary>
[Export(typeof(ISecurityService))]
public class SecurityService : MtServiceBase, ISecurityService
{
    private bool _initComplete;
    private bool _isSecurityInUse;
    private BindingList<UserSecurityRulesDto> _userSecurityRules;
    private bool _useRecordLocking;

    [ImportingConstructor]
    public SecurityService(IExceptionService exceptionSvc, IDataService dataSvc)
    {
        ExceptionSvc = exceptionSvc;
        DataSvc = dataSvc;
        // The service subscribes to license messages so that a multi-user license turns record
        // locking on.
        Messenger.Default.Register<LicenseAppliedMessage>(this, ProcessLicenseAppliedMessage);
    }

    #region Properties

    private IDataService DataSvc { get; }
    private IExceptionService ExceptionSvc { get; }
    #endregion

    #region Interface Implementations
    public IResult Initialize()
    {
        // Rules load only on the first call. Later changes need ReloadRules. A first load that
        // fails is reported and leaves the service uninitialized, so the next call loads again.
        if (!_initComplete)
        {
            ReloadRules();
            if (_userSecurityRules == null)
            {
                return new DbError("Unable to load the security rules.");
            }
        }

        _initComplete = true;
        return new Ok();
    }

    public void ReloadRules()
    {
        try
        {
            _userSecurityRules = DataSvc.GetCollection<UserSecurityRulesDto>(DataSvc.CurrentUserId, ApplicationService.IsProfessionalVersion, true);
        }
        catch (Exception ex)
        {
            ExceptionSvc.HandleException(ex);
            // If loading fails, the exception handler is called and the previous state is kept. On
            // first use security stays off, so every check passes.
            return;
        }

        // A load that returns no rules leaves the earlier in-use flag as it was. Once set, the
        // flag is never cleared here.
        if (_userSecurityRules.Any())
        {
            _isSecurityInUse = true;
        }

        Log.Info("Security rules loaded for " + DataSvc.CurrentUserName + ".");
    }

    public bool CheckAllowed(SecurityKey ruleKeyword)
    {
        return CheckAllowed(ruleKeyword, false);
    }

    public bool CheckAllowed(SecurityKey ruleKeyword, bool showError)
    {
        // Security not in use?
        if (!_isSecurityInUse)
        {
            return true;
        }

        // Always allow action?
        if (ruleKeyword == SecurityKey.None)
        {
            return true;
        }

        // Determine if rule exists... The rule's keyword is compared by value, so a name the
        // callers use for an original keyword (an alias in SecurityKey) finds that keyword's rule.
        UserSecurityRulesDto rule = _userSecurityRules.FirstOrDefault(p => System.Enum.TryParse(p.Keyword, out SecurityKey key) && key == ruleKeyword);

        // Lack of explict rule means permission allowed.
        bool allowed = rule is null || rule.IsAllowed;

        Log.Debug($"Security check for rule  {ruleKeyword} {(allowed ? "passed" : "failed")} for {DataSvc.CurrentUserName}.");

        if (!allowed & showError)
        {
            ShowGeneralMessage();
        }
        return allowed;
    }

    public void ShowGeneralMessage()
    {
        Messenger.Default.Send(new NotificationWarningMessage("Your security settings do not allow you to perform this action."));
    }

    public void SetRecordLocking(bool useLocking)
    {
        // Turning locking off releases every record through WorkspaceTypeEnum.All and id 0, while
        // the flag still says whether locks were being taken (UnlockRecord does nothing without it).
        if (!useLocking)
        {
            // unlock all records...
            UnlockRecord(WorkspaceTypeEnum.All, 0);
            Log.Info("Record locking disabled.");
        }

        _useRecordLocking = useLocking;

        if (useLocking)
        {
            Log.Info("Record locking enabled.");
        }
    }

    public bool LockRecord(WorkspaceTypeEnum workspaceType, int recordId, string recordName)
    {
        if (!_useRecordLocking)
        {
            // With locking off, every record counts as available.
            return true;
        }

        Log.Info($"{workspaceType} record {recordName} ({recordId}) locked by {DataSvc.CurrentUserName}.");

        var dto = DataSvc.Get<RecordLockDto>((int) workspaceType, recordId, DataSvc.CurrentUserId);

        // IsLocked is read as "the lock is held by the current user", so true means the caller may
        // edit. Otherwise the lock holder's name and time are shown and false is returned.
        if (dto.IsLocked)
        {
            return true;
        }

        // Notify user record is unavailable...
        Messenger.Default.Send(new NotificationRecordLockedMessage(dto.LockedByName, dto.LockedOn.GetValueOrDefault()));

        return false;
    }

    public void UnlockRecord(WorkspaceTypeEnum workspaceType, int recordId)
    {
        if (!_useRecordLocking)
        {
            return;
        }

        Log.Info($"{workspaceType} id {recordId} unlocked by {DataSvc.CurrentUserName}.");

        // Call DB procedure to unlock record.
        var result = DataSvc.Command(new UnlockRecordCommand(workspaceType, recordId));

        // An unlock failure goes to the exception service and is not returned to the caller.
        if (result.IsError)
        {
            ExceptionSvc.HandleErrorResult(result);
        }
    }

    public bool IsAdministratorUser()
    {
        // Before login the id is below 1, so this only logs a note and still returns the flag.
        if (DataSvc.CurrentUserId < 1)
        {
            Log.Info("Security Service cannot determine user administrator status prior to login!");
        }
        return DataSvc.CurrentUserIsAdmin;
    }
    #endregion

    #region Methods
    private void ProcessLicenseAppliedMessage(LicenseAppliedMessage msg)
    {
        SetRecordLocking(msg.License.IsMultiUser);
    }
    #endregion
}
