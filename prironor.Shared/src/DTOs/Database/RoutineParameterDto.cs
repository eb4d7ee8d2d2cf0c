/*
 * Describes one parameter of a database routine, read by sp_SYS_GetRoutineMetaData for a given
 * routine name. Unlike most of these classes, its properties are plain auto-properties without
 * SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    [StoredProcedureGetMultiple("sp_SYS_GetRoutineMetaData", "pvRoutineName")]
    public class RoutineParameterDto : DtoBase
    {
        [DbColumn("RoutineName", null, nameof(RoutineName))]
        public string RoutineName { get; set; }

        [DbColumn("ParameterName", null, nameof(ParameterName))]
        public string ParameterName { get; set; }

        [DbColumn("DataType", null, nameof(ParameterDataType))]
        public string ParameterDataType { get; set; }

        [DbColumn("MaxLength", null, nameof(MaxLength))]
        public int MaxLength { get; set; }

        [DbColumn("ParameterOrder", null, nameof(ParameterOrder))]
        public int ParameterOrder { get; set; }

        [DbColumn("ParameterMode", null, nameof(ParameterMode))]
        public string ParameterMode { get; set; }

        /// <summary>
        /// Compares without regard to case by upper-casing, so "out" matches but "INOUT" does not;
        /// a null ParameterMode makes this read throw.
        /// </summary>
        public bool IsOutParameter => ParameterMode.ToUpper() == "OUT";

    }
}
