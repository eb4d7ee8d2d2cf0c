/*
 * Pairs a string value with its display name for combo boxes, in a collection marked cachable. The
 * combo-box members forward to DataValue and DisplayName, which are plain auto properties set
 * without SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    public class PostingPrintReceiptDto : DtoBase, IComboBoxStringDto
    {
        public string DataValue { get; set; }
        public string DisplayName { get; set; }


        #region IComboBoxDto

        public string DataValueProperty
        {
            get { return DataValue; }
            set { DataValue = value; }
        }
        public string DisplayValueProperty
        {
            get { return DisplayName; }
            set { DisplayName = value; }
        }
        public bool IsDefaultProperty { get; set; }

        #endregion

    }
}
