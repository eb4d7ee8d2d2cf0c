/*
 * Loads the custom field definitions for the record usage type given at construction, selects the
 * first one, and can derive an unlinked copy of the selected definition.
 */
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Linq;


namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class CustomFieldDefinitionParentViewModel : MtSystemListParentViewModel<CustomFieldDefinitionDto>
    {
        private readonly RecordUsageTypeEnum _recordUsageType;


        public CustomFieldDefinitionParentViewModel(VmServicePkg svcPkg, RecordUsageTypeEnum recordUsageType) : base(svcPkg)
        {
            _recordUsageType = recordUsageType;
            SetNewRowPosition(NewGridRowPosition.Top);
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // The usage type is passed in as an int argument, and any exception is returned as
                // a DbError result.
                RecordList = DataSvc.GetCollection<CustomFieldDefinitionDto>((int)_recordUsageType);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Stays null when the list is null or empty.
            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        protected override CustomFieldDefinitionDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The deep clone keeps edits off the selected record. With the id zeroed and the link
            // cleared, "Region" at sort order 4 becomes "*Region" at 5.
            var dto = Mapper.DeepClone(SelectedRecord);
            dto.CustomFieldColumnId = 0;
            dto.IsLinkedToDatabase = false;
            dto.CustomFieldName = "*" + dto.CustomFieldName;
            dto.SortOrder += 1;

            return dto;
        }


        public override void SaveCompleted()
        {
        }
    }
}
