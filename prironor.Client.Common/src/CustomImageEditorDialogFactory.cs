/*
 * Hides the reset button on dialogs built by the base image editor factory and puts Save and
 * Cancel buttons in its table row. Save only closes the dialog, while Cancel clicks the hidden
 * reset button and then closes. Resize dialogs also open with the aspect-ratio box checked.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.ImageEditor.Dialogs;
using prironor.Enum;

public class CustomImageEditorDialogFactory : ImageEditorDialogFactory
{
    public override ImageEditorBaseDialog CreateDialog(System.Type type, RadImageEditorElement imageEditorElement)
    {
        var dialog = base.CreateDialog(type, imageEditorElement);

        if (dialog is ResizeDialog)
        {
            // Expects the dialog's first child control to hold a check box with this name; if the
            // lookup finds none, the assignment throws.
            var aspectRatio = (RadCheckBox)dialog.Controls[0].Controls["radCheckBoxAspectRation"];
            aspectRatio.Checked = true;
        }

        var btnReset = (RadButton)dialog.Controls[0].Controls["radButtonReset"];
        var mainLayout = btnReset?.Parent as TableLayoutPanel;
        // When the reset button is absent or not inside a table layout, the buttons are left as
        // they are and only the background color is set.
        if (mainLayout != null)
        {
            var btnCancel = CreateCancelButton(dialog);
            btnReset.Visible = false;
            var btnSave = CreateSaveButton(dialog);

            var rowIndex = mainLayout.GetRow(btnReset);
            var colCancel = mainLayout.ColumnCount - 1;

            mainLayout.Controls.Add(btnSave, 0, rowIndex);
            mainLayout.Controls.Add(btnCancel, colCancel, rowIndex);

            // Lets the Escape key click the new Cancel button.
            dialog.CancelButton = btnCancel;
        }
        dialog.RootElement.BackColor = CommonColors.FormBkgColor;
        return dialog;
    }

    private static RadButton CreateSaveButton(ImageEditorBaseDialog dialog)
    {
        var retVal = new RadButton {
            Name = "radButtonSave",
            Text = "Save",
            Anchor = (AnchorStyles.Bottom | AnchorStyles.Left)
        };
        retVal.Click += (b, e) => dialog.Close();
        return retVal;
    }

    private static RadButton CreateCancelButton(ImageEditorBaseDialog dialog)
    {
        var btnReset = (RadButton)dialog.Controls[0].Controls["radButtonReset"];
        var retVal = new RadButton {
            Name = "btnCancel",
            Text = "Cancel",
            Anchor = (AnchorStyles.Bottom | AnchorStyles.Right)
        };
        // Clicks the hidden reset button before closing, so Cancel runs whatever the reset
        // button's handler does.
        retVal.Click += (b, e) => {
            btnReset.PerformClick();
            dialog.Close();
        };
        return retVal;
    }
}
