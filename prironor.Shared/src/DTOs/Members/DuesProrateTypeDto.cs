/*
 * Describes one prorate type row, fetched through the stored procedure named in the class
 * attribute, and exposes it under the property names that the combo box and system list interfaces
 * require.
 */
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Members;

[StoredProcedureGetMultiple("sp_LST_GetProrateTypes")]
public class DuesProrateTypeDto : DtoBase, IComboBoxIntDto, ISystemListRecordDto
{
    #region ----- Private Fields -----

    private int _prorateTypeId;
    private string _displayName;
    private bool _isDefault;

    #endregion

    #region ----- Public Properties -----

    [DbColumn("id", IsKey = true)]
    [Browsable(false)]
    public int ProrateTypeId
    {
        get => _prorateTypeId;
        set => SetValue(ref _prorateTypeId, value);
    }

    [DbColumn("display_name")]
    [Browsable(false)]
    public string DisplayName
    {
        get => _displayName;
        set => SetValue(ref _displayName, value);
    }

    /// <summary>
    /// The default_ind column is declared with DbType string while the property is a bool, so
    /// whatever maps the row must convert between the two.
    /// </summary>
    [DbColumn("default_ind", false, DbType = typeof(string))]
    [Browsable(false)]
    public bool IsDefault
    {
        get => _isDefault;
        set => SetValue(ref _isDefault, value);
    }

    #region ----- Interface Properties -----

    /// <summary>
    /// The interface properties hold no state: each forwards to DisplayName, ProrateTypeId or
    /// IsDefault, so a write through either name changes the same field. They lack
    /// Browsable(false), so they stay visible where the mapped properties are hidden.
    /// </summary>
    public string DisplayValueProperty
    {
        get => DisplayName;
        set => DisplayName = value;
    }

    public int DataValueProperty
    {
        get => ProrateTypeId;
        set => ProrateTypeId = value;
    }

    public bool IsDefaultProperty
    {
        get => IsDefault;
        set => IsDefault = value;
    }

    #endregion

    #endregion
}
