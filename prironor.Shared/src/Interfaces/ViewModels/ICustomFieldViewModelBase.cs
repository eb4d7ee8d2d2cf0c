/*
 * Holds one custom field's value as data and display strings with a MaxLength, reloads it from an
 * untyped value, and raises OnFieldDataChanged. Its two Initialize overloads match
 * IMtViewModelBase without inheriting it.
 */
using System;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface ICustomFieldViewModelBase
    {
        int MaxLength { get; set; }
        string DataValue { get; set; }
        string DisplayValue { get; set; }
        void Clear();
        void ReloadCustomFieldValue(object value);
        IResult Initialize(IMtViewModelParent parent);
        IResult Initialize(IMtViewModelParent parent, params object[] args);
        event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;
    }
}
