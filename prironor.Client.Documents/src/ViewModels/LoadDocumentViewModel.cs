/*
 * Backs a pick list of documents and deletes the selected ones after a single confirmation that
 * covers all of them.
 */
#region Using Directives

using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;

#endregion

namespace prironor.Client.Documents.ViewModels
{
    public class LoadDocumentViewModel : MtPickListViewModelBase<DocumentDto>
    {
        #region Constructors

        public LoadDocumentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        #endregion

        #region Public Methods

        public void DeleteDocument()
        {
            if (SelectedRecords == null)
            {
                return;
            }

            if (!InputSvc.DeleteRecord(SelectedRecords.Count))
            {
                return;
            }

            // Linked items are deleted in the database before they leave the list; unlinked items
            // are only removed from the list. The first failed delete stops the loop, so later
            // items stay listed. A removed item that is also SelectedRecord clears that selection.
            foreach (var item in SelectedRecords)
            {
                if (item.IsLinkedToDatabase)
                {
                    var result = DataSvc.Delete(item);
                    if (result.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(result);
                        return;
                    }
                }

                RecordList.Remove(item);

                if (item == SelectedRecord)
                {
                    SelectedRecord = null;
                }
            }
        }

        #endregion
    }
}
