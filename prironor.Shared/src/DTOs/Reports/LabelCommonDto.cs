/*
 * Holds shared label settings read as a single row through sp_RPT_GetCommonLabelValues, whose
 * attribute names no parameter. The row has three alternate-name flags (for cards, labels and
 * general use) plus an extra-info type id and text. Each setter writes through SetValue from
 * DtoBase.
 */
using System.Data;

using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    [StoredProcedureGetSingle("sp_RPT_GetCommonLabelValues")]
    public class LabelCommonDto : DtoBase
    {
        #region Properties
        #region DbColumns
        private bool _isUseAltNameOnCards;
        /// <summary>
        /// The column is declared with DbType string while the property is bool. The flag is
        /// therefore typed as text on the database side, and the other two alternate-name flags use
        /// the same pairing.
        /// </summary>
        [DbColumn("alt_name_cards_ind", DbType = typeof(string))]
        public bool IsUseAltNameOnCards
        {
            get { return _isUseAltNameOnCards; }
            set
            {
                SetValue(ref _isUseAltNameOnCards, value);
            }
        }

        private bool _isUseAltNameOnLabels;
        [DbColumn("alt_name_labels_ind", DbType = typeof(string))]
        public bool IsUseAltNameOnLabels
        {
            get { return _isUseAltNameOnLabels; }
            set
            {
                SetValue(ref _isUseAltNameOnLabels, value);
            }
        }

        private bool _isUseAltNameOnGeneral;
        [DbColumn("alt_name_general_ind", DbType = typeof(string))]
        public bool IsUseAltNameOnGeneral
        {
            get { return _isUseAltNameOnGeneral; }
            set
            {
                SetValue(ref _isUseAltNameOnGeneral, value);
            }
        }

        /// <summary>
        /// The type id is a string, not a number, and it and the text below carry no DbType
        /// override.
        /// </summary>
        private string _extraInfoTypeId;
        [DbColumn("extra_info_type_id")]
        public string ExtraInfoTypeId
        {
            get { return _extraInfoTypeId; }
            set
            {
                SetValue(ref _extraInfoTypeId, value);
            }
        }

        private string _extraInfoText;
        [DbColumn("extra_info_text")]
        public string ExtraInfoText
        {
            get { return _extraInfoText; }
            set
            {
                SetValue(ref _extraInfoText, value);
            }
        }
        #endregion
        #endregion
    }
}
