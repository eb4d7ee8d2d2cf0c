/*
 * Report settings view model: initialized with a parent, with separate save and save-check calls.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IReportSettingsViewModel
    {
        IResult Initialize(IMtViewModelParent parent);
        bool SaveChanges();
        bool CheckSaveChanges();
    }
}
