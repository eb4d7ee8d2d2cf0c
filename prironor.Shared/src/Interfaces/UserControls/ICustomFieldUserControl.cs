/*
 * Declares a custom field input control that is bound to an ICustomFieldViewModelBase through
 * SourceVm. It exposes the field's label, alias, sort order, required flag and
 * CustomFieldColumnDetailDto metadata as read-only values, and reports data edits and focus
 * changes through events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface ICustomFieldUserControl
    {
        IResult Initialize(params object[] args);
        ICustomFieldViewModelBase SourceVm { get; set; }

        Point Location { get; set; }
        void Show();
        void Hide();

        string FieldLabelText { get; }
        string CustomFieldAlias { get; }
        int FieldSortOrder { get; }
        bool IsRequired { get; }

        object Tag { get; set; }
        bool Enabled { get; set; }
        void SetDataValue(object value);
        Control GetUnderlyingControl();

        event EventHandler<CustomFieldDataChangedEventArgs> OnFieldDataChanged;
        event EventHandler<bool> OnFocusChanged;
        CustomFieldColumnDetailDto CustomFieldMetadata { get; }
    }
}
