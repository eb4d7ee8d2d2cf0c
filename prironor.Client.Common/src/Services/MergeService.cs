/*
 * Merges several selected system-list records into one that the user picks in a dialog.
 * GetMergeToRecord shows the merge dialog and returns the chosen target, or null when the dialog
 * does not end with OK. MergeRecords then runs a merge command for each other record, deletes the
 * database copy when it exists, and drops the record from the bound list. Processing stops at the
 * first error, so records handled before it stay merged and removed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Exported through MEF as IMergeService, and the importing constructor receives the view and
    /// data services.
    /// </summary>
    [Export(typeof(IMergeService))]
    public class MergeService : MtServiceBase, IMergeService
    {
        private readonly IViewService _viewSvc;

        [ImportingConstructor]
        public MergeService(IViewService viewSvc, IDataService dataSvc)
        {
            _viewSvc = viewSvc;
            DataSvc = dataSvc;
        }

        private IDataService DataSvc { get; }

        public IResult MergeRecords<T>(List<T> selectedRecords, BindingList<T> recordList, SystemListEnum listEnum)
            where T : class, ISystemListRecordDto, new()
        {
            // An empty selection returns Cancel before any dialog is opened.
            if (!selectedRecords.Any())
            {
                return new Cancel("");
            }

            var mergeToRecord = GetMergeToRecord(selectedRecords);
            // A null target means the dialog was not confirmed, so nothing is merged.
            if (mergeToRecord is null)
            {
                // user cancelled
                return new Cancel("");
            }

            // merge the others to to the selected one
            foreach (var record in selectedRecords.Where(p => p.DataValueProperty != mergeToRecord.DataValueProperty))
            {
                // Records whose DataValueProperty equals the target's, including the target
                // itself, are never merged or removed.
                if (record.DataValueProperty != mergeToRecord.DataValueProperty)
                {
                    // The async command is waited on synchronously, so each merge completes before
                    // the next starts.
                    var result =
                        DataSvc.CommandAsync(new MergeRecordsCommand(record.DataValueProperty, mergeToRecord.DataValueProperty, listEnum)).GetAwaiter().GetResult();
                    if (result.IsError)
                    {
                        return result;
                    }

                    // Records not linked to the database have no stored copy, so they are only
                    // removed from the list.
                    if (record.IsLinkedToDatabase)
                    {
                        var result2 = DataSvc.Delete(record);
                        if (result2.IsError)
                        {
                            return result2;
                        }
                    }

                    // remove from recordList
                    recordList.Remove(record);
                }
            }
            return new Ok();
        }

        private ISystemListRecordDto GetMergeToRecord<T>(IEnumerable<T> selectedRecords) where T : class, ISystemListRecordDto, new()
        {
            var viewDataMerge = new ViewDataMergeDto(selectedRecords.ToList<ISystemListRecordDto>());
            // The dialog writes the user's choice into viewDataMerge.SelectedOption, which is read
            // only after an OK result.
            var result = _viewSvc.OpenDialogWithParm("MergeRecordsView", viewDataMerge, Form.ActiveForm);

            if (result == DialogResult.OK)
            {
                return viewDataMerge.SelectedOption;
            }

            return null;
        }
    }
}
