/*
 * Base contract for DTOs that track changes and map their properties to database columns. A
 * string-keyed map of original values sits next to HasPropertyChanged and the IsDirty, SetClean
 * and SetDirty members. IsLinkedToDatabase and SetNotLinkedToDatabase record whether the DTO is
 * tied to stored data. Reflection helpers find properties by attribute or by attribute value, read
 * property types and values, and convert values between source and target types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using prironor.Shared.Base;

namespace prironor.Shared.Interfaces.Dtos
{
    public interface IDto
    {
        Dictionary<string, object> OriginalPropertyValues { get; set; }
        bool IsLinkedToDatabase { get; set; }
        bool IsDirty { get; }
        void SetClean();
        void SetDirty();
        /// <summary>
        /// setCleanAlso is optional and defaults to false.
        /// </summary>
        void SetNotLinkedToDatabase(bool setCleanAlso = false);
        object GetPropertyValue(string propertyName);
        object GetPropertyValueByDbProperty(string dbColumnName);
        DtoPropertyMetadata GetPropertyForDbColumn(string dbColumnName);
        PropertyInfo[] Properties { get; }
        object ConvertValue(object value, string propertyName, Type sourceType, Type targetType);
        bool HasPropertyChanged(string propertyName);
        /// <summary>
        /// Overload that also takes the current value by ref, so the caller can receive it.
        /// </summary>
        bool HasPropertyChanged(string propertyName, ref object currentValue);
        object GetAttributePropertyValue(PropertyInfo info, Type attributeType, string attributePropertyName);
        string GetPropertyDataType(PropertyInfo info);
        List<PropertyInfo> GetPropertiesWithAttribute(Type attributeType);
        PropertyInfo GetPropertyWithAttributePropertyValue(Type attributeType, string attributeProperty, Object value);
        /// <summary>
        /// Returns a nullable int, so a DTO may have no key value.
        /// </summary>
        int? GetKeyIntPropertyValue();
    }
}
