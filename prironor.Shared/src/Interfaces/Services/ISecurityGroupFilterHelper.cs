/*
 * Declares a lookup that turns a security group filter enum value into a Telerik FilterDescriptor.
 */
using Telerik.WinControls.Data;

namespace prironor.Shared.Interfaces.Services
{
    public interface ISecurityGroupFilterHelper
    {
        FilterDescriptor GetFilter(Enum.SecurityGroupFilter.Filter filterEnum);
    }
}
