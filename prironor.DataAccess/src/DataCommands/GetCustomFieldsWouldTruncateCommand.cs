using System;
using System.Data;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    /// <summary>
    /// Counts the records whose value in a custom field is longer than a new field size, that is
    /// the records a smaller size would cut. The count is returned as an int.
    /// </summary>
    public class GetCustomFieldsWouldTruncateCommand : DataCommandBase
    {
        private readonly string _columnName;
        private readonly string _tableName;
        private readonly int _fieldLength;
        private readonly ColumnDataType _dataType;

        public GetCustomFieldsWouldTruncateCommand(string columnName, string tableName, int fieldLength, ColumnDataType dataType)
        {
            _columnName = columnName;
            _tableName = tableName;
            _fieldLength = fieldLength;
            _dataType = dataType;
        }

        public override IResult Execute()
        {
            try
            {
                DataTable dt = CallStoredProcedureForDataTable("sp_SYS_GetCustomFieldsWouldTruncate",
                    new[] { "pvTable_Name", "pvColumn_Name", "pvField_Length" },
                    new object[] { _tableName, _columnName, _fieldLength });

                var count = 0;
                if (dt.Rows.Count > 0)
                {
                    count = Convert.ToInt32(dt.Rows[0][0]);
                }

                return new Ok(count);
            }
            catch (Exception ex)
            {
                return new DbError($"Unable to check the {_dataType} field {_columnName} for data longer than {_fieldLength}.", ex);
            }
        }
    }
}
