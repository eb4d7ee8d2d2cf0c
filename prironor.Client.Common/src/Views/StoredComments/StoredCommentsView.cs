/*
 * Maintenance window for stored comments, built as a parent list above a child list. The child
 * control is set up with the button bar and made the primary control, then the parent is
 * initialized, then ListMaintHelper links the two for StoredCommentListDto. Each step returns its
 * error at once, leaving later steps undone.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Client.Common.Views.StoredComments
{
    [Export("StoredCommentsView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class StoredCommentsView : ViewListMaintBase
    {
        public StoredCommentsView()
        {
            InitializeComponent();
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            Shared.Services.ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var result = ucChild.Initialize(MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            SetPrimaryUserControl(ucChild);

            result = ucParent.Initialize();
            if (result.IsError)
            {
                return result;
            }

            result = ListMaintHelper.LinkParentAndChild<StoredCommentListDto>(ucParent, ucChild, true);
            if (result.IsError)
            {
                return result;
            }

            // The title comes from the parent control, replacing the designer's placeholder text,
            // and is logged as a document open.
            Text = ucParent.WindowTitle;
            LogOpenCloseEvent(EventLogArea.Document, Text);

            return new Shared.Results.Ok();
        }

    }
}
