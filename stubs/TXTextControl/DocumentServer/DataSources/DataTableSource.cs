// Stand-in for the TX Text Control word-processor library (not available here): the merge data
// source MailMerge reads its rows and field values from.
using System;
using System.Collections.Generic;
using System.Data;

namespace TXTextControl.DocumentServer.DataSources
{
    /// <summary>
    ///     Rows of a DataTable as merge records; a field's value is found by column name.
    /// </summary>
    public class DataTableSource
    {
        private readonly DataTable _table;

        public DataTableSource(DataTable table)
        {
            _table = table ?? throw new ArgumentNullException(nameof(table));
        }

        public IEnumerable<DataRow> Rows
        {
            get
            {
                foreach (DataRow row in _table.Rows)
                    yield return row;
            }
        }

        /// <summary>The row's value for the field as text; the field's name, else its id, names the column.</summary>
        public string GetValue(DataRow row, string fieldName, int fieldId)
        {
            var column = !string.IsNullOrEmpty(fieldName) && _table.Columns.Contains(fieldName) ? _table.Columns[fieldName]
                : _table.Columns.Contains(fieldId.ToString()) ? _table.Columns[fieldId.ToString()] : null;
            if (column == null)
                return null;
            var value = row[column];
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }
    }
}
