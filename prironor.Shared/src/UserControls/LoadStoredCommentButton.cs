/*
 * Image button that opens the "LoadStoredCommentView" dialog and inserts the text it returns into
 * a linked text box. SetTargetTextBox must run first: it stores the box, switches it to multiline
 * input, sets the icon and tooltip, and hides the button outside the professional version. A click
 * then resolves the view service lazily and passes a string DTO into the dialog. On OK it inserts
 * the DTO's value if it fits, otherwise it sends a notification message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Services;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class LoadStoredCommentButton : MtImageButtonField
    {
        private MtTextBoxControl _targetTextBox;
        private IViewService _viewSvc;

        public LoadStoredCommentButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTargetTextBox(MtTextBoxControl textBox)
        {
            _targetTextBox = textBox;
            Image = Images.MenuStoredComment20;
            ToolTipText = @"Insert a Stored Comment text.";
            _targetTextBox.AcceptsReturn = true;
            _targetTextBox.Multiline = true;

            if (!ApplicationService.IsProfessionalVersion)
            {
                Visible = false;
            }
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            if (_targetTextBox == null)
            {
                throw new ApplicationException($"{Name} target textbox is not set. Call SetTargetTextBox before using.");
            }

            if (_viewSvc == null)
            {
                // Resolved through MEF on the first click only, then cached for later clicks.
                _viewSvc = MefService.GetExportedValue<IViewService>();
            }

            // The DTO is read back after OK, so it is how the dialog's chosen text comes out; a
            // null value is treated as empty.
            var dto = new ViewDataTDto<string>("");
            var result = _viewSvc.OpenDialogWithParm("LoadStoredCommentView", dto, FindForm());

            if (result != DialogResult.OK)
                return;

            var txt = dto.Value ?? "";

            // The comparison is strict. With MaxLength 100 and 60 existing characters, a
            // 39-character comment is inserted but a 40-character one is refused.
            if (_targetTextBox.MaxLength > _targetTextBox.Text.Length + txt.Length)
            {
                _targetTextBox.InsertString(txt);
            }
            else
            {
                Messenger.Default.Send(new NotificationOkMessage("This field does not have enough space available."));
            }
        }
    }
}
