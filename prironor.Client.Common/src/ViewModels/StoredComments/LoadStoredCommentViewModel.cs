/*
 * Pick-list view model for stored comments; its behaviour comes from the generic pick-list base,
 * typed to StoredCommentListDto.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;

namespace prironor.Client.Common.ViewModels.StoredComments
{
    public class LoadStoredCommentViewModel : MtPickListViewModelBase<StoredCommentListDto>
    {
        public LoadStoredCommentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }
    }
}
