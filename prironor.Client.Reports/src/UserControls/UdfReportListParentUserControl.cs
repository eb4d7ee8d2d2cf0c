/*
 * Shows user-defined reports in the shared list-maintenance grid and adds export and import
 * entries to its context menu. InitializeStart creates the UdfReportListParentViewModel from MEF
 * services, binds it to the grid, then sets the title, buttons and menu. The menu handlers cast
 * SourceVm back to that concrete type, which holds because InitializeStart is the only place it is
 * assigned. Each time the menu opens, export is enabled only when exactly one row is selected.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using prironor.Client.Reports.ViewModels;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Client.Reports.UserControls
{
    public partial class UdfReportListParentUserControl : MtListMaintParentUserControl
    {
        public UdfReportListParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }
        
        private IListMaintParentViewModel<UserReportDto> SourceVm { get; set; }


        /// <summary>
        /// A failure while resolving services or building the view model is returned as an AppError
        /// rather than thrown. A failed Initialize returns before any grid wiring is done.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            try
            {
                var exportSvc = MefService.GetExportedValue<IExportService>();
                var directorySvc = MefService.GetExportedValue<IDirectoryService>();
                SourceVm = new UdfReportListParentViewModel(VmSvcPkg, directorySvc, exportSvc);
            }
            catch (Exception ex)
            {
                return new AppError("Unable to open user report list.", ex);
            }

            var initialized = SourceVm.Initialize(this);
            if (initialized.IsError)
            {
                return initialized;
            }

            //set columns source, register for PropertyChanged
            SetSourceViewModel(SourceVm, true);

            
            WindowTitle = prironor.Enum.MenuTextEnum.UdfReports.Text;
            
            
            SetupButtons();
            SetupContextMenu();
            
            // The view model's own initialization result is returned rather than a new Ok.
            return initialized;
        }

        private void SetupButtons()
        {
            // Add, edit, copy and delete are all shown for user reports.
            var settings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd    = true,
                AllowEdit   = true,
                AllowCopy   = true,
                AllowDelete = true
            };

            SetVisibleButtons(settings);
        }

        private void SetupContextMenu()
        {
            gvList.GetContextMenu().DropDownOpening += ContextMenu_DropDownOpening;

            var exportContextMenuItem = new RadMenuItem("Export Report");
            // The tag is how ContextMenu_DropDownOpening finds this item again.
            exportContextMenuItem.Tag = "EXPORT";
            exportContextMenuItem.Click +=
                (object sender, EventArgs e) =>
                {
                    ((UdfReportListParentViewModel)SourceVm).ExportReport();
                };
            gvList.GetContextMenu().Items.Add(exportContextMenuItem);

            // Import has no tag, so it stays enabled whatever the selection.
            var importContextMenuItem = new RadMenuItem("Import Report");
            importContextMenuItem.Click +=
                (object sender, EventArgs e) =>
                {
                    ((UdfReportListParentViewModel)SourceVm).ImportReport();
                };
            gvList.GetContextMenu().Items.Add(importContextMenuItem);

            //set events for custom context menu
            gvList.ActivateContextMenu();
        }

        private void ContextMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            // The item is looked up each time the menu opens, so with zero or several rows
            // selected, export is disabled.
            var item = gvList.GetContextMenu().Items.FirstOrDefault(p => p.Tag.ToString() == "EXPORT");
            if (item != null)
            {
                item.Enabled = gvList.IsOneRowSelected;
            }
        }
    }
}
