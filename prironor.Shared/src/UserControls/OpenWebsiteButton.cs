/*
 * Image button that opens the text of a linked text box as a URL, through a process created by
 * ProcessHelper. SetTargetTextBox must be called first to link the box and set the icon and
 * tooltip. A click adds a missing scheme, writes the result back to the box and starts the
 * process, turning any failure into a notification message.
 */
using System;
using System.ComponentModel;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Shared.Helpers;
using prironor.Shared.Notifications;

namespace prironor.Shared.UserControls
{
    [ToolboxItem(true)]
    public partial class OpenWebsiteButton : MtImageButtonField
    {
        private MtTextBoxControl _targetTextBox;

        public OpenWebsiteButton()
        {
            InitializeComponent();
            ClickSecure += OnClickSecure;
        }

        public void SetTargetTextBox(MtTextBoxControl textBox)
        {
            _targetTextBox = textBox;
            Image = Images.MenuOpenWebsite20;
            ToolTipText = @"Open Website";
        }

        private void OnClickSecure(object sender, EventArgs e)
        {
            if (_targetTextBox == null)
            {
                throw new ApplicationException($"{Name} target textbox is not set. Call SetTargetTextBox before using.");
            }

            var url = _targetTextBox.Text;

            // ensure the url identifies itself as http vs https.
            if (!url.StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
            {
                url = "http://" + url;
                _targetTextBox.Text = url;
            }

            try
            {
                using (var p = ProcessHelper.CreateUriOpenProcess(url))
                {
                    p.Start();
                }
            }
            catch (Exception)
            {
                Messenger.Default.Send(new NotificationOkMessage("Unable to open URL."));
            }
        }
    }
}
