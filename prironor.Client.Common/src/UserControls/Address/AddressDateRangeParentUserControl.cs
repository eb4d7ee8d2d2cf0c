/*
 * Lists the date ranges that belong to one address and lets the user add, edit and delete them.
 * InitializeStart takes the parent AddressDto, gets the date range service through MEF, and builds
 * the parent view model from both. Only after that view model initializes without error is it
 * registered with the base list control. The title, buttons and grid sort are then set.
 */
using prironor.Client.Common.ViewModels.Address;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.UserControls.Address
{
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class AddressDateRangeParentUserControl : MtListMaintParentUserControl
    {
        IAddressDateRangeService _dateRangeService;

        private IListMaintParentViewModel<AddressDateRangeDto> SourceVm { get; set; }

        public AddressDateRangeParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Returns an invalid-argument error unless CheckArgs accepts args against the single type
        /// AddressDto.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(AddressDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            AddressDto parentRecord = (AddressDto)args[0];

            _dateRangeService = MefService.GetExportedValue<IAddressDateRangeService>();

            SourceVm = new AddressDateRangeParentViewModel(VmSvcPkg, parentRecord, _dateRangeService);

            IResult resultViewModel = SourceVm.Initialize(this);

            if (resultViewModel.IsError)
            {
                return resultViewModel;
            }

            // Registration comes after Initialize, so the base control never receives a view model
            // that failed to initialize.
            SetSourceViewModel(SourceVm, true);

            WindowTitle = "Date Ranges";

            SetupButtons();

            gvList.SetSort<AddressDateRangeDto>();

            return resultViewModel;
        }

        private void SetupButtons()
        {
            // Add, edit and delete are all allowed, and each uses SecurityKey.None as its security
            // keyword.
            ListMaintButtonBarSettingsDto buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AddSecurityKeyword = SecurityKey.None,
                EditSecurityKeyword = SecurityKey.None,
                DeleteSecurityKeyword = SecurityKey.None
            };

            SetVisibleButtons(buttonSettings);
        }
    }
}
