/*
 * Imports extra member addresses. Each row becomes an AddressDto that is attached to a member, who
 * is resolved from the row's member display id column. Lookup-table defaults fill the city, state,
 * county, country and phone type before the member link is set. InitializeMapper finds the member
 * column once. For each row, ResetForNewDataRow must come before SetupRecordForDataRow, which
 * fills the new DTO. SaveDataRow needs the member found during setup for its log line, and it
 * throws an ImportException when the update fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportMemberAddressFactory : ImportFactoryBase
    {
        [ImportingConstructor]
        public ImportMemberAddressFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
            : 
            base(inputSvc, importLookupSvc, logHelper, dataSvc)
        {
        }

        #region Private Properties

        /// <summary>
        /// If the member display id column is not mapped, this stays at 0 or keeps its previous
        /// value.
        /// </summary>
        private int MemberIdColumnNbr { get; set; }
        private AddressDto AddressData { get; set; }
        /// <summary>
        /// Holds the member resolved for the current row. It is null after reset until setup runs.
        /// </summary>
        private MemberIdForDisplayIdCommandResultsDto _memberFkDto;

        #endregion

        /// <summary>
        /// Lookup exceptions are converted into a DbError result. A missing mapping is not treated
        /// as an error.
        /// </summary>
        protected override IResult InitializeMapper()
        {
            try
            {
                int? columnNbr;
                columnNbr = GetMappedColumnNumber(ColumnDetailEnum.MemberDisplayId);
                if (columnNbr != null)
                {
                    MemberIdColumnNbr = (int) columnNbr;
                }
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            return new Ok();
        }

        protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
        {
            SetupAddressRecord(columnDataList);
        }

        protected override void ResetForNewDataRow()
        {
            _memberFkDto = null;
            // Each row gets a new AddressDto, so no field carries over from the previous row.
            AddressData = new AddressDto();
        }

        protected override void SaveDataRow()
        {
            // This dereferences _memberFkDto, so it fails if setup did not run for this row.
            LogSvc.WriteLog($"Saving {AddressData.Address} address on {_memberFkDto.MemberName}");

            var errTag = "Additional Address";

            var result = DataSvc.Update(AddressData);
            if (result.IsError)
            {
                // The failed update's message and inner exception go into the thrown
                // ImportException.
                throw new ImportException($"Unable to save {errTag}. {result.Message}", result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            if (table == ColumnAreaTable.MemberAddress)
            {
                return AddressData;
            }

            // Any table other than MemberAddress throws an ImportException.
            throw new ImportException($"Unknown target table {table} requested.");
        }

        private void SetupAddressRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            SetAddressDefaults();

            _memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
            // The address is tied to its member through RecordId combined with the Member
            // workspace type, not through a member-specific key.
            AddressData.RecordId = _memberFkDto.MemberId;
            AddressData.WorkspaceTypeId = (int) WorkspaceTypeEnum.Member;

            // Marks the member id column as consumed, because its value became RecordId instead of
            // an address field.
            SetPreProcessedColumnNumber(MemberIdColumnNbr);
            AddressData.SetClean();
        }

        /// <summary>
        /// Imported addresses start as not current. Each default lookup below is applied only when
        /// the table has a default. A null leaves that field at the DTO's own initial value.
        /// </summary>
        private void SetAddressDefaults()
        {
            AddressData.IsCurrentAddress = false;

            var lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.City);
            if (lookupDto != null)
            {
                AddressData.CityId = lookupDto.Id;
            }

            lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.State);
            if (lookupDto != null)
            {
                AddressData.StateId = lookupDto.Id;
            }

            lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.County);
            if (lookupDto != null)
            {
                AddressData.CountyId = lookupDto.Id;
            }

            lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.Country);
            if (lookupDto != null)
            {
                AddressData.CountryId = lookupDto.Id;
            }

            // The phone-type default is applied to the home phone type.
            lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.PhoneType);
            if (lookupDto != null)
            {
                AddressData.HomePhoneType = lookupDto.Id;
            }
        }
    }
}
