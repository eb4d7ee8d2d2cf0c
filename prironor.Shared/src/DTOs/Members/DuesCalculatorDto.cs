/*
 * Holds a current status, a BindingList of status codes, a posting date, and a paste flag that is
 * fixed when the object is built.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Picklists;

namespace prironor.Shared.DTOs.Members;

public class DuesCalculatorDto : DtoBase
{
    #region ----- Private Fields -----

    private StatusCodeListDto _currentStatus;
    private BindingList<StatusCodeListDto> _statusCodeList;
    private DateTime? _datePosted;

    #endregion

    #region ----- Constructors -----

    /// <summary>
    /// allowPaste defaults to true; IsPasteButtonVisible has no setter, so this constructor is the
    /// only place it is set.
    /// </summary>
    public DuesCalculatorDto(bool allowPaste = true)
    {
        IsPasteButtonVisible = allowPaste;
    }

    #endregion

    #region ----- Public Properties -----

    public bool IsPasteButtonVisible { get; }

    public StatusCodeListDto CurrentStatus
    {
        get => _currentStatus;
        set => SetValue(ref _currentStatus, value);
    }

    public BindingList<StatusCodeListDto> StatusCodeList
    {
        get => _statusCodeList;
        set => SetValue(ref _statusCodeList, value);
    }

    /// <summary>
    /// Reading DatePosted never yields null: an unset date returns DateTime.Today as of each read,
    /// while an assigned value is returned as is.
    /// </summary>
    public DateTime DatePosted
    {
        get => _datePosted ?? DateTime.Today;
        set => SetValue(ref _datePosted, value);
    }

    #endregion
}
