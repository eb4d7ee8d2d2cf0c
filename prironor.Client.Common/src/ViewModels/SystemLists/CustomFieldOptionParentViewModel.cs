/*
 * Maintains custom field options held in view data instead of loading them. Initialization takes
 * the option list as the master list and selects the first record. Each save stamps the
 * definition's column id on the selected option, demotes any other default, and copies the changes
 * into the master list.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System.Linq;


namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class CustomFieldOptionParentViewModel : MtListMaintParentRemoteViewModel<CustomFieldOptionListDto>
    {
        private readonly ViewDataCustomFieldOptionsMaintDto _viewData;


        public CustomFieldOptionParentViewModel(VmServicePkg svcPkg,
            ViewDataCustomFieldOptionsMaintDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
        }

        protected override IResult OnInitialize(object[] args)
        {
            MasterRecordList = _viewData.OptionList;
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        public override void SaveReady()
        {
            if (SelectedRecord == null)
            {
                return;
            }

            SelectedRecord.CustomColumnId = _viewData.DefinitionDto.CustomFieldColumnId;

            // Runs before the selected record is copied, so an older default is demoted in the
            // master list as well.
            FindAndRemoveExistingMasterListDefault();

            CloneChangesToMasterRecordList(SelectedRecord);

            SelectedRecord.SetClean();
        }

        private void FindAndRemoveExistingMasterListDefault()
        {
            if (!SelectedRecord.IsDefaultProperty)
            {
                return;
            }

            // The placeholder guid comparison excludes the selected record itself. Only the first
            // other default found is cleared.
            var defaultRecord = RecordList.FirstOrDefault(p => p.IsDefaultProperty && p.PlaceholderGuid != SelectedRecord.PlaceholderGuid);

            if (defaultRecord != null)
            {
                defaultRecord.IsDefaultProperty = false;
                CloneChangesToMasterRecordList(defaultRecord);
            }
        }
    }
}
