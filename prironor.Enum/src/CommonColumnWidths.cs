/*
 * Fixed grid column widths shared across screens, grouped by the kind of data a column shows; each
 * width is a compile-time int constant.
 */
namespace prironor.Enum
{
    public static class CommonColumnWidths
    {
        /// <summary>
        /// The compiler copies const values into each calling assembly, so a changed width reaches
        /// other assemblies only after they are rebuilt.
        /// </summary>
        public const int AbbreviationColumn = 60;
        public const int AddressColumn = 120;
        public const int AgeColumn = 50;
        public const int CategoryItemNameColumn = 175;
        public const int Code3Column = 50;
        public const int CheckNumberColumn = 90;
        /// <summary>
        /// The checkbox widths rise from Tiny at 30, through Small at 60 and Medium at 75, to Large
        /// at 90.
        /// </summary>
        public const int CheckBoxColumnTiny = 30;
        public const int CheckBoxColumnSmall = 60;
        public const int CheckBoxColumnMedium = 75;
        public const int CheckBoxColumnLarge = 90;
        public const int CommentsColumn = 250;
        public const int FillerColumn = 500;
        public const int CurrencyColumn = 90;
        public const int DateColumn = 80;
        public const int DateTimeColumn = 125;
        public const int EmailAddressColumn = 150;
        /// <summary>
        /// The subject column has two widths: 100 for the short form and 200 for the full form.
        /// </summary>
        public const int EmailSubjectColumn = 100;
        public const int EmailSubjectColumnFull = 200;
        public const int FieldNameColumn = 150;
        public const int FileExtensionColumn = 50;
        public const int FullNameColumn = 140;
        public const int Gender = 90;
        /// <summary>
        /// General name widths rise from 50 to 80, 150 and 250, going from short to extra long.
        /// </summary>
        public const int GeneralShortNameColumn = 50;
        public const int GeneralNameColumn = 80;
        public const int GeneralLongNameColumn = 150;
        public const int GeneralExtraLongNameColumn = 250;
        public const int Image16Column = 25;
        public const int IpAddressColumn = 125;
        public const int MemberDisplayIdColumn = 80;
        public const int NumericIntColumn = 90;
        public const int NumericMax5DigitColumn = 60;
        public const int NumericYearColumn = 40;
        public const int ParenthesisColumn = 40;
        public const int PaymentMethodColumn = 120;
        public const int PercentageColumn = 60;
        public const int PhoneNumberColumn = 100;
        public const int PostingTypeColumn = 130;
        public const int RelationshipType = 150;
        public const int StatusNameColumn = 100;
        public const int TimeColumn = 80;
        /// <summary>
        /// MonsterColumn, at 750, is the widest value here, above FillerColumn at 500.
        /// </summary>
        public const int MonsterColumn = 750;
    }
}
