/*
 * Property attribute linking a property to a metadata table and column, with the decorated
 * property's name filled in by the compiler. One constructor also records two DTO property names;
 * the other leaves both of them null.
 */
#region

using System;
using System.Runtime.CompilerServices;

#endregion

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class QueryAttribute : Attribute
    {
        public QueryAttribute(string metaDataTableName, string metaDataColumnName, string dtoDataPropertyName, string dtoCollectionPropertyName, [CallerMemberName] string propertyName = null)
        {
            MetaDataColumnName = metaDataColumnName;
            MetaDataTableName = metaDataTableName;

            PropertyName = propertyName;

            // The dtoDataPropertyName argument is stored under the name DtoListDataPropertyName.
            DtoListDataPropertyName       = dtoDataPropertyName;
            DtoCollectionPropertyName = dtoCollectionPropertyName;
        }

        /// <summary>
        /// Shorter form: DtoListDataPropertyName and DtoCollectionPropertyName stay null.
        /// </summary>
        public QueryAttribute(string metaDataTableName, string metaDataColumnName, [CallerMemberName] string propertyName = null)
        {
            MetaDataColumnName = metaDataColumnName;
            MetaDataTableName = metaDataTableName;

            PropertyName = propertyName;
        }

        public string MetaDataTableName { get; }
        public string MetaDataColumnName { get; }

        public string PropertyName { get; }

        public string DtoListDataPropertyName { get; }

        public string DtoCollectionPropertyName { get; }
    }
}
