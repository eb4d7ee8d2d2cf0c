/*
 * Abstract view-model base for maintaining one workspace record. It keeps the workspace type, and
 * SetWorkspaceRecordData stores the record being edited, the list it came from and that record's
 * id for preview panes and copy or replace actions.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.Base
{
  public abstract class WorkspaceRecordMainMaintViewModel : MtViewModelBase, IWorkspaceRecordMaintViewModel
  {
    private WorkspaceTypeEnum _workspaceType;

    protected WorkspaceRecordMainMaintViewModel(VmServicePkg svcPkg, WorkspaceTypeEnum workspaceType) : base(svcPkg)
    {
      WorkspaceType = workspaceType;
    }

    public WorkspaceTypeEnum WorkspaceType
    {
      get => _workspaceType;
      set => SetValue(ref _workspaceType, value);
    }

    public int RecordId { get; set; }

    /// <summary>
    /// Sets values of helpful properties to be used in preview panes and actions, such as
    /// copy and replace.
    /// </summary>
    /// <param name="recordToEdit"></param>
    /// <param name="recordList"></param>
    protected void SetWorkspaceRecordData(WorkspaceListDto recordToEdit, BindingList<WorkspaceListDto> recordList)
    {
      WorkspaceRecord = recordToEdit;
      WorkspaceRecordCollection = recordList;
      // RecordId is copied once from the record. A null recordToEdit throws here, and setting
      // RecordId directly later does not change WorkspaceRecord.
      RecordId = WorkspaceRecord.RecordId;
    }

    protected WorkspaceListDto WorkspaceRecord;
    protected BindingList<WorkspaceListDto> WorkspaceRecordCollection;
  }
}
