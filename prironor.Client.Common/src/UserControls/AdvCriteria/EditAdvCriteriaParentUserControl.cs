/*
 * Hosts a list-maintenance grid whose rows are the conditions of an advanced query, and hands
 * loading, saving, resetting and searching to an EditAdvCriteriaParentViewModel. InitializeStart
 * builds that view model from the open-search data and registers it with the base list control. It
 * then may reload the previous advanced criteria, locks the grid's row order, and adds
 * context-menu items that toggle And/Or and add or remove parentheses. Before a search,
 * CheckSearchReady normalizes each row's operator and checks parenthesis balance and mixed And/Or
 * use. The public methods call straight through SourceVm, so they expect InitializeStart to have
 * succeeded first.
 */
using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
#nullable enable
namespace prironor.Client.Common.UserControls.AdvCriteria
{
    public partial class EditAdvCriteriaParentUserControl : MtListMaintParentUserControl
    {
        #region Constructor

        public EditAdvCriteriaParentUserControl()
        {
            InitializeComponent();

            // Set Transparent Background for ListMaint
            SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in InitializeStart, and every other method here reads it, so none of them
        /// should run before initialization.
        /// </summary>
        private EditAdvCriteriaParentViewModel SourceVm { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Expects a ViewDataOpenSearchDto as the first argument and returns an invalid-argument
        /// error otherwise. A previous query's conditions are reloaded only when the last search
        /// was an advanced one, the type this panel stages its criteria under.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, typeof(ViewDataOpenSearchDto)))
                return new AppErrorInvalidArg(GetType().Name);

            var viewData = (ViewDataOpenSearchDto)args[0];

            WindowTitle = "Advanced Query";

            IDirectoryService directoryService = MefService.GetExportedValue<IDirectoryService>();
            SourceVm = new EditAdvCriteriaParentViewModel(VmSvcPkg, directoryService, viewData);
            // If the view model's Initialize fails, its error is returned before
            // SetSourceViewModel, the reload, the grid settings and the menu and button setup, so
            // a failed panel gets none of them.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            SetSourceViewModel(SourceVm);
            if (viewData.LastCriteriaType == (int)QuerySearchTypeEnum.Adv)
                SourceVm.ReloadQuery(viewData.LastCriteriaList);

            // Row position carries meaning: CheckSearchReady treats grid order as query order and
            // clears the operator on the last row. Sorting and reordering are therefore turned
            // off.
            gvList.EnableSorting = false;
            gvList.AllowRowResize = false;
            gvList.AllowRowReorder = false;

            SetupContextMenu();
            SetupButtons();

            return result;
        }

        public void LoadQuery(SavedQueryDto savedQuery)
        {
            SourceVm.LoadQuery(savedQuery);
        }

        public string? SaveQuery()
        {
            return SourceVm.SaveQuery();
        }

        public void Search(bool isAutoClose)
        {
            // A failed check has already shown a notification or received a No from the user, so
            // the method just returns.
            if (!CheckSearchReady())
                return;

            SourceVm.Search(isAutoClose);
        }

        public void ResetQuery()
        {
            SourceVm.ResetQuery();
        }

        public bool CheckSearchReady()
        {
            var leftParen = 0; // number of left parenthesis
            var rightParen = 0; // number of right parenthesis
            var countAnd = 0; // number of And
            var countOr = 0; // number of Or

            // Each pass rewrites the record's operator in place. Every row except the last gets
            // "And" if its operator is blank, and the last row's operator is cleared because no
            // condition follows it.
            foreach (var rec in SourceVm.RecordList)
            {
                if (rec != SourceVm.RecordList.Last())
                {
                    if (string.IsNullOrEmpty(rec.BooleanOperator))
                        rec.BooleanOperator = "And";
                }
                else
                {
                    rec.BooleanOperator = string.Empty;
                }

                // Parentheses are counted by trimmed string length, so a row holding "((" adds 2.
                // Only the totals across all rows are compared, not the nesting order.
                if (!string.IsNullOrEmpty(rec.Lparen))
                {
                    var left = rec.Lparen.Trim();
                    leftParen += left.Length;
                }

                if (!string.IsNullOrEmpty(rec.Rparen))
                {
                    var right = rec.Rparen.Trim();
                    rightParen += right.Length;
                }

                // These counts are taken after normalization, so the last row never adds to either
                // one. For example, three rows with blank operators give countAnd 2 and countOr 0.
                if ("And" == rec.BooleanOperator)
                    countAnd += 1;

                if ("Or" == rec.BooleanOperator)
                    countOr += 1;
            }

            // An imbalance is shown as an OK notification and blocks the search with no option to
            // continue.
            if (leftParen != rightParen)
            {
                var message = new NotificationOkMessage("The number of left and right parenthesis in this query are not balanced." + "\n\nIf parenthesis are used, " + "the query must have an equal number of left (opening) and right (closing) parenthesis.");
                Messenger.Default.Send(message);
                return false;
            }

            // Mixing And with Or when there are no left parentheses only raises a warning, and
            // answering Yes lets the search go ahead. When any left parenthesis is present this
            // check is skipped, wherever the parentheses sit.
            if (countAnd > 0 && countOr > 0 && leftParen == 0)
            {
                var noUsage = MefService.GetExportedValue<IInputService>().YesNoWarning("Your query includes both AND and OR clauses, but no parenthesis groups. " + "Normally, you should use a set of parenthesis around the entire \"OR\" query to avoid unexpected results. " + "For example:\n\nCity = Dallas AND\n( State = TX OR\nState = IA )\n\nDo you want to use these settings anyway?");
                if (!noUsage)
                    return false;
            }

            return true;
        }

        private void SetupButtons()
        {
            // All five list actions are allowed, and each uses SecurityKey.NONE as its keyword.
            var buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowMove = true,
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                MoveSecurityKeyword = SecurityKey.NONE,
                AddSecurityKeyword = SecurityKey.NONE,
                EditSecurityKeyword = SecurityKey.NONE,
                DeleteSecurityKeyword = SecurityKey.NONE,
                CopySecurityKeyword = SecurityKey.NONE
            };
            SetVisibleButtons(buttonSettings);
        }

