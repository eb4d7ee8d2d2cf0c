/*
 * Row of a member's related-persons preview with a name and an age, loaded as multiple rows by
 * member id. Age is held as a string even though its column declares DbType int. The property
 * formats the value for display on read and normalizes it on write.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members.Previews
{
    [StoredProcedureGetMultiple(name: "sp_MEM_PreviewPersons", param: "pvMember_ID")]
    public class PreviewMemberFriendsFamilyDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
    {
        #region Private Members

        private string _age;

        #endregion Private Members

        #region Properties

        [DisplayName("Name")]
        [GridColumnWidthAuto]
        [DbColumn("cname", "", nameof(FullName))]
        public string FullName { get; set; }

        #region Age

        [DisplayName("Age")]
            [GridColumnWidthMax(50)]
            [GridColumnDisplayType(ColumnDisplayTypeEnum.VirtualPlatformText)]
            [DbColumn("age", "", nameof(Age), DbType = typeof(int))]
            public string Age
            {
                // A null or empty stored age returns "", and any other value gets a prefix: "34"
                // reads as "Age: 34". Because reads return the prefixed text, assigning a read
                // value back stores that prefix too.
                get
                {
                    if (_age != null && _age != "")
                    {
                        return "Age: " + _age;
                    }
                    else
                    {
                        return "";
                    }
                }

                set
                {
                    // "0" is stored as "", so an age of 0 reads back blank. Every other value,
                    // including null, is stored unchanged.
                    SetValue(ref _age, value == @"0" ? "" : value);
                }
            }

            #endregion Age

        #endregion Properties
    }
}
