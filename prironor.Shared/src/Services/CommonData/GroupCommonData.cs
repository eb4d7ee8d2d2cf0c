/*
 * MEF-exported holder that loads group defaults, custom-field metadata, custom-field defaults and
 * item labels once, at construction, and exposes them for callers to read.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services.CommonData
{
    [Export]
    public class GroupCommonData : MtServiceBase
    {
        [ImportingConstructor]
        public GroupCommonData(IExceptionService exceptionSvc, IDataService dataSvc)
        {
            DataSvc = dataSvc;
            ExceptionSvc = exceptionSvc;

            // The four loads run in order inside one try; if one throws, the exception service
            // handles it, and that property and every later one stay null.
            try
            {
                DefaultData = DataSvc.Get<GroupDefaultsDto>();
                // Both custom-field collections are requested with the same argument, 2, where
                // MemberCommonData passes 1.
                CustomFieldMetadataList = DataSvc.GetCollection<CustomFieldColumnDetailDto>(2);
                CustomFieldDefaultsList = DataSvc.GetCollection<CustomFieldDefaultsDto>(2);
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

        public GroupDefaultsDto DefaultData { get; }
        public BindingList<CustomFieldColumnDetailDto> CustomFieldMetadataList { get; }
        /// <summary>
        /// This is a public field rather than a get-only property, so callers can replace the list
        /// after construction.
        /// </summary>
        public BindingList<CustomFieldDefaultsDto> CustomFieldDefaultsList;
        public BindingList<ItemLabelListDto> ItemLabelList { get; }
    }
}
