/*
 * Shows a grid of randomly chosen members. InitializeStart checks that its one argument carries an
 * int-to-int dictionary and passes that dictionary, with remote record and report services, to a
 * ChooseRandomMembersViewModel. Buttons and grid events are wired only after the view model
 * initializes without error. The bindings then tie the spin control to the requested count and the
 * grid to the result list. Clicks and selection changes are forwarded to the view model, which
 * does the choosing, printing and opening.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    [System.ComponentModel.Composition.Export]
    public partial class ChooseRandomMembersUserControl : MtUserControlBase
    {
        public ChooseRandomMembersUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private prironor.Client.Members.ViewModels.ChooseRandomMembersViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // When CheckArgs fails, an invalid-argument error comes back before any grid or
            // view-model setup, so the control is left untouched.
            if (CheckArgs(args, new[] { typeof(ViewDataTDto<Dictionary<int, int>>) }) == false)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var viewData = (ViewDataTDto<Dictionary<int, int>>)args[0];

            // The designer turns off AutoGenerateColumns, so the columns come from
            // RandomMemberDto; single selection keeps Open and double-click aimed at one member.
            gvMain.CreateColumns<RandomMemberDto>();
            gvMain.MultiSelect = false;

            var remoteRecord = MefService.GetExportedValueOrDefault<IRemoteRecordService>();
            var remoteReport = MefService.GetExportedValueOrDefault<IRemoteReportService>();

            SourceVm = new ChooseRandomMembersViewModel(VmSvcPkg, viewData.Value, remoteRecord, remoteReport);
            var result = SourceVm.Initialize(this);

            // A view-model error is returned as it is, and the buttons and grid events stay
            // unwired.
            if (result.IsError)
                return result;

            SetupButtons();
            SetupGridEvents();
            gvMain.SetSort<RandomMemberDto>();
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // OnPropertyChanged pushes each spin change into CountRequested at once. Both bindings
            // read SourceVm, so InitializeStart must have created it first.
            BindingService.Set(scCount, "Value", SourceVm, () => SourceVm.CountRequested, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.ResultsList, DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        private void SetupGridEvents()
        {
            // Removing each handler before adding it keeps a repeated call from subscribing twice,
            // so one double-click opens the member only once.
            gvMain.SelectionChanged -= GvMain_SelectionChanged;
            gvMain.SelectionChanged += GvMain_SelectionChanged;
            gvMain.MouseDoubleClick -= GvMain_MouseDoubleClick;
            gvMain.MouseDoubleClick += GvMain_MouseDoubleClick;
        }

        private void SetupButtons()
        {
            btnChoose.ClickSecure += (object e, EventArgs p) =>
            {
                // Choose hands the draw to the view model; the grid refills through its
                // ResultsList binding.
                SourceVm.ChooseRandomMembers();
            };

            btnPrint.Image = Images.MenuPrint20;
            btnPrint.ToolTipText = "Print";
            // Printing is gated by the print reports key and opening by the member window key; the
            // Choose button keeps the designer's key of None.
            btnPrint.SecurityKeyword = SecurityKey.DO_PRINT_REPORTS;
            btnPrint.ClickSecure += (object e, EventArgs p) =>
            {
                SourceVm.PrintList();
            };

            btnOpen.Image = Images.MenuEdit20;
            btnOpen.ToolTipText = "Edit";
            btnOpen.SecurityKeyword = SecurityKey.WIN_MEM;
            btnOpen.ClickSecure += (object e, EventArgs p) =>
            {
                SourceVm.OpenSelectedMember();
            };
        }

        private void GvMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click acts only when IsOneRowSelected holds, so clicks with no selection do
            // nothing.
            if (gvMain.IsOneRowSelected)
                SourceVm.OpenSelectedMember();
        }

        private void GvMain_SelectionChanged(object sender, EventArgs e)
        {
            // Every change passes the grid's current SelectedRows to the view model.
            SourceVm.ListSelectionChanged(gvMain.SelectedRows);
        }
    }
}
