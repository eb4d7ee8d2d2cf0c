/*
 * Identifies the workspace through its type and record id, and reports read-only and auto-save
 * flags. It also holds a reference-data map keyed by ReferenceDataType. DtoListChanged has the
 * ListChangedEventHandler signature, so it can be attached to a binding list's ListChanged event.
 * SetViewData takes edit view data together with a security key.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.Controls
{
    // Defines common Data Container methods used by workspace controls
    public interface IWorkspaceDataContainer
    {
        void Reset();
        WorkspaceTypeEnum WorkspaceType { get; }
        int WorkspaceRecordId { get; }
        void DtoDirtyChanged();
        void DtoListChanged(object sender, ListChangedEventArgs e);
        void SetTrackedViewModel(IDataContainerTrackedViewModel viewModel);
        /// <summary>
        /// Method form that sits alongside the WorkspaceRecordId property.
        /// </summary>
        int GetWorkspaceRecordId();
        bool IsReadOnly { get; }
        void SetViewData(ViewDataEditDto<WorkspaceListDto> viewData, SecurityKey editKeyword);
        bool IsAutoSave { get; }
        Dictionary<ReferenceDataType, IDto> ReferenceData { get; set; }
    }
}
