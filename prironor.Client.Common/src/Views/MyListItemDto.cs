/*
 * Holds one selectable grid row: an integer id, a name shown as a bound-text column, and a flag
 * shown as a checkbox column. Each setter passes its backing field by reference to
 * DtoBase.SetValue, so every property change goes through the base class rather than being
 * assigned directly.
 */
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces;

namespace prironor.Client.Common.Views
{
    public class MyListItemDto : DtoBase, IMyListItem
    {
        private int _id;
        public int Id 
        { 
            get
            {
                return _id;
            }
            set
            {
                SetValue(ref _id, value);
            }
        }

        private string _name;

        [GridColumnDisplayType(ColumnDisplayTypeEnum.BoundText)]
        [GridColumnWidth(80)]
        [DisplayName("The Name")]

        public string Name 
        { 
            get
            {
                return _name;
            }
            set
            {
                SetValue(ref _name, value);
            }
        }

        private bool _isSelected;


        [GridColumnDisplayType(ColumnDisplayTypeEnum.Checkbox)]
        [DisplayName("Happy")]
        public bool IsSelected 
        { 
            get
            {
                return _isSelected;
            }
            set
            {
                SetValue(ref _isSelected, value);
            }
        }

    }

}
