/*
 * Shows the addresses of the record being edited as pages of a page strip, one
 * AddressMaintUserControl per address, and validates, saves and cancels them together.
 * InitializeStart takes the workspace data container and builds the AddressPageViewViewModel.
 * LoadAddresses then creates a page for each loaded address, or one new address when there are
 * none. In the professional version an extra page tagged "<New>" is added; selecting it adds an
 * address instead of switching to it. Child controls report dirty changes, which are gathered by
 * PlaceholderGuid and raised as one OnAddressDirtyChanged flag. Two validation rules require
 * exactly one address marked Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Address
{
    public partial class AddressPageViewUserControl : prironor.Shared.Base.MtUserControlBase
    {
        /// <summary>
        /// Holds the PlaceholderGuids of addresses whose controls last reported dirty.
        /// OnAddressDirtyChanged is raised with whether this list is non-empty.
        /// </summary>
        private readonly List<Guid> _dirtyAddressList = new List<Guid>();
        /// <summary>
        /// Created lazily by CreateAddressUserControl, so it is null until the first address
        /// control is built. The validation tests, SaveChanges and CancelChanges iterate over it.
        /// </summary>
        private List<AddressMaintUserControl> _addressUserControlList;
        /// <summary>
        /// Cached on the first AddNewAddress call: the type flagged IsDefault, or else the first
        /// type in the container's list.
        /// </summary>
        private prironor.Shared.DTOs.Picklists.AddressTypeListDto _defaultAddressType;
        private RadPageViewPage _newPageOptionPage;

        public AddressPageViewUserControl()
        {
            InitializeComponent();

            this.SetTransparentBackground();

            // Unsubscribing before subscribing keeps each handler attached at most once.
            this.AddressPages.PageRemoved -= AddressPages_OnPageViewPageRemoved;
            this.AddressPages.SelectedPageChanging -= AddressPageViewOnSelectedPageChanging;

            this.AddressPages.PageRemoved += AddressPages_OnPageViewPageRemoved;
            this.AddressPages.SelectedPageChanging += AddressPageViewOnSelectedPageChanging;

            // The zero-sized label serves only as the target control for the two address
            // validation rules.
            this.lblPageViewError.Width = 0;
            this.lblPageViewError.Height = 0;
        }

        public event EventHandler<bool> OnAddressDirtyChanged;

        #region PROPERTIES

        private prironor.Client.Common.Base.WorkspaceDataContainerBase DataContainer { get; set; }
        private prironor.Client.Common.ViewModels.Address.AddressPageViewViewModel SourceVm { get; set; }

        /// <summary>
        /// Computed on each read by calling ValidateChildren, so SaveChanges validates afresh every
        /// time it runs.
        /// </summary>
        public bool IsSaveAllowed => ValidateChildren();

        #endregion

        #region METHODS

        #region BASE CONTROL METHODS

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(prironor.Client.Common.Base.WorkspaceDataContainerBase)))
            {
                return new prironor.Shared.Results.AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The <New> page goes in at index 0 before any address is loaded. Because
            // LoadAddresses then inserts pages from index 0 upward, <New> ends up after all the
            // loaded addresses.
            if (ApplicationService.IsProfessionalVersion)
            {
                AddNewPageOption();
            }

            this.DataContainer = (prironor.Client.Common.Base.WorkspaceDataContainerBase)args[0];
            var rateService = MefService.GetExportedValue<IAddressDateRangeService>();
            this.SourceVm = new prironor.Client.Common.ViewModels.Address.AddressPageViewViewModel(this.VmSvcPkg, this.DataContainer, rateService);
            var result = this.SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Fails when any address page cannot be created.
            if (!LoadAddresses())
            {
                return new AppError("Address load failed.");
            }

            this.AddressPages.Text = "<New>";

            return result;
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule = new ValidationRule
            {
                TargetControl = this.lblPageViewError,
                ErrorMessage = "Please mark one address as the Current address.",
                ValidationTest = () =>
                {
                    // Passes when at least one control reports its address as Current.
                    if (this._addressUserControlList.FirstOrDefault(p => p.GetIsCurrentAddress()) == null)
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = this.lblPageViewError,
                ErrorMessage = "More than one address is marked as the Current address. Only one address can be Current.",
                ValidationTest = () =>
                {
                    // Returns false on the second Current control found, so two or more fail this
                    // rule. Zero passes here and is caught by the first rule instead.
                    int currentCount = 0;
                    foreach (var userControl in this._addressUserControlList)
                    {
                        if (userControl.GetIsCurrentAddress())
                        {
                            if (currentCount > 0)
                            {
                                return false;
                            }
                            currentCount++;
                        }
                    }
                    return true;
                }
            };
            rules.Add(rule);

            return new prironor.Shared.Results.Ok();
        }

        #endregion

        public bool SaveChanges(int parentRecordId)
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            // Date ranges are processed in the view model before any control's SaveAddress is
            // called. A failure stops the save at that point.
            if (!this.SourceVm.ProcessDateRanges())
            {
                return false;
            }

            // Stops at the first control whose save fails, so controls earlier in the list may
            // already have saved.
            foreach (var userControl in this._addressUserControlList)
            {
                if (!userControl.SaveAddress(parentRecordId))
                {
                    return false;
                }
            }

            return true;
        }

        public override void CancelChanges()
        {
            foreach (var userControl in this._addressUserControlList)
            {
                userControl.CancelChanges();
            }
        }

        #region PRIVATE

        private bool LoadAddresses()
        {
            // Stays 0 when no address is Current, so the first page is selected. When several are
            // Current, the last one wins.
            int currentAddressIndex = 0;

            if (!this.SourceVm.AddressList.Any())
            {
                if (!AddNewAddress())
                {
                    return false;
                }
            }
            else
            {
                // Caps the number of pages at 999 in the professional version and at 1 otherwise.
                // Addresses past the cap get no page or control.
                int maxRecords = ApplicationService.IsProfessionalVersion ? 999 : 1;

                int j = 0;
                foreach (var addressDto in this.SourceVm.AddressList)
                {
                    if (j == maxRecords)
                    {
                        break;
                    }

                    var page = CreateAddressPage(addressDto);
                    if (page == null)
                    {
                        return false;
                    }

                    if (addressDto.IsCurrentAddress)
                    {
                        currentAddressIndex = j;
                    }
                    // Inserting at j keeps the pages in list order, ahead of the <New> page.
                    this.AddressPages.Pages.Insert(j, page);

                    j++;
                }
            }

            // When no addresses existed, AddNewAddress put its page at index 0, so index 0 selects
            // it.
            this.AddressPages.SelectedPage = this.AddressPages.Pages[currentAddressIndex];

            return true;
        }

        private bool AddNewAddress()
        {
            if (this._defaultAddressType == null)
            {
                this._defaultAddressType = DataContainer.AddressTypeList.FirstOrDefault(p => p.IsDefault);
                if (this._defaultAddressType == null)
                {
                    // Enumerable.First throws when the container's address type list is empty.
                    this._defaultAddressType = DataContainer.AddressTypeList.First();
                }
            }

            AddressDto newAddress = null;
            bool isDirty = false;

            // For a professional dues workspace whose reference data holds a MemberDto, the new
            // address starts as a copy of that member's Current address. The copy gets id 0, is
            // unlinked from the database and has no date ranges. It is marked dirty because it
            // already carries data.
            if (this.DataContainer.WorkspaceType == WorkspaceTypeEnum.DuesProfessional
                && this.DataContainer.ReferenceData != null
                && this.DataContainer.ReferenceData.TryGetValue(ReferenceDataType.Member, out var referenceData))
            {
                var parentDto = referenceData as prironor.Shared.DTOs.Members.MemberDto;
                if (parentDto != null)
                {
                    var all = this.SourceVm.GetAddressList(parentDto.MemberId, 1);
                    var select = all.FirstOrDefault(p => p.IsCurrentAddress);

                    if (select != null)
                    {
                        newAddress = Mapper.DeepClone(select);
                        newAddress.AddressId = 0;
                        newAddress.IsLinkedToDatabase = false;
                        newAddress.AddressDateRanges = new System.ComponentModel.BindingList<AddressDateRangeDto>();    // Don't clone date ranges.

                        isDirty = true;
                    }
                }
            }

            // Otherwise a blank address is made for the record being edited, using the default
            // address type.
            if (newAddress == null)
            {
                newAddress = new AddressDto
                {
                    RecordId = this.DataContainer.ViewData.RecordToEdit.RecordId,
                    WorkspaceTypeId = (int)this.DataContainer.WorkspaceType,
                    AddressDateRanges = new System.ComponentModel.BindingList<AddressDateRangeDto>(),
                    AddressTypeId = this._defaultAddressType.AddressTypeId,
                    AddressTypeName = this._defaultAddressType.AddressTypeName        // Is default Address Type
                };
            }

            // If there is no address page yet (just <New>), then make the initial address the current one, before
            // its page is made, so that Cancel keeps it current.
            if (this.AddressPages.Pages.Count <= 1)
            {
                newAddress.IsCurrentAddress = true;
            }

            // Added to the view model's list before its page is built, because the control's edit
            // view data is given that same list.
            this.SourceVm.AddressList.Add(newAddress);

            var page = CreateAddressPage(newAddress);
            if (page == null)
            {
                return false;
            }

            // New addresses go to the front as page 0, which the <New> selection handler then
            // selects.
            this.AddressPages.Pages.Insert(0, page);

            // A blank address is made clean once its page is in place (Mono's bindings write "" over its empty texts
            // then), as a loaded one is, so that the first change typed tells the record window.
            if (isDirty)
            {
                newAddress.SetDirty();
            }
            else
            {
                newAddress.SetClean();
            }

            return true;
        }

        private RadPageViewPage CreateAddressPage(AddressDto dto)
        {
            var page = new RadPageViewPage(dto.AddressTypeName);

            var userControl = this.CreateAddressUserControl(dto, page);
            if (userControl == null)
            {
                return null;
            }

            page.Controls.Add(userControl);
            userControl.Location = new System.Drawing.Point(10, 10);

            return page;
        }

        private AddressMaintUserControl CreateAddressUserControl(AddressDto dto, RadPageViewPage page)
        {
            if (this._addressUserControlList == null)
            {
                this._addressUserControlList = new List<AddressMaintUserControl>();
            }

            var addressUserControl = new AddressMaintUserControl();
            var viewData = new ViewDataEditDto<AddressDto>(dto, this.SourceVm.AddressList);

            var initResult = addressUserControl.Initialize(viewData, page);
            if (initResult.IsError)
            {
                return null;
            }

            this._addressUserControlList.Add(addressUserControl);

            addressUserControl.OnAddressIsDirtyChanged += AddressUserControl_OnAddressIsDirtyChanged;

            return addressUserControl;
        }

        private void AddressUserControl_OnAddressIsDirtyChanged(object sender, bool isDirty)
        {
            // Only AddressDto senders count; any other sender is ignored and no event is raised.
            if (sender is prironor.Shared.DTOs.General.AddressDto dto)
            {
                // Removing a clean address, and adding a dirty one only when absent, keeps each
                // guid once. For example, A and B dirty give [A,B]; A clean leaves [B] and the
                // event still reports true; B clean empties the list and it reports false.
                if (!isDirty)
                {
                    this._dirtyAddressList.Remove(dto.PlaceholderGuid);
                }
                else
                {
                    if (!this._dirtyAddressList.Contains(dto.PlaceholderGuid))
                    {
                        this._dirtyAddressList.Add(dto.PlaceholderGuid);
                    }
                }

                var hasDirty = this._dirtyAddressList.Any();
                this.OnAddressDirtyChanged?.Invoke(this, hasDirty);
            }
        }

        private void AddNewPageOption()
        {
            // The Tag marks this page for the selection handler, which compares the Tag's text
            // with "<New>".
            this._newPageOptionPage = new RadPageViewPage("<New>");
            this._newPageOptionPage.Tag = "<New>";

            this.AddressPages.Pages.Insert(0, this._newPageOptionPage);
        }

        private void AddressPageViewOnSelectedPageChanging(object o, RadPageViewCancelEventArgs e)
        {
            // While the control is initializing, selection changes made during loading go through
            // without checks.
            if (this.IsInitializing)
            {
                return;
            }

            if (e.Page.Tag?.ToString() == "<New>")
            {
                // Confirmation is asked only when other pages exist beside <New>. With just <New>
                // present, an address is added without asking.
                if (this.AddressPages.Pages.Count > 1)
                {
                    if (!MefService.GetExportedValue<IInputService>().YesNo("Add a new address?", true))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                if (AddNewAddress())
                {
                    this.AddressPages.SelectedPage = this.AddressPages.Pages.First();
                }
                // The move to <New> is always cancelled, whether or not an address was added. On
                // success the first page, which holds the new address, has already been selected.
                e.Cancel = true;
                return;
            }

            // Leaving an address page requires its control to validate. The first
            // AddressMaintUserControl found on the page decides, and a failure keeps the current
            // page selected.
            foreach (var control in this.AddressPages.SelectedPage.Controls)
            {
                if (control is AddressMaintUserControl userControl)
                {
                    if (!userControl.ValidateChildren())
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;
                }
            }
        }

        private void AddressPages_OnPageViewPageRemoved(object sender, RadPageViewEventArgs e)
        {
            // Keeps the control list in step with the pages, so validation, save and cancel no
            // longer include a removed address.
            foreach (var control in e.Page.Controls)
            {
                if (control is AddressMaintUserControl userControl)
                {
                    this._addressUserControlList.Remove(userControl);
                    break;
                }
            }
        }
        #endregion

        #endregion
    }
}
