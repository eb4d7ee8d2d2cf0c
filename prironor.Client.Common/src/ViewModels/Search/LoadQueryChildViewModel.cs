/*
 * Child editor for a saved query in a list-maintenance pair. Each change of RecordToEdit resets
 * the editor and marks the new record clean. SaveChanges writes nothing itself: it leaves edit
 * mode and calls NotifySaveReady.
 */
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;

namespace prironor.Client.Common.ViewModels.Search
{
    public class LoadQueryChildViewModel : MtListMaintChildViewModel<SavedQueryDto>
    {
        public LoadQueryChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
            
        }
        
        protected override IResult OnInitialize(object[] args)
        {
            SetupSecurity();
            // The handler is added each time OnInitialize runs.
            OnRecordToEditChanged += (sender, e) => RecordToEditChanged();

            return new Ok();
        }



        //========================================================
        // Public Methods
        //========================================================
        public override bool SaveChanges()
        {
            // When saving is not allowed, edit mode stays on and false is returned.
            if (!IsSaveAllowed) return false;
            IsEditMode = false;
            NotifySaveReady();

            return true;
        }



        //========================================================
        // Private Methods
        //========================================================
        private void SetupSecurity()
        {
            
        }

        private void RecordToEditChanged()
        {
            Reset();

            if (RecordToEdit == null) return;

            // Marked clean so that loading a record does not count as an edit.
            RecordToEdit.SetClean();
        }
    }
}
