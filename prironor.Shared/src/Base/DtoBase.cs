/*
 * Base for data records that caches reflected property metadata per runtime type in a shared
 * static dictionary and tracks whether a record differs from a snapshot of its values.
 * Construction registers the type's metadata, applies attribute default values, then snapshots
 * every property that has DbColumn or DirtyCheck metadata. Each change raised through the
 * overridden RaisePropertyChanged runs a dirty check against that snapshot, and SetClean takes a
 * new one. The other helpers read values by property or column name, compare current with original
 * values and convert values between database and record types.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using prironor.Shared.Attributes;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using Newtonsoft.Json;

#endregion

namespace prironor.Shared.Base
{
    /// <summary>
    /// A setter that calls SetValue raises its change through the override below and so reaches the
    /// dirty check. A property changed without raising anything is only compared during a later
    /// full scan, which runs while the record is dirty.
    /// </summary>
    public class DtoBase : ObservableObject, IDto
    {
        #pragma warning disable 67
        /// <summary>
        /// Raised with the new IsDirty value, and only when the flag actually flips.
        /// </summary>
        public event EventHandler<bool> OnIsDirtyChanged;
        #pragma warning restore 67
        private bool _isDirty;

        /// <summary>
        /// Runs before any instance exists, so every constructor finds the shared dictionary ready.
        /// </summary>
        static DtoBase()
        {
            MetadataDictionary = new Dictionary<Type, DtoClassMetadata>();
        }

        /// <summary>
        /// Order matters here. Metadata must be registered before LoadDefaultValues and
        /// RefreshProperties index the dictionary by this type. Defaults are applied while
        /// OriginalPropertyValues is still null, so change notifications from those setters hit the
        /// early return in CheckIfObjectIsDirty rather than marking the record dirty.
        /// </summary>
        protected DtoBase()
        {
            if (MetadataDictionary != null)
            {
                // The lock covers the check and the add together, so two threads creating the
                // first instances of a type cannot both add it.
                lock (MetadataDictionary)
                {
                    Type tp = GetType();

                    if (!MetadataDictionary.ContainsKey(tp))
                    {
                        MetadataDictionary.Add(tp, new DtoClassMetadata(tp));
                    }
                }
            }

            LoadDefaultValues();
            // The snapshot is taken after the defaults, so defaults count as original values.
            // Derived field initializers have already run by this point; values assigned later in
            // a derived constructor body are compared against this snapshot.
            RefreshProperties();
        }

        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDirty
        {
            get => _isDirty;
            set
            {
                // Property was not changed
                if (_isDirty == value)
                {
                    return;
                }

                _isDirty = value;

                // The override skips the dirty check for this name, so raising it cannot recurse
                // into CheckIfObjectIsDirty.
                RaisePropertyChanged("IsDirty");

                OnIsDirtyChanged?.Invoke(this, IsDirty);
            }
        }

        /// <summary>
        /// Shared by every subclass and keyed by runtime type; the lookups below index it with
        /// GetType() and throw KeyNotFoundException for an unregistered type.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public static Dictionary<Type, DtoClassMetadata> MetadataDictionary { get; set; }


        /// <summary>
        /// Keyed by property name and filled by RefreshProperties. When it is null or empty,
        /// CheckIfObjectIsDirty does nothing.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public Dictionary<string, object> OriginalPropertyValues { get; set; }

        /// <summary>
        ///     The public properties of the record's type
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public PropertyInfo[] Properties => GetType().GetProperties();

        /// <summary>
        ///     Flag to determine if record is updatable to database
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsLinkedToDatabase { get; set; }

        /// <summary>
        ///     Raise the property changed event for all properties
        /// </summary>
        public void RaisePropertyChangedEventForAllProperties()
        {
            // Each name goes through the override, so this also reruns the dirty check for every
            // public property and may change IsDirty.
            foreach (PropertyInfo info in Properties)
            {
                RaisePropertyChanged(info.Name);
            }
        }

        /// <summary>
        /// Returns true only when the value changed under EqualityComparer&lt;TT&gt;.Default.
        /// Assigning an equal value raises nothing and leaves IsDirty untouched. Within a setter,
        /// SetValue(ref _name, value) raises the calling property's name.
        /// </summary>
        protected bool SetValue<TT>(ref TT oldValue, TT newValue, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TT>.Default.Equals(oldValue, newValue))
            {
                return false;
            }

            oldValue = newValue;

            RaisePropertyChanged(propertyName);

            return true;
        }

        protected bool SetValue<TT>(ref TT oldValue, TT newValue, Expression<Func<TT>> propertyExpression)
        {
            return SetValue(propertyExpression, ref oldValue, newValue);
        }

        /// <summary>
        /// RaisePropertyChanged(Expression) is overridden below to reach the dirty check, just like
        /// the string form.
        /// </summary>
        protected bool SetValue<TT>(Expression<Func<TT>> propertyExpression, ref TT oldValue, TT newValue)
        {
            if (EqualityComparer<TT>.Default.Equals(oldValue, newValue))
            {
                return false;
            }

            oldValue = newValue;

            RaisePropertyChanged(propertyExpression);

            return true;
        }

        /// <summary>
        ///     Sets all properties to clean
        ///     Used when fetching data from Database
        /// </summary>
        public void SetClean()
        {
            // The snapshot is taken first and the flag cleared second, so later comparisons
            // measure against the values just loaded.
            RefreshProperties();
            IsDirty = false;
        }

        /// <summary>
        ///     Sets property to dirty
        ///     This allows criteria for property to judge its dirty state
        /// </summary>
        public void SetDirty()
        {
            IsDirty = true;
        }

        /// <summary>
        /// Parses the text of the key value, so 42 or "42" gives 42. A value outside the int range,
        /// such as the long 5000000000, gives null, and so does a type with no key property.
        /// </summary>
        public int? GetKeyIntPropertyValue()
        {
            DtoPropertyMetadata keyPropertyMetaData = MetadataDictionary[GetType()].KeyProperty;

            if (keyPropertyMetaData != null)
            {
                object val = keyPropertyMetaData.PropertyInfo.GetValue(this);

                if (int.TryParse(val.ToString(), out int key))
                {
                    return key;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Setting the key runs its setter, which can mark the record dirty; with setCleanAlso, the
        /// zeroed key goes into a fresh snapshot and the flag is cleared.
        /// </summary>
        public void SetNotLinkedToDatabase(bool setCleanAlso = false)
        {
            DtoPropertyMetadata keyPropertyMetaData = MetadataDictionary[GetType()].KeyProperty;

            try
            {
                // PropertyInfo.SetValue throws ArgumentException when the key cannot take a boxed
                // int, such as a string key; the catch wraps any exception in an
                // ApplicationException naming the column and type.
                keyPropertyMetaData.PropertyInfo.SetValue(this, 0);
                IsLinkedToDatabase = false;
                if (setCleanAlso)
                {
                    SetClean();
                }
            }
            catch (Exception ex)
            {
                string exMesg = "Unable to zero the key column '" + keyPropertyMetaData.DbColumnAttribute.ColumnName + "' property '" + keyPropertyMetaData.DbColumnAttribute.PropertyName + "' (" + keyPropertyMetaData.PropertyInfo.PropertyType.FullName + "). If this is not an integer property, changes must be made in DtoBase.UnlinkFromDatabase to accomodate.";
                throw new ApplicationException(exMesg, ex);
            }
        }


        /// <summary>
        /// Rebuilds the snapshot in place, reusing the dictionary after the first call.
        /// </summary>
        private void RefreshProperties()
        {
            // Save a copy of the original property values
            if (OriginalPropertyValues == null)
            {
                OriginalPropertyValues = new Dictionary<string, object>();
            }
            else
            {
                OriginalPropertyValues.Clear();
            }

            List<DtoPropertyMetadata> propertiesWithAttribute = MetadataDictionary[GetType()]
                                                                .Properties.Values
                                                                .Where(m => m.DbColumnAttribute != null || m.DirtyCheckAttribute != null)
                                                                .ToList();

            foreach (DtoPropertyMetadata info in propertiesWithAttribute)
            {
                OriginalPropertyValues.Add(info.PropertyName, info.PropertyInfo.GetValue(this, null));
            }
        }

        /// <summary>
        /// An unknown name gives null rather than throwing. A null value falls back to
        /// GetDefaultValue.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            DtoClassMetadata objectProps = MetadataDictionary[GetType()];
            if (!objectProps.Properties.ContainsKey(propertyName))
            {
                return null;
            }

            object value = objectProps.Properties[propertyName].PropertyInfo.GetValue(this);

            if (value != null)
            {
                return value;
            }

            return GetDefaultValue(propertyName);
        }


        /// <summary>
        /// Falls back to GetDefaultValue both before any snapshot exists and for properties left
        /// out of the snapshot.
        /// </summary>
        public object GetOriginalPropertyValue(string propertyName)
        {
            if (OriginalPropertyValues == null)
            {
                return GetDefaultValue(propertyName);
            }

            if (!OriginalPropertyValues.ContainsKey(propertyName))
            {
                return GetDefaultValue(propertyName);
            }

            return OriginalPropertyValues[propertyName];
        }

        /// <summary>
        ///     Converts the value from the database to the DTO
        /// </summary>
        /// <param name="value"></param>
        /// <param name="propertyName"></param>
        /// <param name="sourceType"></param>
        /// <param name="targetType"></param>
        /// <returns></returns>
        /// <exception cref="DataConversionException"></exception>
        public object ConvertValue(object value, string propertyName, Type sourceType, Type targetType)
        {
            // Only a one-character string can be true: "Y" or "y" gives true, while "N", "" and
            // "Yes" give false.
            if (sourceType == typeof(string) && targetType == typeof(bool))
            {
                if (value.ToString().Length == 1)
                {
                    return value.ToString().Equals("Y", StringComparison.OrdinalIgnoreCase);
                }

                return false;
            }

            // true is written as "Y" and false as "N", so a bool survives a trip through this
            // branch and the one above.
            if (sourceType == typeof(bool) && targetType == typeof(string))
            {
                if ((bool)value)
                {
                    return "Y";
                }
                else
                {
                    return "N";
                }
            }

            // The value goes through text: the decimal is formatted and parsed again, so 12.5m
            // becomes 12.5.
            if (sourceType == typeof(decimal) && targetType == typeof(double))
            {
                if (double.TryParse(value.ToString(), out double result))
                {
                    return result;
                }

                throw new DataConversionException($"Could not convert decimal value: {value} to double.");
            }

            // The value is unboxed as decimal?, and a null value throws rather than returning
            // null.
            if (sourceType == typeof(decimal) && targetType == typeof(double?))
            {
                decimal? result = (decimal?)value;

                if (result != null)
                {
                    return decimal.ToDouble((decimal)result);
                }

                throw new DataConversionException($"Could not convert decimal value: {value} to nullable double.");
            }

            // A plain cast, so a double that is NaN or outside the decimal range throws
            // OverflowException.
            if (sourceType == typeof(double) && targetType == typeof(decimal))
            {
                return (decimal)((double)value);
            }

            // "17" gives 17, while "17.0" or "abc" throw DataConversionException.
            if (sourceType == typeof(string) && targetType == typeof(int))
            {
                if (int.TryParse(value.ToString(), out int result))
                {
                    return result;
                }

                throw new DataConversionException($"Could not convert string value: {value} to int.");
            }

            // Both long branches parse the value's text, so 300 converts, while 3000000000 throws
            // DataConversionException.
            if (sourceType == typeof(long) && targetType == typeof(int?))
            {
                if (int.TryParse(value.ToString(), out int result))
                {
                    return result;
                }

                throw new DataConversionException($"Could not convert int64 value: {value} to nullable int.");
            }

            if (sourceType == typeof(long) && targetType == typeof(int))
            {
                if (int.TryParse(value.ToString(), out int result))
                {
                    return result;
                }

                throw new DataConversionException($"Could not convert int64 value: {value} to int.");
            }

            if (targetType == typeof(string))
            {
                return value.ToString();
            }

            // Unmatched pairs return the value unchanged. The checks compare exact Type objects,
            // so a nullable source type never matches the branches above.
            return value;
        }


        /// <summary>
        /// Matches ColumnName case-insensitively under the current culture and returns the first
        /// match in metadata order. When nothing matches, it throws ApplicationException instead of
        /// returning null.
        /// </summary>
        public DtoPropertyMetadata GetPropertyForDbColumn(string dbColumnName)
        {
            DtoClassMetadata dtoProperties = MetadataDictionary[GetType()];

            // Find the first property where the Database Column = property name
            DtoPropertyMetadata retVal = dtoProperties.Properties.Values.FirstOrDefault(p => string.Equals(p.DbColumnAttribute?.ColumnName, dbColumnName, StringComparison.CurrentCultureIgnoreCase));

            if (retVal == null)
            {
                throw new ApplicationException($"No DbColumn attribute exists for {dbColumnName} on {this}");
            }

            return retVal;
        }

        /// <summary>
        /// Attribute.IsDefined also matches subclasses, so asking for DirtyCheckAttribute also
        /// returns properties marked with DbColumnAttribute.
        /// </summary>
        public List<PropertyInfo> GetPropertiesWithAttribute(Type attributeType)
        {
            List<PropertyInfo> retVal = GetType()
                                       .GetProperties()
                                       .Where(p => Attribute.IsDefined(p, attributeType))
                                       .ToList();

            return retVal;
        }

        /// <summary>
        /// Returns the first property whose attribute property equals requestedValue under
        /// object.Equals, such as TableNumber equal to 3 on DbTableAttribute. The boxed types must
        /// match: a long 3 does not equal an int 3.
        /// </summary>
        public PropertyInfo GetPropertyWithAttributePropertyValue(Type attributeType, string attributeProperty, object requestedValue)
        {
            List<PropertyInfo> list = GetPropertiesWithAttribute(attributeType);

            foreach (PropertyInfo info in list)
            {
                object value = GetAttributePropertyValue(info, attributeType, attributeProperty);
                if (value.Equals(requestedValue))
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        ///     Gets the value for the dbColumnName property on DTO
        /// </summary>
        /// <param name="dbColumnName"></param>
        /// <returns></returns>
        public object GetPropertyValueByDbProperty(string dbColumnName)
        {
            DtoClassMetadata objectProps = MetadataDictionary[GetType()];

            // GetPropertyForDbColumn throws when no column matches, so an unknown column surfaces
            // as an ApplicationException.
            DtoPropertyMetadata dataRowProperty = GetPropertyForDbColumn(dbColumnName);
            if (dataRowProperty == null)
            {
                return null;
            }

            object val = objectProps.Properties[dataRowProperty.PropertyName].PropertyInfo.GetValue(this);

            return val;
        }

        /// <summary>
        ///     Determines if the value has changed from the initial class load
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="currentValue"></param>
        /// <returns></returns>
        public bool HasPropertyChanged(string propertyName, ref object currentValue)
        {
            PropertyInfo propertyInfo = Properties.FirstOrDefault(p => p.Name == propertyName);

            // The value passed back through currentValue has any enum already turned into its int.
            currentValue = GetPropertyValue(propertyName);
            object originalValue = GetOriginalPropertyValue(propertyName);

            if (currentValue != null && currentValue.GetType().IsEnum)
            {
                currentValue = (int)currentValue;
            }

            if (originalValue != null && originalValue.GetType().IsEnum)
            {
                originalValue = (int)originalValue;
            }

            // Both sides are compared as text, with null read as "". So null and "" count as
            // equal, while 5m against 5.00m counts as changed, because "5" differs from "5.00".
            if (!(originalValue ?? "").ToString().Equals((currentValue ?? "").ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gives null when the property lacks the attribute or the attribute type has no public
        /// property of that name.
        /// </summary>
        public object GetAttributePropertyValue(PropertyInfo info, Type attributeType, string attributePropertyName)
        {
            if (!Attribute.IsDefined(info, attributeType))
            {
                return null;
            }

            Attribute attribute = Attribute.GetCustomAttribute(info, attributeType);

            if (attribute != null)
            {
                PropertyInfo pInfo = attributeType.GetProperties().FirstOrDefault(p => p.Name == attributePropertyName);

                if (pInfo != null)
                {
                    return pInfo.GetValue(attribute);
                }
            }

            return null;
        }

        /// <summary>
        /// int? gives "Int32?" and DateTime gives "DateTime".
        /// </summary>
        public string GetPropertyDataType(PropertyInfo info)
        {
            string datatype;

            if (info.PropertyType.IsGenericType)
            {
                datatype = Nullable.GetUnderlyingType(info.PropertyType)?.Name;
                datatype += "?";
            }
            else
            {
                datatype = info.PropertyType.Name;
            }

            return datatype;
        }


        public bool HasPropertyChanged(string propertyName)
        {
            object val = null;
            return HasPropertyChanged(propertyName, ref val);
        }


        /// <summary>
        /// The dirty check runs before listeners hear of the change, so a handler for this property
        /// already sees the updated IsDirty. IsDirty and HasErrors are left out; IsDirty is raised
        /// from inside the check itself.
        /// </summary>
        protected override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (propertyName != nameof(IsDirty) && propertyName != nameof(HasErrors))
            {
                CheckIfObjectIsDirty(propertyName);
            }

            base.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Turns the expression into a name and goes through the string form, so expression-based
        /// changes are dirty-checked too.
        /// </summary>
        protected override void RaisePropertyChanged<TT>(Expression<Func<TT>> propertyExpression)
        {
            RaisePropertyChanged(GetPropertyName(propertyExpression));
        }

        /// <summary>
        /// Only non-null DbColumn defaults are applied, and only whether DbType is set matters.
        /// Without DbType, the value is assigned as it stands. With DbType, ConvertValue converts
        /// from the default's runtime type, so a default of "Y" on a bool property becomes true.
        /// </summary>
        private void LoadDefaultValues()
        {
            List<DtoPropertyMetadata> dtoPropertyMetadatas = MetadataDictionary[GetType()]
                                                            .Properties.Values
                                                            .Where(m => m.DbColumnAttribute?.DefaultValue != null)
                                                            .ToList();

            foreach (DtoPropertyMetadata pm in dtoPropertyMetadatas)
            {
                // If attribute DbType is null, the default type is same as the Database Datatype. Assign as-is.
                if (pm.DbColumnAttribute.DbType == null)
                {
                    // An int default on a decimal property fails here with ArgumentException,
                    // which is rethrown as ApplicationException naming the column and type.
                    try
                    {
                        pm.PropertyInfo.SetValue(this, pm.DbColumnAttribute.DefaultValue);
                    }
                    catch (ArgumentException aex)
                    {
                        string exMesg = "Type mismatch between database column '" + pm.DbColumnAttribute.ColumnName + "' and DTO default value property '" + pm.DbColumnAttribute.PropertyName + "' (" + pm.PropertyInfo.PropertyType.FullName + "). DbType attribute should be specified to define how to convert the default value.";
                        throw new ApplicationException(exMesg, aex);
                    }
                }
                else
                {
                    // Attribute DbType is defined, which means that the default type is NOT the same as the Database Datatype.
                    pm.PropertyInfo.SetValue(this, ConvertValue(pm.DbColumnAttribute.DefaultValue, pm.PropertyInfo.Name, pm.DbColumnAttribute.DefaultValue.GetType(), pm.PropertyInfo.PropertyType));
                }
            }
        }

        /// <summary>
        /// Uses the type stored in the metadata. A value type gives a fresh default, such as 0 for
        /// int; reference types and unknown names give null.
        /// </summary>
        private object GetDefaultValue(string propertyName)
        {
            DtoClassMetadata mPropDictionary = MetadataDictionary[GetType()];
            if (!mPropDictionary.Properties.ContainsKey(propertyName))
            {
                return null;
            }

            Type propertyType = mPropDictionary.Properties[propertyName].Type;

            if (propertyType.IsValueType)
            {
                return Activator.CreateInstance(propertyType);
            }

            return null;
        }


        /// <summary>
        ///     Determines if any field has been updated since data was loaded
        /// </summary>
        private void CheckIfObjectIsDirty(string changingPropertyName)
        {
            // Bail if no IsDirtyProperty has been assigned
            if (OriginalPropertyValues == null || !OriginalPropertyValues.Any())
            {
                return;
            }

            // First look to see if property has been changed if not already dirty
            if (!IsDirty)
            {
                // Look to see if changing property is a dirty property
                PropertyInfo changingProperty = GetType().GetProperty(changingPropertyName);

                // Silently return if changing property can't be found (this happens for calculated fields)
                if (!(changingProperty != null))
                {
                    return;
                }

                object currentValue;

                // GetCustomAttribute also matches subclasses, so DbColumn properties are checked
                // along with DirtyCheck ones. While the record is clean, only the changing
                // property is compared, using Equals.
                if (Attribute.GetCustomAttribute(changingProperty, typeof(DirtyCheckAttribute), false) is DirtyCheckAttribute)
                {
                    currentValue = changingProperty.GetValue(this, null);

                    object originalValue = GetOriginalPropertyValue(changingProperty.Name);

                    if (currentValue != null)
                    {
                        if (currentValue.GetType().IsEnum)
                        {
                            currentValue = (int)currentValue;
                        }

                        if (!currentValue.Equals(originalValue))
                        {
                            SetDirty();
                        }
                    }
                    else
                    {
                        if (originalValue != null)
                        {
                            // if current value is null and original value was NOT null, it's dirty
                            SetDirty();
                        }
                    }
                }
            }
            // Check if changed back to not dirty
            else
            {
                // While the record is dirty, every marked property is rescanned as text. Changing
                // a name from "A" to "B" and back to "A" therefore returns the record to clean.
                foreach (PropertyInfo info in Properties)
                {
                    // Ignore if not marked dirty check
                    if (!(Attribute.GetCustomAttribute(info, typeof(DirtyCheckAttribute), false) is DirtyCheckAttribute))
                    {
                        continue;
                    }

                    object currentValue = info.GetValue(this, null);

                    object originalValue = GetOriginalPropertyValue(info.Name);

                    if (currentValue != null)
                    {
                        if (currentValue.GetType().IsEnum)
                        {
                            currentValue = (int)currentValue;
                        }
                    }

                    if (originalValue != null && originalValue.GetType().IsEnum)
                    {
                        originalValue = (int)originalValue;
                    }

                    if ((originalValue ?? "").ToString().Equals((currentValue ?? "").ToString()))
                    {
                        continue;
                    }

                    SetDirty();
                    return;
                }

                // Reached only when no marked property differs from the snapshot.
                IsDirty = false;
            }
        }
    }
}
