/*
 * Holds a ReportSpyDto taken from the view data for display. Initialization does no loading and
 * always succeeds.
 */
namespace prironor.Client.Reports.ViewModels
{
    #region Using Directives

    using prironor.Shared.Base;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Reports;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;

    #endregion

    public class ReportSpyViewModel : MtViewModelBase
	{
	    public ReportSpyViewModel(VmServicePkg svcPkg, ViewDataTDto<ReportSpyDto> viewData) : base(svcPkg)
	    {
	        this.SpyData = viewData.Value;
	    }
        public ReportSpyDto SpyData { get; set; }

        /// <summary>
        /// There is nothing to load because the constructor already set SpyData.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            return new Ok();
        }
	}
}
