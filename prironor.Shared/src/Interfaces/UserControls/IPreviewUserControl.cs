/*
 * Declares a preview control that can be shown or hidden and whose IMtGrid is named and filled
 * from any supplied data source.
 */
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IPreviewUserControl 
    {
        IMtGrid PreviewGridView { get; }

        void SetPreviewName(string name);
        void SetDataSource(object dataSource);

        void Show();
        void Hide();
    }
}
