/*
 * Imports friend and family people linked to members. Each row becomes a PersonDto. The member is
 * resolved from the row's member display id column, and defaults are taken for gender and
 * relationship type. InitializeMapper finds the member column once. For each row,
 * ResetForNewDataRow creates the DTO that SetupRecordForDataRow fills, so the reset has to happen
 * first. SaveDataRow fills in missing names before updating, and it throws an ImportException if
 * the data service reports an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.DTOs.CommandResults;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
    [Export]
    public class ImportMemberFriendFamilyFactory : ImportFactoryBase
    {
        [ImportingConstructor]
        public ImportMemberFriendFamilyFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDataService dataSvc)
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
        private PersonDto PersonData { get; set; }
        private MemberIdForDisplayIdCommandResultsDto _memberFkDto;

        #endregion

        /// <summary>
        /// Exceptions thrown while finding the column come back as a DbError result.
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
            SetupPersonRecord(columnDataList);
        }

        protected override void ResetForNewDataRow()
        {
            _memberFkDto = null;
            // A new PersonDto for every row keeps names and ids from leaking between rows.
            PersonData = new PersonDto();
        }

        protected override void SaveDataRow()
        {
            // The log is written before ValidateNames, so it shows the names as mapped, which may
            // be empty.
            LogSvc.WriteLog($"Saving {PersonData.LastName}, {PersonData.FirstName}");

            // A null or empty first or last name becomes "(None)", so both names are non-empty
            // when the update runs.
            ValidateNames();

            var errTag = "Friend/Family Data";

            var result = DataSvc.Update(PersonData);
            if (result.IsError)
            {
                throw new ImportException($"Unable to save {errTag}. {result.Message}", result.Ex);
            }
        }

        protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
        {
            if (table == ColumnAreaTable.MemberPerson)
            {
                return PersonData;
            }

            // Only the MemberPerson table is served. Any other table throws an ImportException.
            throw new ImportException($"Unknown target table {table} requested.");
        }

        private void ValidateNames()
        {
            if (string.IsNullOrEmpty(PersonData.FirstName))
            {
                PersonData.FirstName = "(None)";
            }

            if (string.IsNullOrEmpty(PersonData.LastName))
            {
                PersonData.LastName = "(None)";
            }
        }

        private void SetupPersonRecord(List<ImportRawColumnDataDto> columnDataList)
        {
            SetPersonDefaults();

            _memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
            PersonData.MemberId = _memberFkDto.MemberId;
            // This replaces the empty DisplayId set in SetPersonDefaults with the display id of
            // the resolved member.
            PersonData.DisplayId = _memberFkDto.MemberDisplayId;

            // Marks the member id column as handled, because its value was used for MemberId and
            // DisplayId.
            SetPreProcessedColumnNumber(MemberIdColumnNbr);
            PersonData.SetClean();
        }

        private void SetPersonDefaults()
        {
            // New people are allowed to check in by default. DisplayId starts empty until the
            // member lookup fills it.
            PersonData.IsCheckinAllowed = true;
            PersonData.DisplayId = string.Empty;

            // The gender and relationship type defaults are applied only when their lookup tables
            // return one. Otherwise the DTO's initial values stay.
            var lookupDto = LookupSvc.GetLookupTableDefault(ImportLookupTable.BiologicalGender);
            if (lookupDto != null)
            {
                PersonData.GenderId = lookupDto.Id;
            }

            var relType = LookupSvc.GetLookupTableDefault(ImportLookupTable.RelationshipType);
            if (relType != null)
            {
                PersonData.RelationshipTypeId = relType.Id;
            }
        }
    }
}
