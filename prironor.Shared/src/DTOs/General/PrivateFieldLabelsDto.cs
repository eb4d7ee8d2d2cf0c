/*
 * Carries the eight private-field labels, read as a single row. The class-level attribute names
 * only the read procedure and gives no parameter list, where GroupDefaultsDto passes an explicit
 * empty array. There is no update-procedure attribute, unlike GroupDto. Each DbColumn attribute
 * ties a property to one of the numbered private_label_01 to private_label_08 columns.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// The labels of the eight private fields of members.
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetPrivateFieldLabels")]
    public class PrivateFieldLabelsDto : DtoBase
    {
        /// <summary>
        /// Every label follows the same pattern: a private backing field, a DbColumn with the
        /// numbered column name, and a setter through SetValue with nameof. Because of nameof,
        /// renaming a property keeps the name passed to SetValue in step, while the column string
        /// must be changed by hand.
        /// </summary>
        private string _privateLabel01;
        [DbColumn("private_label_01")]
        public string PrivateLabel01
        {
            get => _privateLabel01;
            set => SetValue(ref _privateLabel01, value, nameof(PrivateLabel01));
        }

        private string _privateLabel02;
        [DbColumn("private_label_02")]
        public string PrivateLabel02
        {
            get => _privateLabel02;
            set => SetValue(ref _privateLabel02, value, nameof(PrivateLabel02));
        }

        private string _privateLabel03;
        [DbColumn("private_label_03")]
        public string PrivateLabel03
        {
            get => _privateLabel03;
            set => SetValue(ref _privateLabel03, value, nameof(PrivateLabel03));
        }

        private string _privateLabel04;
        [DbColumn("private_label_04")]
        public string PrivateLabel04
        {
            get => _privateLabel04;
            set => SetValue(ref _privateLabel04, value, nameof(PrivateLabel04));
        }

        private string _privateLabel05;
        [DbColumn("private_label_05")]
        public string PrivateLabel05
        {
            get => _privateLabel05;
            set => SetValue(ref _privateLabel05, value, nameof(PrivateLabel05));
        }

        private string _privateLabel06;
        [DbColumn("private_label_06")]
        public string PrivateLabel06
        {
            get => _privateLabel06;
            set => SetValue(ref _privateLabel06, value, nameof(PrivateLabel06));
        }

        private string _privateLabel07;
        [DbColumn("private_label_07")]
        public string PrivateLabel07
        {
            get => _privateLabel07;
            set => SetValue(ref _privateLabel07, value, nameof(PrivateLabel07));
        }

        private string _privateLabel08;
        [DbColumn("private_label_08")]
        public string PrivateLabel08
        {
            get => _privateLabel08;
            set => SetValue(ref _privateLabel08, value, nameof(PrivateLabel08));
        }
    }
}
