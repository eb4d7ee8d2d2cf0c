/*
 * Offers a bindable list of records to choose from; SelectedRecord starts at T's default value and
 * holds the choice once it is set.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Interfaces.Dtos;

    public class ViewDataChooseRecordDto<T> : ViewDataDto where T : IDto
    {
        public ViewDataChooseRecordDto(BindingList<T> recordList)
        {
            this.RecordList = recordList;
        }

        public T SelectedRecord { get; set; }
        public BindingList<T> RecordList { get; }
    }
}
