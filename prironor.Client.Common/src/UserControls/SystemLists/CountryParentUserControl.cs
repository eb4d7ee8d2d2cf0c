/*
 * Countries screen. On initialization it builds a CountryParentViewModel from the base class's
 * VmSvcPkg and starts it against this control. Only when that start succeeds does it bind the view
 * model as the grid source, configure the button bar and sort the grid. An error from the start is
 * returned unchanged and ends setup there. The add, edit, delete and copy buttons are all
 * requested, and copy is gated by the add keyword.
 */
#region Using

using System.ComponentModel;
using System.ComponentModel.Composition;

using prironor.Enum;

using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

using prironor.Client.Common.ViewModels.SystemLists;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Parent list screen for countries with add, edit, delete and copy.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CountryParentUserControl : MtListMaintParentUserControl
    {
        #region Designer Fields

        /// <summary>
        /// Created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        #endregion

        #region Construction and Destruction

        public 
        CountryParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, not from a finalizer path,
        /// and always lets the base class release its own resources afterwards.
        /// </summary>
        protected override void
        Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
        
        #region Private Properties

        /// <summary>
        /// Holds the one instance started in InitializeStart, so the object passed to
        /// SetSourceViewModel is the same one that was initialized.
        /// </summary>
        private
        IListMaintParentViewModel<CountryListDto> 
        SourceVm { get; set; }

        #endregion

        #region Initializaiton

        protected override IResult
        InitializeStart(object[] args)
        {
            // The view model must start before it is handed to the base class.
            SourceVm = new CountryParentViewModel(VmSvcPkg);

            var result = SourceVm.Initialize(this);
            // Returning early leaves the grid unbound and the buttons unset.
            if (result.IsError)
                return result;

            SetSourceViewModel<CountryListDto>(SourceVm);

            SetupButtons();

            // Sorting is applied after the source is set so it acts on the bound list.
            gvList.SetSort<CountryListDto>();

            // On success the start result itself is passed back, so the caller sees the same
            // result object either way.
            return result;
        }

        #endregion

        #region Setup

        private void 
        SetupButtons()
        {
            // Copy uses the add keyword rather than its own, so whoever may add a country may also
            // copy one, and the change right alone does not allow copying.
            var visibleButtons
                = new ListMaintButtonBarSettingsDto
                {
                    AllowAdd = true, 
                    AllowEdit = true, 
                    AllowDelete = true, 
                    AllowCopy = true, 
                    AddSecurityKeyword = SecurityKey.ADD_COUNTRY,
                    EditSecurityKeyword = SecurityKey.CHG_COUNTRY, 
                    DeleteSecurityKeyword = SecurityKey.DEL_COUNTRY,
                    CopySecurityKeyword = SecurityKey.ADD_COUNTRY
                };

            SetVisibleButtons(visibleButtons);            
        }

        #endregion

        #region Component Designer generated code

        private void
        InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
