/*
 * Property attribute holding the TranslationKeyword for a grid column's display name; like the
 * grid column attributes, it implements IGridViewColumnAttribute.
 */
using System;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class TranslateDisplayNameAttribute : Attribute, IGridViewColumnAttribute
    {
        public TranslateDisplayNameAttribute(TranslationKeyword keyword)
        {
            Keyword = keyword;
        }

        public TranslationKeyword Keyword { get; }
    }
}
