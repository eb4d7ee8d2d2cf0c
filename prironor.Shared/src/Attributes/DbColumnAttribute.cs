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
        /// passed. name is another form of propertyName and presetValue of defaultValue; the
        /// name or value given wins.
        /// </summary>
        public DbColumnAttribute(string columnName, object defaultValue = null, [CallerMemberName] string propertyName = null, string name = null, object presetValue = null)
        {
            ColumnName = columnName;
            DefaultValue = defaultValue ?? presetValue;
            PropertyName = name ?? propertyName;
        }

        public bool IgnoreOnUpdate { get; set; }
        /// <summary>
        /// DtoBase takes the key property from metadata; SetNotLinkedToDatabase writes 0 to it, so
        /// the key should be an int property.
        /// </summary>
        public bool IsKey { get; set; }

        public string ColumnName { get; }
        public string PropertyName { get; set; }

        /// <summary>
        /// Another name for PropertyName; reading or setting it uses PropertyName.
        /// </summary>
        public string ActualName
        {
            get => PropertyName;
            set => PropertyName = value;
        }

        /// <summary>
        /// Another name for PropertyName; reading or setting it uses PropertyName.
        /// </summary>
        public string ObjectPropertyName
        {
            get => PropertyName;
            set => PropertyName = value;
        }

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
