/*
 * Lets the user set a report title and switch a photos-only filter on or off. The control is
 * exported through MEF as an IReportSettingsUserControl under the name DirListPhotoUserControl,
 * with a new instance for each import. InitializeStart takes one ReportDto and builds a
 * DirListPhotoViewModel from it. InitializeDataBindings then ties the title box to
 * CurrentReportDto.ActiveTitle and the toggle to MaintDto.ShowPhotosOnly, and SaveChanges hands
 * saving to the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("DirListPhotoUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DirListPhotoUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        #region Constructor(s)

        public DirListPhotoUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public DirListPhotoViewModel SourceVm { get; private set; }

        #endregion


        #region UserControlBase Methods


        protected override IResult InitializeStart(object[] args)
        {
            // Expects a single ReportDto argument; on failure SourceVm stays null.
            if (!CheckArgs(args, new Type[] { typeof(ReportDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var reportDto = (ReportDto) args[0];

            SourceVm = new DirListPhotoViewModel(VmSvcPkg, reportDto);

            var r = SourceVm.Initialize(this);

            // An error from the view model is returned unchanged; any other result becomes a new
            // Ok.
            return r.IsError ? r : new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set<string>(tbReportTitle, nameof(tbReportTitle.Text), SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);
            // The toggle's Value writes back to ShowPhotosOnly as soon as it changes.
            BindingService.Set<bool>(tgPhotosOnly, nameof(tgPhotosOnly.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowPhotosOnly, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Adds no rules, so the list stays unchanged.
            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            tbReportTitle.Focus();
        }

        #endregion

        #region Additional Methods

        public override bool SaveChanges()
        {
            return SourceVm.SaveChanges();
        }

        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }
        #endregion

        #region IReportSettingsUserControl Members

        /// <summary>
        /// Explicit interface member mapped onto the control's own Size.
        /// </summary>
        Size IReportSettingsUserControl.Size { get => Size; set => Size = value; }

        #endregion
    }
}
