/*
 * Carries the id and display name of an address type to event handlers; both are set in the
 * constructor and read-only afterwards.
 */
using System;

namespace prironor.Shared.Interfaces.Args;

public class AddressTypeChangeEventArgs : EventArgs
{
    #region Constructors

    public AddressTypeChangeEventArgs(int addressTypeId, string addressTypeName)
    {
        AddressTypeId = addressTypeId;
        AddressTypeName = addressTypeName;
    }

    #endregion

    #region Properties

    public int AddressTypeId { get; }

    public string AddressTypeName { get; }

    #endregion
}
