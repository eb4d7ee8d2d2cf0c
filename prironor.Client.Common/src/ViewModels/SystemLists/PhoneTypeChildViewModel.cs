/*
 * Edits one phone type record, which can be the default for home, work or other numbers, each
 * flagged separately. FindAndRemoveDefault looks in RecordList for another record that holds the
 * same default as the edited one. It clears that flag on the list entry and writes it through
 * DataSvc.
 */
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class PhoneTypeChildViewModel : MtSystemListChildViewModel<PhoneTypeListDto>
    {
        public PhoneTypeChildViewModel(VmServicePkg svcPkg)
            : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError)
            {
                return result;
            }

            
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        /// <summary>
        /// Defaults are cleared one kind at a time, after the record itself has saved. Each step's
        /// result is checked before the later steps run.
        /// </summary>
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            var isValid = CheckForDuplicate(true);

            if (!isValid)
            {
                return false;
            }

            var result = DataSvc.Update(RecordToEdit);

            if (!result.IsError)
            {
                result = FindAndRemoveDefault(PhoneTypeEnum.Home);
                if (!result.IsError)
                {
                    result = FindAndRemoveDefault(PhoneTypeEnum.Work);
                }

                if (!result.IsError)
                {
                    result = FindAndRemoveDefault(PhoneTypeEnum.Other);
                }
            }

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                // A failure in the record's own update or in any default clearing returns false
                // and keeps edit mode on.
                return false;
            }

            NotifySaveComplete();

            IsEditMode = false;

            return true;
        }

        /// <summary>
        /// Returns Ok when the edited record does not hold the given default, when no other record
        /// holds it, or for any enum value not handled below. Otherwise it returns the result of
        /// updating the one record whose flag was cleared.
        /// </summary>
        protected IResult FindAndRemoveDefault(PhoneTypeEnum phoneType)
        {
            PhoneTypeListDto record = null;

            switch (phoneType)
            {
                case PhoneTypeEnum.Home:
                    // Another record loses the home default only when the edited record is itself
                    // flagged as the home default.
                    if (RecordToEdit.IsDefaultHome)
                    {
                        // Comparing DataValueProperty excludes the edited record itself, and
                        // FirstOrDefault means at most one other record is cleared per call. For
                        // example, if records 3 and 7 are both flagged IsDefaultHome while record
                        // 7 is edited, only record 3 is cleared.
                        record = RecordList.FirstOrDefault(p => p.IsDefaultHome && p.DataValueProperty != RecordToEdit.DataValueProperty);
                        if (record != null)
                        {
                            // The flag is changed on the RecordList entry itself, before that
                            // entry is saved below.
                            record.IsDefaultHome = false;
                        }
                    }
                    break;
                case PhoneTypeEnum.Work:
                    if (RecordToEdit.IsDefaultWork)
                    {
                        record = RecordList.FirstOrDefault(p => p.IsDefaultWork && p.DataValueProperty != RecordToEdit.DataValueProperty);
                        if (record != null)
                        {
                            record.IsDefaultWork = false;
                        }
                    }
                    break;
                case PhoneTypeEnum.Other:
                    if (RecordToEdit.IsDefaultOther)
                    {
                        record = RecordList.FirstOrDefault(p => p.IsDefaultOther && p.DataValueProperty != RecordToEdit.DataValueProperty);
                        if (record != null)
                        {
                            record.IsDefaultOther = false;
                        }
                    }
                    break;
            }

            // A single Update covers whichever branch found a record.
            if (record != null)
            {
                return DataSvc.Update(record);
            }

            return new Ok();
        }
    }
}
