#region Using Directives


using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SystemListParentChildUserControl : MtUserControlBase
    {
        #region Constructors and Destructors

        public SystemListParentChildUserControl()
        {
            
            InitializeComponent();
        }

        #endregion

        #region Properties
        public string WindowTitle { get; private set; }
        #endregion

        #region Local Variables

        /// <summary>
        /// Keeps track of the parent and child controls already loaded, by type, so they are reused
        /// instead of being created again.
        /// </summary>
        private readonly Dictionary<Type, IListMaintParentUserControl> _loadedParentControls = new Dictionary<Type, IListMaintParentUserControl>();
        /// <summary>
        /// Keyed by the control's concrete type, so each parent or child editor type is created at
        /// most once and later requests reuse the same instance.
        /// </summary>
        private readonly Dictionary<Type, IListMaintChildUserControl> _loadedChildControls = new Dictionary<Type, IListMaintChildUserControl>();
        /// <summary>
        /// Child panel height for each loaded child editor type, taken from its designed height.
        /// </summary>
        private readonly Dictionary<Type, int> _childPanelHeights = new Dictionary<Type, int>();

        protected IListMaintParentUserControl ParentUserControl;
        protected IListMaintChildUserControl ChildUserControl;

        private ISaveCloseButtonControl _buttonBar;
        private prironor.Shared.DTOs.Picklists.SystemListDefinitionDto _currentListDefinition;
        /// <summary>
        /// Lower bound for the child panel height when a child editor reports a smaller height.
        /// </summary>
        private const int MinChildPanelHeight = 50;
        private Func<object[]> _getChildArgsFunc;
        private Func<object[]> _getParentArgsFunc;
        #endregion

        #region Local Methods

        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly the button bar followed by the list definition; anything else
            // returns an invalid-argument error.
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl), typeof(SystemListDefinitionDto)))
                return new AppErrorInvalidArg(GetType().Name,"Invalid parameter.");

            _buttonBar = (ISaveCloseButtonControl)args[0];
            _currentListDefinition = (SystemListDefinitionDto) args[1];

            WindowTitle = _currentListDefinition.DisplayName;

            return new Ok();
        }

        /// <summary>
        /// Call before calling Initialize to set the object[] to pass to the child User Control when it is initialized.
        /// </summary>
        /// <param name="getFunction"></param>
        public void SetChildArgumentsGetter(Func<object[]> getFunction)
        {
            // The getter is stored and called later during initialization, so it must be set
            // before InitializeParentChild runs.
            _getChildArgsFunc = getFunction;
        }

        /// <summary>
        /// Call before calling Initialize to set the object[] to pass to the parent User Control when it is initialized.
        /// </summary>
        /// <param name="getFunction"></param>
        public void SetParentArgumentsGetter(Func<object[]> getFunction)
        {
            _getParentArgsFunc = getFunction;
        }

        /// <summary>
        /// Call to clear out the functions that are used to get the initialization args.
        /// </summary>
        public void ClearParentChildArgumentsGetters()
        {
            _getChildArgsFunc = null;
            _getParentArgsFunc = null;
        }

        /// <summary>
        /// Initializes the Parent/Child list maintenance user control for the selected list.
        /// </summary>
        /// <typeparam name="TDto"></typeparam>
        /// <typeparam name="TParent"></typeparam>
        /// <typeparam name="TChild"></typeparam>
        /// <returns></returns>
        public IResult InitializeParentChild<TDto, TParent, TChild>()
            where TDto : class, ISystemListRecordDto, new()
            where TParent : class, IListMaintParentUserControl, new()
            where TChild : class, IListMaintChildUserControl, new()
        {
            try
            {
                // The form is marked busy while controls are created and initialized; the finally
                // block clears it on both success and early error returns.
                SetFormBusy(true, false);
                SetParentControl<TParent>();
                SetChildControl<TChild>();
                var r = InitializeAndLinkParentChild<TDto>();
                if (r.IsError)
                    return r;
            }
            finally
            {
                SetFormBusy(false, false);
            }

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Save and cancel go only to the child editor, which holds the record being edited;
            // ChildUserControl must have been set by InitializeParentChild first.
            return ChildUserControl.SaveChanges();
        }

        public override void CancelChanges()
        {
            ChildUserControl.CancelChanges();
        }
        #endregion

        #region Helpers

        public void Reset()
        {
            // Clearing the initialization flags and getters lets the next InitializeParentChild
            // call initialize everything again with fresh arguments.
            ClearInitializationFlags();

            ClearParentChildArgumentsGetters();

            if (ParentUserControl != null)
            {
                HideParentControl();

                // Bindings are removed before the cached control is reused so the next
                // initialization does not add duplicate bindings.
                BindingService.RemoveCascade((Control)ParentUserControl);
                ParentUserControl.ClearInitializationFlags();
            }
            
            if (ChildUserControl != null)
            {
                HideChildControl();
                BindingService.RemoveCascade((Control)ChildUserControl);
                ChildUserControl.ClearInitializationFlags();
                
            }
            
        }

        public void HideParentControl()
        {
            ParentUserControl?.Hide();
        }

        public void HideChildControl()
        {
            ChildUserControl?.Hide();
        }

        #endregion

        #region Local Methods

        private IMtUserControl FindLoadedParentControl(Type listControlType)
        {
            if (_loadedParentControls.ContainsKey(listControlType))
                return _loadedParentControls.First(p => p.Key == listControlType).Value;

            return null;
        }

        private IMtUserControl FindLoadedChildControl(Type listControlType)
        {
            if (_loadedChildControls.ContainsKey(listControlType))
                return _loadedChildControls.First(p => p.Key == listControlType).Value;

            return null;
        }

        /// <summary>
        /// Returns the object[] used to initialize the child control.
        /// </summary>
        /// <returns></returns>
        private object[] GetChildInitializationArgs()
        {
            if (_getChildArgsFunc != null)
            {
                // A supplied getter replaces the default arguments entirely, so it must include
                // the button bar itself if the child needs it.
                return _getChildArgsFunc();
            }
            // Matches the single button-bar argument that the child editors check for.
            return new object[] { _buttonBar };
        }

        /// <summary>
        /// Returns the object[] used to initialize the parent control.
        /// Returns an empty array (instead of null) if no getter is set.
        /// </summary>
        /// <returns></returns>
        private object[] GetParentInitializationArgs()
        {
            if (_getParentArgsFunc != null)
            {
                return _getParentArgsFunc();
            }
            // An empty array rather than null, so parent argument checks receive a value they can
            // inspect.
            return new object[] {};
        }

        private void SetParentControl<TParent>() 
            where TParent : class, IListMaintParentUserControl, new()
        {
            //Find if it's already loaded.
            var parentUserControl = FindLoadedParentControl(typeof(TParent));
            if (parentUserControl != null)
            {
                // A cached control is already docked in ParentPanel, so it only has to be shown
                // again.
                ParentUserControl = (IListMaintParentUserControl)parentUserControl;
                ParentUserControl.Show();
            }
            else
            {
                ParentUserControl = MefService.GetExportedValue<TParent>();
                // Cached by the runtime type, which is the type TParent was requested as, so later
                // lookups with typeof(TParent) find it.
                _loadedParentControls.Add(ParentUserControl.GetType(), ParentUserControl);
                var control = ParentUserControl as Control;
                if (control != null)
                {
                    ParentPanel.Controls.Add(control);
                    // Dock is set after the control is added to the panel so it fills the panel's
                    // current size.
                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        private void SetChildControl<TChild>()
            where TChild : class, IListMaintChildUserControl, new()
        {
            //Find if it's already loaded.
            var childUserControl = FindLoadedChildControl(typeof(TChild));
            if (childUserControl != null)
            {
                ChildUserControl = (IListMaintChildUserControl)childUserControl;
                AdjustPanels(_childPanelHeights[ChildUserControl.GetType()]);
                ChildUserControl.Show();
            }
            else
            {
                ChildUserControl = MefService.GetExportedValue<TChild>();
                // The panel height is set from the child's designed height, which is recorded when
                // the control is first created and applied again when a cached child is reused. For
                // example, a child 62 pixels high gives a panel height of 62 plus the panel's
                // vertical padding, and a child 30 pixels high is raised to 50.
                var max = ChildUserControl.Size.Height;
                AdjustPanels(Math.Max(MinChildPanelHeight, max));
                _childPanelHeights[ChildUserControl.GetType()] = Math.Max(MinChildPanelHeight, max);
                _loadedChildControls.Add(ChildUserControl.GetType(), ChildUserControl);
                var control = ChildUserControl as Control;
                if (control != null)
                {
                    ChildPanel.Controls.Add(control);
                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                }
            }
        }

        private IResult InitializeAndLinkParentChild<TDto>()
            where TDto : class, ISystemListRecordDto, new()
        {
            //Initialize the user controls.
            ChildUserControl.ClearInitializationFlags();

            ParentUserControl.ClearInitializationFlags();

            // The child is initialized before the parent, and linking happens only after both
            // succeed; the first error is returned unchanged.
            var r = ChildUserControl.Initialize(GetChildInitializationArgs());
            if (r.IsError)
                return r;
            r = ParentUserControl.Initialize(GetParentInitializationArgs());
            if (r.IsError)
                return r;

            //Now link the parent/child together

            r = MefService.GetExportedValue<IListMaintHelper>()
                .LinkParentAndChild<TDto>(ParentUserControl, ChildUserControl, true);
            if (r.IsError)
                return r;

            return new Ok();
        }

        private void AdjustPanels(int childHeight)
        {
            // The panel's vertical padding is added so the child keeps its full height inside the
            // panel.
            ChildPanel.Height = childHeight + ChildPanel.Padding.Vertical;

        }

        #endregion
    }
}
