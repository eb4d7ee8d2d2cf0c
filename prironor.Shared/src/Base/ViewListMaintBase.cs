/*
 * Dialog base for list-maintenance windows. Its constructor picks ListMaintView mode, so neither
 * Save nor Cancel closes the window. The IListMaintHelper comes from MefService on first use
 * unless a subclass sets one first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Base
{
    public class ViewListMaintBase : ViewDialogBase
    {
        private IListMaintHelper _listMaintHelper;

        #region ctor

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.MainButtonBar.Location = new System.Drawing.Point(156, 81);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(390, 110);
            this.Name = "ViewListMaintBase";
            this.Opacity = 1D;
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        public ViewListMaintBase()
        {
            InitializeComponent();
            SetOkCancelMode(OkCancelMode.ListMaintView);
        }
        #endregion


        protected IListMaintHelper ListMaintHelper
        {
            // The lookup runs only once. Later reads reuse the cached helper, and the setter can
            // replace it before or after that first read.
            get => _listMaintHelper ?? (_listMaintHelper = MefService.GetExportedValue<IListMaintHelper>());
            set => _listMaintHelper = value;
        }
    }
}
