/*
 * A system list record whose only visible grid column is the name, which is auto-sized. Its
 * properties are plain auto-properties, so, unlike in SystemListBaseDto, setting them does not go
 * through SetValue.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.General
{
    [Serializable]
    public class MergeRecordDto : DtoBase, ISystemListRecordDto
    {
        [DisplayName("Name")]
        [GridColumnWidthAuto]
        public string DisplayValueProperty { get; set; }

        [Browsable(false)]
        public int DataValueProperty { get; set; }

        [Browsable(false)]
        public bool IsDefaultProperty { get; set; }
    }

}
