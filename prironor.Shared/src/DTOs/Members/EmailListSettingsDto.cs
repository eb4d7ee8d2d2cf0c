/*
 * Wraps one sequence of workspace list entries; it is set through the inherited SetValue and is
 * null until assigned.
 */
using System.Collections.Generic;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;

namespace prironor.Shared.DTOs.Members;

public class EmailListSettingsDto : DtoBase
{
    #region ----- Private Fields -----

    private IEnumerable<WorkspaceListDto> _workspaceList;

    #endregion

    #region ----- Public Properties -----

    /// <summary>
    /// Any IEnumerable fits here, so a lazy query may be enumerated again on each read.
    /// </summary>
    public IEnumerable<WorkspaceListDto> WorkspaceList
    {
        get => _workspaceList;
        set => SetValue(ref _workspaceList, value);
    }

    #endregion
}
