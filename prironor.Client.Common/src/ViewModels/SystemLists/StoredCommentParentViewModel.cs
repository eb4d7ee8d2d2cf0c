/*
 * Loads all stored comments into RecordList and selects the first. It also builds copies of the
 * selected comment for adding a new record. A data-access exception becomes a DbError result.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StoredCommentParentViewModel : MtSystemListParentViewModel<StoredCommentListDto>
    {
        #region Lifecycle
        public StoredCommentParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        { }
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<StoredCommentListDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            // SelectedRecord is null when the list is empty or null.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

        #endregion
        #region Merge
        protected override StoredCommentListDto GetRecordCopy()
        {
            if (SelectedRecord == null) return null;

            // The deep clone keeps the copy independent of the selected record.
            var rec = AgileObjects.AgileMapper.Mapper.DeepClone(SelectedRecord);
            // A zero id and no database link make the copy save as a new record. The "*" prefix
            // marks it, so "Paid in full" becomes "*Paid in full".
            rec.CommentId = 0;
            rec.IsLinkedToDatabase = false;
            rec.CommentText = $"*{rec.CommentText}";

            return rec;
        }
        #endregion
        public override void SaveCompleted()
        {
        }
    }
}
