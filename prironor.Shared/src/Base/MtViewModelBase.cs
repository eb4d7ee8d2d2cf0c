/*
 * Takes the shared services from a VmServicePkg at construction, exposes them to subclasses, and
 * runs a two-flag initialization around the abstract OnInitialize. Initialize stores the parent
 * control, sets IsInitializing and runs the subclass's OnInitialize with the given arguments. Only
 * on a non-error result does it clear IsInitializing and set IsInitComplete. The parent control
 * also leads to the hosting Form and, when it is an IMtUserControl, to the busy indicator that
 * SetBusyOn and SetBusyOff switch through the parent's ChangeUiThread.
 */
using System;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Base
{
    public abstract class MtViewModelBase : ViewModelBase, IMtViewModelBase   

    {
        private string _title;
        private IMtViewModelParent _parentControl;
        private bool _isInitializing;
        private bool _isInitComplete;

        /// <summary>
        /// args is null when called through the single-argument Initialize overload, so
        /// implementations must allow for that.
        /// </summary>
        protected abstract IResult OnInitialize(object[] args);

        protected MtViewModelBase(VmServicePkg svcPkg)
        {
            // svcPkg must not be null; each service is stored once, and the properties have no
            // setters, so they stay fixed for the object's lifetime.
            DataSvc = svcPkg.DataSvc;
            DropDownSvc = svcPkg.DropDownSvc;
            SecuritySvc = svcPkg.SecuritySvc;
            ViewSvc = svcPkg.ViewSvc;
            InputSvc = svcPkg.InputSvc;
            ExceptionSvc = svcPkg.ExceptionSvc;
        }

        public string Title
        {
            get { return _title; }
            set { SetValue(ref _title, value); }
        }

        public IMtViewModelParent ParentControl
        {
            get { return _parentControl; }
            set { SetValue(ref _parentControl, value); }
        }
        
        public Form ParentForm
            => ParentControl?.FindForm();

        protected IDataService DataSvc { get; }
        protected IDropDownListService DropDownSvc { get; }
        protected ISecurityService SecuritySvc { get; }
        protected IViewService ViewSvc { get; }
        protected IInputService InputSvc { get; }
        protected IExceptionService ExceptionSvc { get; }

        /// <summary>
        /// Set while the view model is running its initialization code.
        /// </summary>
        public bool IsInitializing
        {
            get { return _isInitializing; }
            set { SetValue(ref _isInitializing, value); }
        }

        public bool IsInitComplete
        {
            get { return _isInitComplete; }
            set { SetValue(ref _isInitComplete, value); }
        }

        public IResult Initialize(IMtViewModelParent parent)
        {
            return Initialize(parent, null);
        }

        public IResult Initialize(IMtViewModelParent parent, params object[] args)
        {
            IsInitComplete = false;
            ParentControl = parent;
            IsInitializing = true;
            var result = OnInitialize(args);
            // On error, IsInitializing stays true and IsInitComplete stays false, so a failed
            // initialization can be told apart from a finished one.
            if (result.IsError)
                return result;
            IsInitializing = false;
            IsInitComplete = true;

            return result;
        }

        protected bool CheckArgs(object[] args, params Type[] expected)
        {
            // Each position must match its type exactly, so a derived type fails; a null args
            // array or null element throws. Example: args {5, "x"} against int, string gives true.
            if (args.Length != expected.Length) return false;
            for (var i = 0; i < expected.Length; i++)
            {

                if (args[i].GetType() != expected[i]) return false;
            }

            return true;
        }

        protected bool CheckSecurity(SecurityKey keyword, bool showError = false)
        {
            return SecuritySvc.CheckAllowed(keyword, showError);
        }

        protected void SetBusyOff()
        {
            var parent = ParentControl;
            if (parent is IMtUserControl userControl)
            {
                // The busy state is changed through the parent's ChangeUiThread rather than
                // directly from the calling thread.
                ParentControl.ChangeUiThread(() =>
                {
                    userControl.SetFormBusy(false);
                });
                return;
            }

            // Without an IMtUserControl parent, the call only writes a debug log entry.
            Log.Debug($"SetBusyOff was called on a viewmodel ({this}) that has no parent user control.");
        }

        protected void SetBusyOn(bool showWaitingBar = false)
        {
            var parent = ParentControl;
            if (parent is IMtUserControl userControl)
            {
                ParentControl.ChangeUiThread(() =>
                {
                    userControl.SetFormBusy(true, showWaitingBar);
                });
                return;
            }

            Log.Debug($"SetBusyOn was called on a viewmodel ({this}) that has no parent user control.");
        }
    }
}
