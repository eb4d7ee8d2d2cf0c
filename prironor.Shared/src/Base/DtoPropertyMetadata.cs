/*
 * Holds one property's PropertyInfo, name and declared type, plus the DbColumn, DbTable and
 * DirtyCheck attributes declared directly on it. Each of these stays null when absent.
 * DtoClassMetadata builds one instance per public instance property and reads DbColumnAttribute
 * from it to find the key property.
 */
#region Using Directives

using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using prironor.Shared.Attributes;

#endregion

// Must be consistent across all project namespaces
// ReSharper disable once CheckNamespace
namespace prironor.Shared.Base
{
    public class DtoPropertyMetadata
    {
        #region Private Fields

        private DisplayAttribute _displayAttribute;

        #endregion

        #region Constructors

        public DtoPropertyMetadata(PropertyInfo propertyInfo)
        {
            PropertyInfo = propertyInfo;
            PropertyName = propertyInfo.Name;
            this.Type = propertyInfo.PropertyType;

            // With inherit set to false, attributes on an overridden base property are not
            // included.
            var attributes = Attribute.GetCustomAttributes(PropertyInfo, typeof(Attribute), false);

            // Other attribute kinds are ignored. If the same kind appears twice, the later one
            // wins.
            foreach (var attrs in attributes)
            {
                switch (attrs)
                {
                    case DbColumnAttribute columnAttr:
                    {
                        this.DbColumnAttribute = columnAttr;
                        break;
                    }

                    case DbTableAttribute tableAttr:
                    {
                        this.DbTableAttribute = tableAttr;
                        break;
                    }

                    case DirtyCheckAttribute dirtyCheck:
                    {
                        this.DirtyCheckAttribute = dirtyCheck;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Public Properties

        public string PropertyName { get; set; }

        public Type Type { get; set; }

        public PropertyInfo PropertyInfo { get; set; }

        public DisplayAttribute DisplayAttribute
        {
            // Built lazily on first read with Name set to PropertyName, then cached. The
            // constructor never assigns it, so this default is what callers see.
            get => _displayAttribute ?? (_displayAttribute = new DisplayAttribute { Name = PropertyName });
            private set => _displayAttribute = value;
        }

        #endregion

        #region Public Properties - Attributes

        public DbColumnAttribute DbColumnAttribute { get; }

        public DbTableAttribute DbTableAttribute { get; }

        public DirtyCheckAttribute DirtyCheckAttribute { get; }

        #endregion
    }
}
