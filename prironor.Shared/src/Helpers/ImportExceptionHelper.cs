/*
 * Builds one ImportException for each kind of failure met while importing a row: a bad or too long
 * value, a missing required lookup or mapping, an unusable custom field, an unknown data type, or
 * a column that cannot be split. Each method only returns the exception with its message filled
 * in; none of them throws.
 */
using prironor.Enum;
using prironor.Shared.Exceptions;

namespace prironor.Shared.Helpers {
    /// <summary>
    /// The import errors, each worded for the import log where the failed row is reported.
    /// </summary>
    public static class ImportExceptionHelper {
        /// <summary>
        /// For example, InvalidValue("Zip", "12x", "number") gives: The value "12x" for Zip is not
        /// a valid number value.
        /// </summary>
        public static ImportException InvalidValue(string columnName, string value, string dataType) {
            return new ImportException($"The value \"{value}\" for {columnName} is not a valid {dataType} value.");
        }

        /// <summary>
        /// The enum value is put into the text by name, for example a lookup table member shown as
        /// its identifier.
        /// </summary>
        public static ImportException RequiredLookupNotFound(ImportLookupTable lookupTable, string value) {
            return new ImportException($"No {lookupTable} matching \"{value}\" was found. This value is required.");
        }

        public static ImportException RequiredMappingNotFound(string columnName) {
            return new ImportException($"The required column {columnName} is not mapped to an import field.");
        }

        public static ImportException InvalidCustomField(string columnName) {
            return new ImportException($"The custom field {columnName} is not defined or cannot be imported.");
        }

        /// <summary>
        /// The type id is shown as a bare number. For example, ("Amount", 9) gives "The data type
        /// (9) of Amount is not supported by the import."
        /// </summary>
        public static ImportException UnknownDataType(string columnName, int columnTypeId) {
            return new ImportException($"The data type ({columnTypeId}) of {columnName} is not supported by the import.");
        }

        /// <summary>
        /// Same test as TooManyDigitsForNumericValue but worded for decimals. maxLength is printed
        /// exactly as passed.
        /// </summary>
        public static ImportException TooManyDigitsForDecimalValue(string columnName, string value, int maxLength) {
            return new ImportException($"The decimal value \"{value}\" for {columnName} has more than {maxLength} digits.");
        }

        public static ImportException TooManyDigitsForNumericValue(string columnName, string value, int maxLength) {
            return new ImportException($"The number \"{value}\" for {columnName} has more than {maxLength} digits.");
        }

        /// <summary>
        /// Shows both the column's name and its numeric id, so a log line can point to the exact
        /// column.
        /// </summary>
        public static ImportException UnsupportedSplitColumn(string columnName, int columnId) {
            return new ImportException($"The column {columnName} ({columnId}) cannot be split during import.");
        }
    }
}
