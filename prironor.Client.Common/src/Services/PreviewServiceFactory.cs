/*
 * Picks the named MEF export of IPreviewService that matches a workspace type.
 */
using prironor.Enum;
using prironor.Shared.Interfaces.Services;
using prironor.Mef;
using System;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.Services
{
    [Export(typeof(IPreviewServiceFactory))]
    public class PreviewServiceFactory : IPreviewServiceFactory
    {
        public IPreviewService GetPreviewService(WorkspaceTypeEnum workspaceType)
        {
            // For example, WsGroup resolves the export named "GroupPreviewService". Each supported
            // type needs a matching named export, and any workspace type not listed here throws
            // ArgumentOutOfRangeException rather than returning null.
            switch (workspaceType)
            {
                case WorkspaceTypeEnum.WsMember:
                    return MefService.GetExportedValue<IPreviewService>("MemberPreviewService");

                case WorkspaceTypeEnum.WsGroup:
                    return MefService.GetExportedValue<IPreviewService>("GroupPreviewService");

                case WorkspaceTypeEnum.WsActivity:
                    return MefService.GetExportedValue<IPreviewService>("ActivityPreviewService");

                default:
                    throw new ArgumentOutOfRangeException(nameof(workspaceType),
                        "Preview factory cannot create a service for this workspace type.");
            }
        }
    }
}
