using System.ComponentModel.Composition;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Groups.Services
{
    /// <summary>
    /// Preview panes of the group list. The panes a user chose for groups are read by the base;
    /// no group preview type is defined in the database lists, so none of them fills a pane.
    /// </summary>
    [Export("GroupPreviewService", typeof(IPreviewService))]
    public class GroupPreviewService : PreviewServiceBase
    {
        [ImportingConstructor]
        public GroupPreviewService(IExceptionService exceptionSvc, IDataService dataSvc)
            : base(WorkspaceTypeEnum.Groups, exceptionSvc, dataSvc)
        {
        }
    }
}
