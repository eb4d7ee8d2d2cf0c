/*
 * Shows a read-only list of duplicate members with a message above it. InitializeStart checks the
 * arguments against the expected ViewDataListTDto<DuplicateMemberDto> type, builds the grid
 * columns, then creates and initializes a DuplicateMembersViewModel from that data.
 * InitializeDataBindings then binds the label text and the grid's data source to that view model,
 * so it depends on InitializeStart having run first.
 */
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    public partial class DuplicateMembersUserControl : MtUserControlBase
    {
        public DuplicateMembersUserControl() : base()
        {
            InitializeComponent();
            base.SetTransparentBackground();
        }

        /// <summary>
        /// Set only in InitializeStart; the bindings dereference it, so it must exist before
        /// InitializeDataBindings runs.
        /// </summary>
        private DuplicateMembersViewModel SourceVm { get; set; }

        #region Implemented MtUserControlBase

        protected override IResult InitializeStart(object[] args)
        {
            // If the check fails, an invalid-argument error is returned and no view model is
            // created.
            if (!CheckArgs(args, new[] { typeof(ViewDataListTDto<DuplicateMemberDto>)}))
            { return new prironor.Shared.Results.AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");}
            gvMain.MultiSelect = false;
            /* Must set up columns before attaching Data Source. */
            gvMain.CreateColumns<DuplicateMemberDto>();
            var dupData = (ViewDataListTDto<DuplicateMemberDto>)args[0];
            SourceVm = new DuplicateMembersViewModel(VmSvcPkg, dupData);
            // The view model's initialization result becomes this control's result, so an error
            // there is passed straight back.
            return SourceVm.Initialize(this);
        }
        
        protected override IResult InitializeDataBindings()
        {
            lblDuplicateMessage.SetOneWay("Text", SourceVm, () => SourceVm.DuplicateMessage);
            // The grid follows DuplicateList and refreshes when the view model raises a property
            // change.
            gvMain.Set("DataSource", SourceVm, () => SourceVm.DuplicateList, DataSourceUpdateMode.OnPropertyChanged, true);
            return new prironor.Shared.Results.Ok();
        }

        public override bool SaveChanges()
        {
            /* This View does not allow changes so do nothing. */
            return true;
        }
        #endregion
    }
}