        private void SetupContextMenu()
        {
            // Items tagged CONDITIONAL act on the selected row and are enabled only while a row is
            // selected, while ALWAYS items are not touched by the opening handler. The codes
            // passed to ToggleParenthesis name the side (L or R) and either + to add or - to
            // remove.
            var menuItem = new Telerik.WinControls.UI.RadMenuItem("Toggle And");
            menuItem.Tag = "CONDITIONAL";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ToggleBoolean("And"); };

            gvList.GetContextMenu().Items.Add(menuItem);
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Toggle Or");
            menuItem.Tag = "CONDITIONAL";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ToggleBoolean("Or"); };

            gvList.GetContextMenu().Items.Add(menuItem);
            gvList.GetContextMenu().Items.Add(new Telerik.WinControls.UI.RadMenuSeparatorItem());
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Add Left Parenthesis");
            menuItem.Tag = "CONDITIONAL";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ToggleParenthesis("L+"); };

            gvList.GetContextMenu().Items.Add(menuItem);
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Remove Left Parenthesis");
            menuItem.Tag = "CONDITIONAL";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ToggleParenthesis("L-"); };

            gvList.GetContextMenu().Items.Add(menuItem);
            gvList.GetContextMenu().Items.Add(new Telerik.WinControls.UI.RadMenuSeparatorItem());
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Add Right Parenthesis");
            menuItem.Tag = "CONDITIONAL";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ToggleParenthesis("R+"); };

            gvList.GetContextMenu().Items.Add(menuItem);
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Remove Right Parenthesis");
            menuItem.Tag = "CONDITIONAL";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ToggleParenthesis("R-"); };

            gvList.GetContextMenu().Items.Add(menuItem);
            gvList.GetContextMenu().Items.Add(new Telerik.WinControls.UI.RadMenuSeparatorItem());
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Export Query to File");
            menuItem.Tag = "ALWAYS";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ExportQuery(); };

            gvList.GetContextMenu().Items.Add(menuItem);
            menuItem = new Telerik.WinControls.UI.RadMenuItem("Import Query from File");
            menuItem.Tag = "ALWAYS";
            menuItem.Click +=
                (o,
                 e) => { SourceVm.ImportQuery(); };

            gvList.GetContextMenu().Items.Add(menuItem);

            gvList.ActivateContextMenu();
            // Removing the handler before adding it keeps exactly one subscription even if this
            // setup runs again.
            gvList.GetContextMenu().DropDownOpening -= ContextMenu_DropDownOpening;
            gvList.GetContextMenu().DropDownOpening += ContextMenu_DropDownOpening;
        }

        private void ContextMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            // This runs on every menu opening, so the enabled state follows the current selection.
            // Separators are filtered out before their Tag is compared.
            foreach (var item in gvList.GetContextMenu().Items.Where(p => !(p is Telerik.WinControls.UI.RadMenuSeparatorItem) && p.Tag.ToString() == "CONDITIONAL"))
            {
                item.Enabled = SourceVm.SelectedRecord != null;
            }
        }

        #endregion
    }
}
