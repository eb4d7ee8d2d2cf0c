/*
 * Loads the addresses of the record open in the workspace and attaches each address's date ranges
 * to it. Changes to the address list are forwarded to the workspace container's DtoListChanged.
 * ProcessDateRanges validates the ranges of all addresses together, but only in the professional
 * version, and reports whether the save may go on.
 */
using prironor.Client.Common.Base;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DTOs = prironor.Shared.DTOs;

namespace prironor.Client.Common.ViewModels.Address
{
    public class AddressPageViewViewModel : MtViewModelBase
    {
        private readonly IAddressDateRangeService _dateRangeSvc;
        private BindingList<AddressDto> _addressList;

        public AddressPageViewViewModel(DTOs.General.VmServicePkg svcPkg, IWorkspaceDataContainer dataContainer, IAddressDateRangeService dateRangeSvc ) : base(svcPkg)
        {
            // The container is cast with `as`, so a container of any other type leaves
            // DataContainer null.
            DataContainer = dataContainer as WorkspaceDataContainerBase;
            _dateRangeSvc = dateRangeSvc;
        }

        #region Public Properties

        private WorkspaceDataContainerBase DataContainer { get; }

        public BindingList<AddressDto> AddressList
        {
            get { return _addressList; }
            set
            {
                _addressList = value;
                if (value != null)
                {
                    // Every non-null list that is assigned gets the container's handler attached.
                    AddressList.ListChanged += DataContainer.DtoListChanged;
                }
            }
        }

        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            // The record id and workspace type are read outside the try, so a failure here is not
            // turned into a DbError.
            var recordId = DataContainer.ViewData.RecordToEdit.RecordId;
            var workspaceTypeId = (int)DataContainer.WorkspaceType;
            try
            {
                AddressList = GetAddressList(recordId, workspaceTypeId);
                DataContainer.AddressTypeList = DataSvc.GetCollection<AddressTypeListDto>();
                foreach (var addressDto in AddressList)
                {
                    var dateRanges = DataSvc.GetCollection<AddressDateRangeDto>(addressDto.AddressId, addressDto.WorkspaceTypeId);
                    addressDto.AddressDateRanges = dateRanges;
                    // Each address is marked clean after its date ranges are attached, so the load
                    // does not count as an edit.
                    addressDto.SetClean();
                }
            }
            catch (Exception e)
            {
                // Any failure during loading returns a DbError, and addresses loaded before the
                // failure stay in AddressList.
                return new DbError(e);
            }

            return new Ok();
        }

        public BindingList<AddressDto> GetAddressList(int recordId, int workspaceTypeId)
        {
            return DataSvc.GetCollection<AddressDto>(recordId, workspaceTypeId);
        }

        public bool ProcessDateRanges()
        {
            // Outside the professional version, date ranges are never checked and true is always
            // returned.
            if (!ApplicationService.IsProfessionalVersion) return true;

            var allDateRanges = GetAllDateRanges();
            if (allDateRanges.Any()) {
                try
                {
                    // Returns false when validation reports failure. An exception goes to
                    // ExceptionSvc and also returns false.
                    if (!_dateRangeSvc.ValidateRanges(allDateRanges, true)) return false;
                }
                catch (Exception e)
                {
                    ExceptionSvc.HandleException(e);
                    return false;
                }
            }
            return true;
        }

        private BindingList<AddressDateRangeDto> GetAllDateRanges()
        {
            var list = new List<AddressDateRangeDto>();
            // `?.Count > 0` is false for a null collection, so addresses with no ranges or a null
            // collection are skipped.
            foreach (var addressDto in AddressList.Where(p => p.AddressDateRanges?.Count > 0))
            {
                // Deleted ranges are left out, so they play no part in validation.
                list.AddRange(addressDto.AddressDateRanges.Where(p => !p.IsDeleted));
            }
            return new BindingList<AddressDateRangeDto>(list);
        }

        #endregion

    }
}
