/*
 * Loads the stored-comment list for the list side of a parent/child maintenance screen.
 * Initialization fetches the collection, hands it to the base as RecordList and selects its first
 * record, which is null when the list is empty. A fetch exception is returned as a DbError result
 * instead of propagating, and in that case RecordList and SelectedRecord are not set.
 */
using System;
using System.ComponentModel;
using System.Linq;

using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.StoredComments
{
    public class StoredCommentsParentViewModel : MtListMaintParentViewModel <StoredCommentListDto>
    {
        private BindingList<StoredCommentListDto> _storedCommentList;


        public StoredCommentsParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }
        
        public BindingList<StoredCommentListDto> StoredCommentList { get => _storedCommentList; set => SetValue(ref _storedCommentList, value); }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                StoredCommentList = DataSvc.GetCollection<StoredCommentListDto>();
            }
            catch (Exception exception)
            {
                return new DbError(exception);
            }
            
            RecordList = StoredCommentList;
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        /// <summary>
        /// Overridden to do nothing, so no reload or reselection happens at this level when it is
        /// called.
        /// </summary>
        public override void SaveCompleted() { }
    }
}
