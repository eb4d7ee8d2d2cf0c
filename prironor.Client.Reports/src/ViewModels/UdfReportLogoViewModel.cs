/*
 * Edits the logo image of a user report as a BlobDataDto. LoadData picks the working logo in this
 * order: the one passed in the view data, then the blob whose id is the report's OptionSet, then a
 * copy of the blob named by the ReportHeading preference, then a default logo from the blob
 * service. Browsing for a file or deleting changes the working blob in place. SaveChanges puts the
 * blob back into the view data and marks the parent report's OptionSet as modified, while
 * CancelChanges does nothing.
 */
namespace prironor.Client.Reports.ViewModels
{
    #region Using Directives

    using System;
    using System.IO;
    using AgileObjects.AgileMapper;
    using Enum;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.Database;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.Reports;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Results;
    using prironor.Shared.Services;

    #endregion

    public class UdfReportLogoViewModel : MtViewModelBase
	{
	    #region class data


	    private readonly ViewDataUdfLogoDto _viewData;
	    private readonly UserReportDto _parentReport;
	    private readonly IDirectoryService _directorySvc;
	    private readonly IBlobService _imageSvc;
	    /// <summary>
	    /// Starts as the view data's logo, which may be null until LoadData fills it in.
	    /// </summary>
	    private BlobDataDto _workingLogoBlobDto;

	    #endregion

	    public UdfReportLogoViewModel(VmServicePkg svcPkg, ViewDataUdfLogoDto viewData,
	        IDirectoryService directorySvc, IBlobService blobService)
	        : base(svcPkg)
	    {
	        this._viewData = viewData;
	        this._parentReport = viewData.ParentReportDto;
	        this.WorkingLogoBlobDto = viewData.LogoDataDto;
	        this._directorySvc = directorySvc;
	        this._imageSvc = blobService;
	    }

	    public BlobDataDto WorkingLogoBlobDto
        {
            get { return this._workingLogoBlobDto; }
            set { this.SetValue(ref this._workingLogoBlobDto, value); }
        }

	    protected override IResult OnInitialize(object[] args)
        {
            var result = this.LoadData();
            if (result.IsError)
                return result;

            return new Ok();
        }

	    public IResult LoadData()
	    {
            try
            {
                //if image came down via xml then it will be set
                if (this.WorkingLogoBlobDto == null)
                {
                    //Then use the one that was saved with the report
                    if (int.TryParse(this._parentReport.OptionSet, out int blobDataId))
                    {
                        this.WorkingLogoBlobDto = this.DataSvc.Get<BlobDataDto>(blobDataId);
                    }
                }

                if (this.WorkingLogoBlobDto == null)
                {
                    //Then see if user has set one
                    var logo = this.DataSvc.GetPreference(Preference.ReportHeading);
                    // An empty or non-numeric preference gives the default logo.
                    if (int.TryParse(logo.PreferenceValue, out int blobDataId))
                    {
                        // The preference's blob is deep-cloned, then given id 0, the logo blob
                        // type and IsLinkedToDatabase false. These are the same values
                        // BrowseForLogoImage sets on a picked file, and editing the copy leaves
                        // the preference's blob untouched.
                        var orig = this.DataSvc.Get<BlobDataDto>(blobDataId);
                        this.WorkingLogoBlobDto = Mapper.DeepClone(orig);
                        this.WorkingLogoBlobDto.BlobDataId = 0;
                        this.WorkingLogoBlobDto.BlobDataTypeId = (sbyte)BlobDataType.UdfLogoCardLogo;
                        this.WorkingLogoBlobDto.IsLinkedToDatabase = false;
                    }
                    else
                    {
                        this.WorkingLogoBlobDto = this._imageSvc.CreateDefaultLogo();
                    }
                }
            }
            catch (Exception e2)
            {
                // Exceptions are written to the console and rethrown, so LoadData reports failure
                // by throwing and only ever returns Ok.
                Console.WriteLine(e2);
                throw;
            }
            return new Ok();
        }

        /// <summary>
        /// Always returns true. The working blob replaces the view data's logo, and the modified
        /// flag is set on the parent report taken from the view data.
        /// </summary>
        public bool SaveChanges()
        {
            this._viewData.LogoDataDto = this.WorkingLogoBlobDto;
            this._viewData.ParentReportDto.OptionSetModified = true;
            return true;
        }

        public void CancelChanges()
        {
            //nothing to do..
        }

        public void BrowseForLogoImage()
        {
            var initialDirectory = ApplicationService.MyDocumentsAppDirectory;

            var filePath = this._directorySvc.BrowseForFileOpen("Choose Logo File", this._directorySvc.ImageFilter, initialDirectory);

            // A path that does not name an existing file, including a null or empty one, leaves
            // the logo unchanged.
            if (File.Exists(filePath))
            {
                var fileType = Path.GetExtension(filePath);
                // Drops the leading dot, so logo.png gives .png and then png.
                fileType = fileType.Remove(0, 1);

                var data = this._imageSvc.FileToByteArray(filePath);

                this.WorkingLogoBlobDto.BlobDataId = 0;
                this.WorkingLogoBlobDto.BlobData = data;
                this.WorkingLogoBlobDto.BlobDataTypeId = (sbyte)BlobDataType.UdfLogoCardLogo;
                this.WorkingLogoBlobDto.IsLinkedToDatabase = false;
                this.WorkingLogoBlobDto.FileType = fileType;
            }
        }

        public void DeleteLogoImage()
        {
            // The image bytes are cleared only when InputSvc.DeleteLogo returns true. The id, type
            // and file type stay on the blob.
            if (!this.InputSvc.DeleteLogo()) return;

            this.WorkingLogoBlobDto.BlobData = null;
        }
    }
}
