using System;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Helpers;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class ProgramInfoViewModel : MtViewModelBase
    {
        public ProgramInfoViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public VersionDto ProgramVersionDto { get; set; }
        public VersionDto DatabaseVersionDto { get; set; }
        /// <summary>
        /// ReleaseDate and CompileDate are only assigned in OnInitialize, so they stay null until
        /// it has run.
        /// </summary>
        public string ReleaseDate { get; private set; }
        public string SupportEmail => "support@vendor.example";
        public string SupportWebsite => "https://www.vendor.example/product";
        public string CompileDate { get; private set; }
        public string CopyrightInfo=> ApplicationService.CopyrightStatement;
        public string AppName => ApplicationService.ApplicationName;

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Both versions come from one collection. Either one is null when no row of its
                // type exists.
                var lst = DataSvc.GetCollection<VersionDto>(0);
                // When several rows share a version type, the first one in collection order is
                // used.
                ProgramVersionDto = lst.FirstOrDefault(p => p.VersionTypeId == (int)VersionTypeEnum.Operational);
                DatabaseVersionDto = lst.FirstOrDefault(p => p.VersionTypeId == (int)VersionTypeEnum.DatabaseStructure);

                // Any failure in this block, including date formatting, is reported as a DbError.
                ReleaseDate = ApplicationService.ReleaseDate.ToShortDateString();
                var compileDate = BuildDateHelper.GetBuildDateUtc();
                CompileDate = compileDate.ToShortDateTimeString();
            }
            catch (Exception e)
            {
                // The caught exception is handed back inside the DbError rather than rethrown.
                return new DbError(e);
            }
            return new Ok();
        }

    }
}
