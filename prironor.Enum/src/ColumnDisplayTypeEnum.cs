/*
 * Gives each column display type a numeric code whose hundreds digit names its family, and lets
 * many caller-specific names point at those same codes. Aliases are plain equal values, not
 * separate members, so Enum.ToString on a value shared by several names may return any one of
 * them. A switch also cannot list two aliases of one value as separate cases, because they are the
 * same constant.
 */
namespace prironor.Enum
{
    /// <summary>
    /// The hundreds digit groups display types: 1 for text, 2 for numbers, 3 for dates and times, 9
    /// for special types. NeverDisplayed is 0.
    /// </summary>
    public enum ColumnDisplayTypeEnum
    {
        /// <summary>
        /// NeverDisplayed falls outside every family: dividing by 100 gives 0, while
        /// DecimalNonCurrency gives 202 / 100 = 2, the number family.
        /// </summary>
        NeverDisplayed = 0,
        Text = 101,
        Checkbox = 102,
        DecimalCurrency = 201,
        DecimalNonCurrency = 202,
        Number = 203,
        Date = 301,
        Time = 302,
        DateTime = 303,
        Percent1 = 901,
        Image = 902,

        // Other names the callers use for the members above.
        TELERIK_CheckBox = Checkbox,
        /// <summary>
        /// C# is case sensitive, so CheckBox and Checkbox are two names for the one value 102.
        /// </summary>
        CheckBox = Checkbox,
        Currency = DecimalCurrency,
        EditDate = Date,
        Bool = Checkbox,
        ColDisplayTypeNumber_StandardCurrency = DecimalCurrency,
        SmallNumber = Number,
        ColDisplayTypeText = Text,
        DateTimeShort = DateTime,
        DecimalNumber = DecimalNonCurrency,
        Percentage = Percent1,
        ColDisplayTypeCheckbox = Checkbox,
        ColDisplayTypeNumber_NoGrouping = Number,
        ColDisplayTypeDateTime = DateTime,
        Integer = Number,
        FieldEditorCheckBox = Checkbox,
        FieldEditorDate = Date,
        alphanumericDefault = Text,
        datetime = DateTime,
        Date4Digit = Date,
        DateWithTime = DateTime,
        VirtualPlatformText = Text,
        EditCurrency = DecimalCurrency,
        BoundText = Text,
        dateformatstring = Date,
        timeformat = Time,
        integerNumber = Number,
        currency = DecimalCurrency,
        number = Number,

        /// <summary>
        /// These extend the 9 family after Image (902), numbered from 903 to 915 without gaps.
        /// </summary>
        CheckBoxReadOnly = 903,
        DateWithTimeWithTooltip = 904,
        InBoundsSelectIntWithHeader = 905,
        FieldEditorDateNullable = 906,
        CheckBox_YN = 907,
        EditTemplatePopup = 908,
        DateTimeShortAgo = 909,
        TELERIK_NumericUpDown = 910,
        YesNoIndicator = 911,
        FieldEditor3DecimalAllowZero = 912,
        FieldEditorMultiLine = 913,
        listString = 914,
        yesNo = 915,
        /// <summary>
        /// Although it sits after the 9xx block, this name maps to Checkbox (102), in the text
        /// family, not to a 9xx value.
        /// </summary>
        TrueOrFalse = Checkbox,
    }
}
