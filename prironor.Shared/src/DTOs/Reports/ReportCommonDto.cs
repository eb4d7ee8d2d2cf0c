/*
 * Reads one row of organisation-wide values from sp_RPT_GetCommonReportValues, for report headers
 * and item field captions. Only a single-get procedure is declared, with no key column and no
 * update procedure, so these attributes give no way to write it back. CachableCollection(false)
 * marks it as not cached. Every property maps one column through DbColumn and sets through
 * DtoBase.SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Reports
{
    /// <summary>
    /// Values every report may print: the organisation's name, tag line and logo, and the labels given to
    /// the item date, text and number fields.
    /// </summary>
    [StoredProcedureGetSingle("sp_RPT_GetCommonReportValues")]
    [CachableCollection(false)]
    public class ReportCommonDto : DtoBase
    {
        #region Properties

        private string _organizationName;
        [DbColumn("organization_name")]
        public string OrganizationName
        {
            get => _organizationName;
            set => SetValue(ref _organizationName, value);
        }

        private string _tagLine;
        [DbColumn("tag_line")]
        public string TagLine
        {
            get => _tagLine;
            set => SetValue(ref _tagLine, value);
        }

        /// <summary>
        /// A byte array rather than an image object; the bytes are held as read, and any turning
        /// into a picture happens where a report uses them.
        /// </summary>
        private byte[] _logoImage;
        /// <summary>
        /// The logo as stored; null when there is none.
        /// </summary>
        [DbColumn("logo_image")]
        public byte[] LogoImage
        {
            get => _logoImage;
            set => SetValue(ref _logoImage, value);
        }

        /// <summary>
        /// Captions for the two date, two text and two number item fields; each property holds only
        /// the label text, not an item value.
        /// </summary>
        private string _itemDate1Lbl;
        [DbColumn("item_date1_lbl")]
        public string ItemDate1Lbl
        {
            get => _itemDate1Lbl;
            set => SetValue(ref _itemDate1Lbl, value);
        }

        private string _itemDate2Lbl;
        [DbColumn("item_date2_lbl")]
        public string ItemDate2Lbl
        {
            get => _itemDate2Lbl;
            set => SetValue(ref _itemDate2Lbl, value);
        }

        private string _itemText1Lbl;
        [DbColumn("item_text1_lbl")]
        public string ItemText1Lbl
        {
            get => _itemText1Lbl;
            set => SetValue(ref _itemText1Lbl, value);
        }

        private string _itemText2Lbl;
        [DbColumn("item_text2_lbl")]
        public string ItemText2Lbl
        {
            get => _itemText2Lbl;
            set => SetValue(ref _itemText2Lbl, value);
        }

        private string _itemNbr1Lbl;
        [DbColumn("item_nbr1_lbl")]
        public string ItemNbr1Lbl
        {
            get => _itemNbr1Lbl;
            set => SetValue(ref _itemNbr1Lbl, value);
        }

        private string _itemNbr2Lbl;
        [DbColumn("item_nbr2_lbl")]
        public string ItemNbr2Lbl
        {
            get => _itemNbr2Lbl;
            set => SetValue(ref _itemNbr2Lbl, value);
        }

        #endregion Properties
    }
}
