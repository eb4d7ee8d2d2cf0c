/*
 * Computes a screen point for an embedded field near a form's top right, 230 pixels in from the
 * right edge and 10 above the top. The owning parent form is used when present, and the point
 * moves down by the ribbon bar height when that parent is MainView.
 */
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.Views.Frame;

namespace prironor.Client.Common.Helpers
{
    public static class EmbeddedFieldHelper 
    {
        public static Point GetFieldDisplayPosition(Form parentForm)
        {
            Point fieldPoint;
            if (parentForm.ParentForm != null)
            {
                var ribbonBarHeight = 0;
                var parent = parentForm.ParentForm;
                if (parent is MainView mainView)
                {
                    ribbonBarHeight = mainView.RibbonBarHeight;
                }

                fieldPoint = new Point(parent.Right - 230, parent.Top - 10 + ribbonBarHeight);
            }
            else
            {
                fieldPoint = new Point((parentForm.Right - 230), parentForm.Top - 10);
            }

            return fieldPoint;
        }
    }
}
