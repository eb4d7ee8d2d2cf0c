/*
 * MEF-exported holder that loads member defaults, custom-field metadata, custom-field defaults,
 * private field labels and item labels once, at construction, and exposes them for callers to
 * read.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services.CommonData
{
    [Export]
    public class MemberCommonData : MtServiceBase
    {
        [ImportingConstructor]
        public MemberCommonData(IDataService dataSvc, IExceptionService exceptionSvc)
        {
            DataSvc = dataSvc;
            ExceptionSvc = exceptionSvc;

            // The five loads share one try. If one throws, the exception service handles it,
            // construction still succeeds, and the failing property and every one after it stay
            // null.
            try
            {
                // Member defaults are requested for DataSvc.CurrentUserId, whereas group and
                // activity defaults are fetched with no argument.
                DefaultData = DataSvc.Get<MemberDefaultsDto>(DataSvc.CurrentUserId);
                // Both custom-field collections use argument 1, where GroupCommonData uses 2.
                CustomFieldMetadataList = DataSvc.GetCollection<CustomFieldColumnDetailDto>(1);
                CustomFieldDefaultsList = DataSvc.GetCollection<CustomFieldDefaultsDto>(1);
                PrivateLabelData = DataSvc.Get<PrivateFieldLabelsDto>();
                ItemLabelList = DataSvc.GetCollection<ItemLabelListDto>();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        /* --- Private Operatives --- */

        private IDataService DataSvc { get; }
        private IExceptionService ExceptionSvc { get; }

        /* --- Public Operatives --- */

        public MemberDefaultsDto DefaultData { get; }
        public PrivateFieldLabelsDto PrivateLabelData { get; }
        public BindingList<CustomFieldColumnDetailDto> CustomFieldMetadataList { get; }
        /// <summary>
        /// Unlike the properties around it, this is a writable public field.
        /// </summary>
        public BindingList<CustomFieldDefaultsDto> CustomFieldDefaultsList;
        public BindingList<ItemLabelListDto> ItemLabelList { get; }
    }
}
