/*
 * Reflects a DTO type into one metadata object. The constructor sorts the attributes declared on
 * the class into slots: stored procedures by kind, the XML file, and the cache marker. It also
 * builds a name-keyed map of DtoPropertyMetadata for every public instance property. The
 * stored-procedure and XML-file getters throw InvalidOperationException when their attribute was
 * absent, so callers get an error naming the type instead of a null. KeyProperty searches that
 * property map on every read for the one column marked as key, and checks its type. GetDtoMetadata
 * reads cached instances from a static MetadataDictionary property on the type.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces;

#endregion

// Must be consistent across all project namespaces
// ReSharper disable once CheckNamespace
namespace prironor.Shared.Base
{
    public class DtoClassMetadata
    {
        #region Private Fields

        private StoredProcedureAttribute _getFirstRowStoredProcedure;
        private StoredProcedureAttribute _getSingleStoredProcedure;
        private StoredProcedureAttribute _getMultipleStoredProcedure;
        private StoredProcedureUpdateAttribute _updateStoredProcedure;
        private XmlFileAttribute _xmlFile;

        private List<RoutineParameterDto> _parameterMetaData;

        /// <summary>
        /// Declared types allowed for the key property: the integral types, char and float, their
        /// nullable forms, and nullable double. KeyProperty compares the exact Type against this
        /// list, so any type not listed here, such as decimal or string, is rejected.
        /// </summary>
        private readonly List<Type> _validTypesForKeyProperty = new List<Type>
                                                                {
                                                                    typeof(sbyte),
                                                                    typeof(byte),
                                                                    typeof(short),
                                                                    typeof(ushort),
                                                                    typeof(int),
                                                                    typeof(uint),
                                                                    typeof(long),
                                                                    typeof(ulong),
                                                                    typeof(char),
                                                                    typeof(float),

                                                                    typeof(sbyte?),
                                                                    typeof(byte?),
                                                                    typeof(short?),
                                                                    typeof(ushort?),
                                                                    typeof(int?),
                                                                    typeof(uint?),
                                                                    typeof(long?),
                                                                    typeof(ulong?),
                                                                    typeof(char?),
                                                                    typeof(float?),
                                                                    typeof(double?)
                                                                };

        #endregion

        #region Constructors

        /// <summary>
        /// Everything is gathered eagerly here. Later reads only look at the slots and the
        /// Properties map; they never reflect over the type again.
        /// </summary>
        public DtoClassMetadata(Type type)
        {
            Properties = new Dictionary<string, DtoPropertyMetadata>();

            Type = type;
            TypeInfo = Type.GetTypeInfo();
            // Passing inherit as false means only attributes declared on this type itself are
            // collected, not those on its base classes.
            ClassAttributes = Attribute.GetCustomAttributes(TypeInfo, typeof(Attribute), false).ToList();

            // If the class carries two attributes that fill the same slot, the one enumerated
            // later overwrites the earlier one.
            foreach (var attrs in ClassAttributes)
            {
                switch (attrs)
                {
                    case StoredProcedureAttribute attr:
                    {
                        // A StoredProcedureType value not matched by a case below leaves every
                        // slot untouched.
                        switch (attr.StoredProcedureType)
                        {
                            case prironor.Enum.StoredProcedureTypeEnum.GetFirstRow:
                            {
                                GetFirstRowStoredProcedure = (StoredProcedureAttribute)attrs;
                                break;
                            }

                            case prironor.Enum.StoredProcedureTypeEnum.GetSingle:
                            {
                                GetSingleStoredProcedure = (StoredProcedureAttribute)attrs;
                                break;
                            }

                            case prironor.Enum.StoredProcedureTypeEnum.GetMultiple:
                            {
                                GetMultipleStoredProcedure = (StoredProcedureAttribute)attrs;
                                break;
                            }

                            case prironor.Enum.StoredProcedureTypeEnum.Update:
                            {
                                // The as-cast yields null when an Update-typed attribute is not a
                                // StoredProcedureUpdateAttribute, so UpdateStoredProcedure then
                                // throws as if the attribute were missing.
                                UpdateStoredProcedure = attrs as StoredProcedureUpdateAttribute;
                                break;
                            }
                        }

                        break;
                    }

                    case XmlFileAttribute xmlFileAttribute:
                    {
                        XmlFile = xmlFileAttribute;

                        break;
                    }
                    case CachableCollectionAttribute cachableAttribute:
                    {
                        CachableCollection = cachableAttribute;
                        break;
                    }
                }
            }

            // store properties.
            var properties = Type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Only public instance properties are mapped; static and non-public properties never
            // appear in Properties.
            foreach (var propertyInfo in properties)
            {
                var metadata = new DtoPropertyMetadata(propertyInfo);
                // Dictionary.Add throws ArgumentException if a property name is already present.
                Properties.Add(propertyInfo.Name, metadata);
            }
        }

        #endregion

        #region Public Properties

        public Type Type { get; set; }

        public TypeInfo TypeInfo { get; set; }

        public List<Attribute> ClassAttributes { get; set; }

        public Dictionary<string, DtoPropertyMetadata> Properties { get; set; }

        #endregion

        #region Public Properties - Attributes

        /// <summary>
        /// Throws when the class had no GetFirstRow stored-procedure attribute. Code that only
        /// might use it has to catch this, because the getter never returns null.
        /// </summary>
        public StoredProcedureAttribute GetFirstRowStoredProcedure
        {
            get
            {
                if (_getFirstRowStoredProcedure == null)
                {
                    throw new InvalidOperationException(
                        $"Missing {nameof(StoredProcedureAttribute)} for StoredProcedureType {prironor.Enum.StoredProcedureTypeEnum.GetFirstRow} on type {this.Type.Name}");
                }

                return _getFirstRowStoredProcedure;
            }

            private set => _getFirstRowStoredProcedure = value;
        }

        public StoredProcedureAttribute GetSingleStoredProcedure
        {
            get
            {
                if (_getSingleStoredProcedure == null)
                {
                    throw new InvalidOperationException(
                        $"Missing {nameof(StoredProcedureAttribute)} for StoredProcedureType {prironor.Enum.StoredProcedureTypeEnum.GetSingle} on type {this.Type.Name}");
                }

                return _getSingleStoredProcedure;
            }

            private set => _getSingleStoredProcedure = value;
        }

        public StoredProcedureAttribute GetMultipleStoredProcedure
        {
            get
            {
                if (_getMultipleStoredProcedure == null)
                {
                    throw new InvalidOperationException(
                        $"Missing {nameof(StoredProcedureAttribute)} for StoredProcedureType {prironor.Enum.StoredProcedureTypeEnum.GetMultiple} on type {this.Type.Name}");
                }

                return _getMultipleStoredProcedure;
            }

            private set => _getMultipleStoredProcedure = value;
        }

        public StoredProcedureUpdateAttribute UpdateStoredProcedure
        {
            get
            {
                if (_updateStoredProcedure == null)
                {
                    throw new InvalidOperationException(
                        $"Missing {nameof(StoredProcedureAttribute)} for StoredProcedureType {prironor.Enum.StoredProcedureTypeEnum.Update} on type {this.Type.Name}");
                }

                return _updateStoredProcedure;
            }

            private set => _updateStoredProcedure = value;
        }

        public XmlFileAttribute XmlFile
        {
            get
            {
                if (_xmlFile == null)
                {
                    throw new InvalidOperationException("Missing XmlFileAttribute on type " + Type.Name);
                }

                return _xmlFile;
            }

            private set => _xmlFile = value;
        }

        /// <summary>
        /// Unlike the attribute getters above, this one simply returns null when the class has no
        /// CachableCollectionAttribute.
        /// </summary>
        public CachableCollectionAttribute CachableCollection { get; }

        #endregion

        #region Public Properties - Reflected

        /// <summary>
        /// Recomputed on every read. With no properties, or none marked IsKey, it returns null.
        /// With two key properties it throws. With one key property of type int it returns that
        /// property; if that property were a string, it would throw.
        /// </summary>
        public DtoPropertyMetadata KeyProperty
        {
            get
            {
                if (Properties == null || Properties.Count == 0) return null;

                var keyProps = Properties.Values
                                         .Where(p => p.DbColumnAttribute != null && p.DbColumnAttribute.IsKey)
                                         .ToList();

                if (!keyProps.Any()) return null;

                if (keyProps.Count > 1)
                    throw new InvalidOperationException("Multiple DbColumnAttribute with IsKey set to true is not allowed in type " + this.Type.FullName + ".");

                // The message speaks of Double, but the test is membership of the exact type in
                // _validTypesForKeyProperty.
                if (!_validTypesForKeyProperty.Contains(keyProps[0].Type))
                    throw new InvalidOperationException("Key value must be convertable to Double in type " + this.Type.FullName + ", property " + keyProps[0].PropertyName + ".");

                return keyProps[0];
            }
        }

        /// <summary>
        /// Assigning null is ignored and keeps the previous list. Any other value is stored as a
        /// new list sorted by ParameterOrder, so the getter always returns parameters in that
        /// order.
        /// </summary>
        public List<RoutineParameterDto> ParameterMetaData
        {
            get => _parameterMetaData;

            set
            {
                if (value == null)
                {
                    return;
                }

                _parameterMetaData = value.OrderBy(o => o.ParameterOrder).ToList();
            }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Returns null when the type has no public static MetadataDictionary property;
        /// FlattenHierarchy lets one declared on a base class be found. It also returns null when
        /// that property is not a Dictionary&lt;Type, DtoClassMetadata&gt; after the retry.
        /// </summary>
        public static DtoClassMetadata GetDtoMetadata(Type type)
        {
            DtoClassMetadata dtoClassType = null;
            //Use reflection to check metadata dictionary and return it if exists.
            var property = type.GetProperty("MetadataDictionary", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (property != null)
            {
                var dicType = property.GetValue(null, null);
                var dictionary = dicType as Dictionary<Type, DtoClassMetadata>;
                if (dictionary == null || !dictionary.ContainsKey(type))
                {
                    // On a miss it creates an instance of the type and retries the lookup. This
                    // relies on constructing the type to add its entry; the type also needs a
                    // parameterless constructor for Activator to succeed.
                    Activator.CreateInstance(type);
                    dtoClassType = GetDtoMetadata(type);
                }
                else
                {
                    dtoClassType = dictionary[type];
                }
            }

            return dtoClassType;
        }

        #endregion
    }
}
