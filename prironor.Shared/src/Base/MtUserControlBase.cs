/*
 * A base WinForms user control that runs a staged initialization pipeline, tracks an active state
 * driven by focus, sends busy and progress displays to a hosting ViewBase form, and provides
 * property-change notification helpers. Initialize first caches services taken from MEF. It then
 * calls overridable hooks in a fixed order: InitializeStart, InitializeDataBindings,
 * InitializeValidation, InitializeEnd. The binding and validation stages run once until
 * ClearInitializationFlags resets their flags. Validation rules gathered by the hook go into a
 * ValidationService that is created on demand, and ValidateChildren consults that service. Enter
 * and Leave events pass through SetActive so that subclasses can override the resulting state, and
 * disposal unregisters the control from the default Messenger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using NLog;

namespace prironor.Shared.Base
{
    public class MtUserControlBase : UserControl, IMtUserControl, INotifyPropertyChanged, IMtViewModelParent
    {
        #region Fields
        /// <summary>
        /// One static logger is shared by every instance and subclass, and it is named after the
        /// application log rather than the control type.
        /// </summary>
        protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);
        private IButtonControl _acceptButton;
        private IButtonControl _cancelButton;
        private global::prironor.Theme.DefaultTheme _defaultTheme1;
        #endregion

        #region Constructors
        protected MtUserControlBase()
        {
            Enter += OnControlEnter;
            Leave += OnControlLeave;
            DoubleClick += OnDoubleClick;
            Disposed += OnDisposed;   
            // The transparency flag is read when Load fires, so SetTransparentBackground only has
            // an effect if a subclass calls it before the control loads, for example in its
            // constructor.
            Load += (s, e) =>
            {
                if (IsTransparentBackground)
                {
                    this.SuspendLayout();
                    SetLabelsTransparent();
                    this.ResumeLayout(); 
                }
            };
        }



        #endregion

        #region Properties

        protected VmServicePkg VmSvcPkg { get; private set; }
        protected IExceptionService ExceptionSvc { get; private set; }
        protected IViewService ViewSvc { get; private set; }
        protected IInputService InputSvc { get; private set; }
        protected ISecurityService SecuritySvc { get; private set; }
        public ValidationService ValidationSvc { get; private set; } 
        protected bool IsActive { get; set; }
        /// <summary>
        /// Set by SetFormBusy and SetFormBusyProgressBar even when no ViewBase form is found, so
        /// this flag can report busy while no overlay is visible.
        /// </summary>
        new protected bool IsBusy { get; private set; }
        protected MtViewModelBase ActiveViewModel { get; set; }
        protected bool IsInitializing { get; set; }
        protected bool IsBindingComplete { get; set; }
        protected bool IsValidationComplete { get; set; }


        private bool IsTransparentBackground { get; set; }
        [DebuggerNonUserCode]
        public sealed override Color BackColor { get; set; }
        #endregion

        #region IMtUserControl implementation
        /// <summary>
        /// These explicit implementations forward to the inherited Control members, so code holding
        /// only IMtUserControl reads and changes the same control state.
        /// </summary>
        string IMtUserControl.Name { get => Name; set => Name = value; }

        void IMtUserControl.Show() => Show();

        void IMtUserControl.Hide() => Hide();

        Point IMtUserControl.Location { get => Location; set => Location = value; }

        Padding IMtUserControl.Margin { get => Margin; set => Margin = value; }

        void IMtUserControl.SuspendLayout() => SuspendLayout();

        void IMtUserControl.ResumeLayout() => ResumeLayout();

        void IMtUserControl.ResumeLayout(bool performLayout) => ResumeLayout(performLayout);
        #endregion

        #region IMtViewModelParent implementation
        Form IMtViewModelParent.FindForm() => FindForm();
        #endregion

        #region Public Methods
        /// <summary>
        /// Each stage returns an IResult, and the first one that is not Ok is returned unchanged.
        /// Any exception is wrapped in an AppError instead of being thrown. An early return leaves
        /// IsInitializing set to true.
        /// </summary>
        public IResult Initialize(params object[] args)
        {
            Log.Debug($@"{Name} ({GetHashCode()}) Initialize...");

            try
            {
                IsInitializing = true;
                // Runs before InitializeStart so that every hook can already use ExceptionSvc,
                // ViewSvc, InputSvc and SecuritySvc.
                SetVmServicePkg();

                Log.Debug("InitializeStart...");
                var result = InitializeStart(args);
                if (!result.IsOk)
                    return result;

                // On a second Initialize call, InitializeStart and InitializeEnd run again but
                // this block is skipped. This keeps bindings from being added twice.
                if (!IsBindingComplete)
                {
                    Log.Debug("InitializeDataBindings...");
                    result = InitializeDataBindings();
                    if (!result.IsOk)
                        return result;

                    // The flag is set only after the hook succeeds, so a failed binding stage is
                    // tried again on the next Initialize call.
                    IsBindingComplete = true;
                }

                if (!IsValidationComplete)
                {
                    Log.Debug("InitializeValidation...");

                    var validationRules = new List<ValidationRule>();
                    // The list is passed by ref, so an override may add rules to it or replace it
                    // entirely. Only the list left in the variable afterwards is used.
                    result = InitializeValidation(ref validationRules);
                    if (!result.IsOk)
                        return result;

                    if (validationRules.Any())
                    {
                        // The service is created only when at least one rule exists. With no
                        // rules, ValidationSvc stays null and ValidateChildren always returns
                        // true. After ClearInitializationFlags, any existing service is reused and
                        // the new rules are added to it.
                        if (ValidationSvc == null)
                            ValidationSvc = new ValidationService();

                        foreach (var rule in validationRules)
                        {
                            ValidationSvc.AddValidationRule(rule);
                        }
                    } 

                    IsValidationComplete = true;
                }

                // Cleared before InitializeEnd, so the end hook sees IsInitializing as false.
                IsInitializing = false;

                 Log.Debug("InitializeEnd...");

                result = InitializeEnd();
                if(!result.IsOk)
                    return result;
                
                Log.Debug($"Done ({GetHashCode()}).");

                return new Ok();
            }
            catch (Exception ex)
            {
                return new AppError("Initialization Failed", ex);
            }
        }

        /// <summary>
        /// Resets the flags so that the next Initialize call runs InitializeDataBindings and
        /// InitializeValidation again.
        /// </summary>
        public virtual void ClearInitializationFlags()
        {
            IsBindingComplete = false;
            IsValidationComplete = false;
            IsInitializing = false;
        }

        protected virtual void SetVmServicePkg()
        {
            // The package is resolved from MEF on the first call only. Later calls return here, so
            // the four cached service properties keep the instances taken from that package.
            if (VmSvcPkg != null) return;

            VmSvcPkg = MefService.GetExportedValue<VmServicePkg>();

            ExceptionSvc = VmSvcPkg.ExceptionSvc;
            ViewSvc = VmSvcPkg.ViewSvc;
            InputSvc = VmSvcPkg.InputSvc;
            SecuritySvc = VmSvcPkg.SecuritySvc;
        }


        public IButtonControl GetCancelButton() => _cancelButton;
        public IButtonControl GetAcceptButton() => _acceptButton;

        /// <summary>
        /// Does not call the base implementation; child validation is left entirely to the rules in
        /// ValidationSvc. The finally block restores the default cursor even if ValidateAll throws.
        /// </summary>
        public override bool ValidateChildren()
        {
            if (ValidationSvc == null)
                return true;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                return ValidationSvc.ValidateAll();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void ChangeUiThread(Action action)
        {
            // Invoke is synchronous, so a background caller blocks until the action has finished
            // on the UI thread. On the UI thread itself, the action runs directly.
            if (InvokeRequired)
                this.Invoke(action);
            else
                action();
        }
        #endregion

        #region Protected Methods
        protected void SetActive(bool isActive)
        {
            // Stores whatever OnSetActive returns, so an override can refuse or force the active
            // state that Enter and Leave request.
            IsActive = OnSetActive(isActive);
        }
        protected void SetTransparentBackground()
        {
            IsTransparentBackground = true;
        }

        protected void SetAcceptButton(IButtonControl button)
        {
            _acceptButton = button;
        }

        protected void SetCancelButton(IButtonControl button)
        {
            _cancelButton = button;
        }

        protected bool CheckArgs(object[] args, params Type[] expected)
        {
            // Checks both count and type. For example, args {"a", 5} against expected {string,
            // int} passes, while {"a"} fails on length. A null element fails because
            // IsInstanceOfType returns false for null. The args array itself must not be null.
            if (args.Length != expected.Length)
                return false;

            for (int i = 0; i < expected.Length; i++)
            {
                if (!expected[i].IsInstanceOfType(args[i]))
                    return false;
            }

            return true;
        }

        public void SetFormBusyProgressBar(bool isBusy, string barText, int startValue = 0)
        {
            // When the control is not hosted in a ViewBase form, the overlay call is skipped, but
            // IsBusy is still updated below.
            var form = FindForm();

            if (form is ViewBase myForm)
                myForm.SetProgressOverlay(isBusy, barText, startValue);
            IsBusy = isBusy;
        }

        public void SetFormBusyProgressValues(int progressPercentage, string text)
        {
            var form = FindForm();

            // Only updates the overlay that is already shown; IsBusy is not changed here.
            if (form is ViewBase myForm)
                myForm.SetProgressOverlayValues(progressPercentage, text);
        }

        public void SetFormBusy(bool isBusy, bool showWaitingBar = false)
        {
            var form = FindForm();

            if (form is ViewBase myForm) myForm.SetBusyOverlay(isBusy, showWaitingBar);
            IsBusy = isBusy;
        }

        public virtual bool SaveChanges()
        {
            // By default, changes are not saved: the call is logged and false is returned.
            var msg = Name + " has not implemented the SaveChanges method.";
            Log.Debug(msg);
            return false;
        }

        public virtual void CancelChanges()
        {
        }

        public virtual void SetInitialCursorPosition()
        {
        }

        #endregion

        #region Overridable Methods
        /// <summary>
        /// Overrideable. Use this to handle initialization stuff.
        /// </summary>
        protected virtual IResult InitializeStart(object[] args)
        {
            return new Ok();
        }

        protected virtual IResult InitializeEnd()
        {
            return new Ok();
        }

        /// <summary>
        /// Overrideable. Use this to handle viewModel and view binding.
        /// </summary>
        protected virtual IResult InitializeDataBindings()
        {
            return new Ok();
        }

        /// <summary>
        /// The default adds no rules, which means Initialize never creates a ValidationService.
        /// </summary>
        protected virtual IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            return new Ok();
        }
       
        protected virtual bool OnSetActive(bool isActive)
        {
            // By default, the requested state is accepted as given.
            return isActive;
        }

        protected virtual IDto GetDebugPropertyDto()
        {
            // Returning null turns off the debug dialog that opens on Ctrl+double-click.
            return null;
        }
        #endregion

        #region Private Methods
        private void OnDisposed(object sender, EventArgs eventArgs)
        {
            // Removes any message registrations held for this instance, so the Messenger no longer
            // delivers to a disposed control.
            Messenger.Default.Unregister(this);
        }

        private void OnDoubleClick(object sender, EventArgs eventArgs)
        {
            // A plain double-click does nothing; the Control key must be held when it happens.
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                OnShowDebugData();
            }
        }

        private void SetLabelsTransparent()
        {
            foreach (var ctl in this.Controls)
            {
                if (ctl is Telerik.WinControls.UI.RadLabel)
                    ((Telerik.WinControls.UI.RadLabel) ctl).BackColor = Color.Transparent;
            }
        }

        private void OnControlEnter(object sender, EventArgs e)
        {
             SetActive(true);
        }

        private void OnControlLeave(object sender, EventArgs e)
        {
             SetActive(false);
        }

        private void OnShowDebugData()
        {
            var propertyDto = GetDebugPropertyDto();
            if (propertyDto == null) return;

            var viewParm = new ViewDataTDto<IDto>(propertyDto);
            // Resolves IViewService straight from MEF instead of using ViewSvc, so the dialog also
            // works on a control that was never initialized. The dialog opens with ParentForm as
            // its owner.
            var viewSvc = MefService.GetExportedValue<IViewService>();
            viewSvc.OpenDialogWithParm("PropertyView", viewParm, ParentForm);
        }
        #endregion

        #region PropertyChanged Implementation
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local keeps a handler removed by another thread from
            // causing a null call between the check and the invoke.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
             var handler = PropertyChanged;
             if (handler == null)
                 return;
                     
             // The name is resolved only when there is a subscriber, which avoids walking the
             // expression tree for nothing.
             var propertyName = GetPropertyName(propertyExpression);
             handler(this, new PropertyChangedEventArgs(propertyName));
         }
        
        public string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
                throw new ArgumentNullException("propertyExpression");

            // For example, () => Title yields "Title". A method call such as () => GetTitle()
            // fails this check, and a field access such as () => _title fails the PropertyInfo
            // check below.
            var body = propertyExpression.Body as MemberExpression;
            if (body == null)
                throw new ArgumentException("Invalid argument", "propertyExpression");

            var propertyInfo = body.Member as PropertyInfo;
            if (propertyInfo == null)
                throw new ArgumentException("Argument is not a property", "propertyExpression");

            return propertyInfo.Name;
        }
         
        protected bool SetValue<TT>(ref TT oldValue, TT newValue, [CallerMemberName] string propertyName = null)
        {
            // Uses the default equality comparer for the type. Equal values raise no event and
            // return false. For example, setting 3 over 3 returns false, while setting 4 over 3
            // stores 4, raises PropertyChanged with the caller's property name, and returns true.
            if (EqualityComparer<TT>.Default.Equals(oldValue, newValue))
                return false;
            oldValue = newValue;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected bool SetValue<TT>(Expression<Func<TT>> propertyExpression, ref TT oldValue, TT newValue)
        {
            // Same comparison as above, but the event name comes from the expression, which throws
            // if the expression is not a property access.
            if (EqualityComparer<TT>.Default.Equals(oldValue, newValue))
                return false;
            oldValue = newValue;
            RaisePropertyChanged(propertyExpression);
            return true;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the event handlers attached in the
            // constructor are left in place.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _defaultTheme1 = new global::prironor.Theme.DefaultTheme();
            this.SuspendLayout();
            // 
            // MtUserControlBase
            // 
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MtUserControlBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
