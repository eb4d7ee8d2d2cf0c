/*
 * MEF-exported holder that loads activity defaults once, at construction, through the injected
 * data service, so callers can then read them from DefaultData.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services.CommonData
{
    [Export]
    public class ActivityCommonData : MtServiceBase
    {
        [ImportingConstructor]
        public ActivityCommonData(IDataService dataSvc, IExceptionService exceptionSvc)
        {
            DataSvc = dataSvc;
            ExceptionSvc = exceptionSvc;

            // A failed load is passed to the exception service instead of being thrown, so
            // construction still succeeds and DefaultData stays null.
            try
            {
                DefaultData = DataSvc.Get<ActivityDefaultsDto>();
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

        public ActivityDefaultsDto DefaultData { get; }
    }
}
