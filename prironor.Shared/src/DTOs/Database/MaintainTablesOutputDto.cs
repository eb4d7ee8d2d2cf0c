/*
 * Holds one row of output from a table maintenance run, shaped for a grid: each visible property
 * carries a header text and a GridColumnWidth. No DbColumn attributes appear, so nothing here is
 * mapped that way.
 */
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Attributes.GridViewColumns;

namespace prironor.Shared.DTOs.Database
{
    public class MaintainTablesOutputDto : DtoBase
    {
        #region Backing Fields

        private int _tableId;

        private string _tableName;

        private string _op;

        private string _msgType;

        private string _msgText;

        #endregion

        #region Public Properties

        [Browsable(false)]
        public int TableId
        {
            get => _tableId;
            set => SetValue(ref _tableId, value);
        }

        [GridColumnWidth(175)]
        [DisplayName("Table Name")]
        public string TableName
        {
            get => _tableName;
            set => SetValue(ref _tableName, value);
        }

        [GridColumnWidth(100)]
        [DisplayName("Operation")]
        public string Op
        {
            get => _op;
            set => SetValue(ref _op, value);
        }

        [GridColumnWidth(100)]
        [DisplayName("Message Type")]
        public string MsgType
        {
            get => _msgType;
            set => SetValue(ref _msgType, value);
        }

        /// <summary>
        /// This is the widest column at 250; the four set widths add up to 625.
        /// </summary>
        [GridColumnWidth(250)]
        [DisplayName("Message Text")]
        public string MsgText
        {
            get => _msgText;
            set => SetValue(ref _msgText, value);
        }

        #endregion
    }
}
