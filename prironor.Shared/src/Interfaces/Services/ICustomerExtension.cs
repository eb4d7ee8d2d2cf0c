/*
 * Hooks for a customer extension. Initialize returns a bool, and IsCustomizationActive and Version
 * report its state. ConfigureMemberViewButton sets up a member-view button, using Button1 unless
 * another number is passed. DisableCustomization turns the customization off.
 */
using System;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICustomerExtension
    {
        bool Initialize();
        bool IsCustomizationActive { get; }
        string Version { get; }
        bool ConfigureMemberViewButton(IMtButton button, ExtMemberBtnNbr buttonNbr = ExtMemberBtnNbr.Button1);
        void DisableCustomization();
    }
}
