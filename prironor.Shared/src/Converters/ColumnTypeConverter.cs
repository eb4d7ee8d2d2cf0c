using prironor.Enum;

namespace prironor.Shared.Converters {
    public static class ColumnTypeConverter {

        /// <summary>
        /// converting from sql side enums to tgv enums
        /// sql enums coming in with lastestsql search info includes:
        /// column type:		from tenant picklist in tagBuilder database
        /// display type:		still reading in if there, but not using it anymore
        /// criteria type:		from tenant picklist in tagBuilder database     
        /// </summary>
        public static int ColumnTypeToDisplayType(int columnTypeId, int criteriaTypeId) {
            switch (columnTypeId) {
                case (int)ColumnTypeEnum.character:
                    if (criteriaTypeId == CriteriaTypeEnum.multiple || criteriaTypeId == CriteriaTypeEnum.list) {
                        return (int)ColumnDisplayTypeEnum.listString;
                    }
                    return (int)ColumnDisplayTypeEnum.alphanumericDefault;
                case (int)ColumnTypeEnum.date:
                    return (int)ColumnDisplayTypeEnum.dateformatstring;
                case (int)ColumnTypeEnum.time:
                    return (int)ColumnDisplayTypeEnum.timeformat;
                case (int)ColumnTypeEnum.logical:
                    return (int)ColumnDisplayTypeEnum.yesNo;
                case (int)ColumnTypeEnum.integer:
                    return (int)ColumnDisplayTypeEnum.integerNumber;
                case (int)ColumnTypeEnum.currency:
                    return (int)ColumnDisplayTypeEnum.currency;
                case (int)ColumnTypeEnum.@decimal:
                    return (int)ColumnDisplayTypeEnum.number;
                default:
                    return (int)ColumnDisplayTypeEnum.alphanumericDefault;
            }
        }
    }
}
