using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Shared.Helpers
{
    /// <summary>
    /// Joins the two halves of a list maintenance screen once both are initialized: each view
    /// model gets a reference to the other, so an add, edit or copy in the list opens the record
    /// in the child and a save or cancel in the child frees the list again.
    /// </summary>
    [Export(typeof(IListMaintHelper))]
    public class ListMaintHelper : MtServiceBase, IListMaintHelper
    {
        /// <summary>
        /// With refreshRow the list hands its selected row to the child again after every save and
        /// cancel, so the child shows the row as the list now holds it. The child is given the
        /// current selection once at the end, since the list selected its first row before the two
        /// were linked; an empty list gives the child an empty record.
        /// </summary>
        public IResult LinkParentAndChild<T>(IListMaintParentUserControl parent, IListMaintChildUserControl child, bool refreshRow = true) where T : class, IDto
        {
            var parentVm = parent?.GetSourceViewModel() as IListMaintParentViewModel<T>;
            var childVm = child?.GetSourceViewModel() as IListMaintChildViewModel<T>;
            if (parentVm == null || childVm == null)
            {
                return new AppError($"Unable to link the list and its editor for {typeof(T).Name}: both must be initialized with view models of that record type.");
            }

            parentVm.SetChildViewModelReference(childVm);
            childVm.SetParentViewModelReference(parentVm);

            if (refreshRow)
            {
                childVm.OnChildRecordSaved += (sender, args) => parent.RefreshSelectedRow();
                childVm.OnChildRecordCanceled += (sender, args) => parent.RefreshSelectedRow();
            }

            if (parentVm.RecordList?.Count > 0)
            {
                parent.RefreshSelectedRow();
            }
            else
            {
                parentVm.ListSelectionChanged(new List<IDto>());
            }

            return new Ok();
        }
    }
}
