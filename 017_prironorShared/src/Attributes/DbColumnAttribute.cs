#region

using System;
using System.Runtime.CompilerServices;

#endregion

namespace prironor.Shared.Attributes
{
    /// <summary>
    ///     This attribute defines the column in the database
    ///     If "DefaultValue" is specified, the property is initially set to the value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DbColumnAttribute : DirtyCheckAttribute
    {
        /// <summary>
        /// The property name is filled in by the compiler from the decorated property unless
        /// passed.
        /// </summary>
        public DbColumnAttribute(string columnName, object defaultValue = null, [CallerMemberName] string propertyName = null)
        {
            ColumnName = columnName;
            DefaultValue = defaultValue;
            PropertyName = propertyName;
        }

        public bool IgnoreOnUpdate { get; set; }
        /// <summary>
        /// DtoBase takes the key property from metadata; SetNotLinkedToDatabase writes 0 to it, so
        /// the key should be an int property.
        /// </summary>
        public bool IsKey { get; set; }

        public string ColumnName { get; }
        public string PropertyName { get; }
        public object DefaultValue { get; set; }
        /// <summary>
        /// When set, the default value is passed through DtoBase.ConvertValue, for example "Y"
        /// becoming true for a bool property.
        /// </summary>
        public Type DbType { get; set; }
        public bool EmptyStringIsNull { get; set; }
        public bool ZeroIntIsNull { get; set; }
    }
}
