/*
 * Serves as a base for workspace record tabs, handing activation to a parent list-maintenance
 * control and save, cancel and validation to a child control that a derived class supplies. A
 * subclass must call SetParentChildControls first. Until then, Activate throws if the parent is
 * missing, and the save, cancel, validate and primary-control calls throw if the child is missing.
 * Activation asks the parent to refresh its selected row. The explicit IMtUserControl members
 * forward to the matching WinForms Control members, so callers can drive the tab through the
 * interface.
 */
using prironor.Mef;
using prironor.Enum;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Base
{
    public class WorkspaceTabUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection
    {
        public WorkspaceTabUserControl()
        {
            BackColor = CommonColors.FormBkgColor;
        }
        protected SaveCloseUserControl SaveCloseButtons { get; set; }
        protected IWorkspaceDataContainer CurrentDataContainer;

        /// <summary>
        /// Falls back to "Not Set" when no parent has been set or the parent's title is null.
        /// </summary>
        public string WindowTitle => this.ParentUserControl?.WindowTitle ?? "Not Set";

        private IListMaintParentUserControl ParentUserControl { get; set; }
        private IListMaintChildUserControl ChildUserControl { get; set; }

        protected IListMaintHelper ListMaintHelper
        {
            // Resolved from MefService on the first read and cached, so later reads reuse the same
            // instance unless the setter replaces it.
            get => _listMaintHelper ?? (_listMaintHelper = MefService.GetExportedValue<IListMaintHelper>());
            set => _listMaintHelper = value;
        }

        private IListMaintHelper _listMaintHelper;

        /// <summary>
        /// Either argument may be null; the methods below only check for null when they are called,
        /// not here.
        /// </summary>
        protected void SetParentChildControls(IListMaintParentUserControl parentControl, IListMaintChildUserControl childControl)
        {
            this.ParentUserControl = parentControl;
            this.ChildUserControl = childControl;
        }

        public void Activate()
        {
            if (ParentUserControl == null)
            {
                throw new ApplicationException($"Unable to activate. Parent control is not set yet for {GetType().Name}.");
            }
            // Activation refreshes the parent's selected row rather than the child's own data.
            ParentUserControl.RefreshSelectedRow();
        }

        public override bool SaveChanges()
        {
            if (ChildUserControl == null) { throw new ApplicationException($"Unable to save changes. Child control is not set yet for {GetType().Name}."); }
            return ChildUserControl.SaveChanges();
        }

        public override void CancelChanges()
        {
            if (ChildUserControl == null) { throw new ApplicationException($"Unable to cancel changes. Child control is not set yet for {GetType().Name}."); }
            ChildUserControl.CancelChanges();
        }

        public IMtUserControl GetPrimaryUserControl()
        {
            if (ChildUserControl == null) { throw new ApplicationException($"Unable to get primary user control. Child control is not set yet for {GetType().Name}."); }
            return ChildUserControl;
        }

        public bool ValidateChanges()
        {
            if (ChildUserControl == null) { throw new ApplicationException($"Unable to validate changes. Child control is not set yet for {GetType().Name}."); }
            // Returns true without running validation when the child's view model is not in edit
            // mode; otherwise the result comes from ValidateChildren on the child control.
            return !ChildUserControl.GetSourceViewModel().IsEditMode || ChildUserControl.ValidateChildren();
        }

        #region implemented interfaces

        string IMtUserControl.Name
        {
            get => this.Name;
            set => this.Name = value;
        }

        void IMtUserControl.Show()
        {
            this.Show();
        }

        void IMtUserControl.Hide()
        {
            this.Hide();
        }

        Point IMtUserControl.Location
        {
            get => this.Location;
            set => this.Location = value;
        }

        Padding IMtUserControl.Margin
        {
            get => this.Margin;
            set => this.Margin = value;
        }

        void IMtUserControl.SuspendLayout()
        {
            this.SuspendLayout();
        }

        void IMtUserControl.ResumeLayout()
        {
            this.ResumeLayout();
        }

        void IMtUserControl.ResumeLayout(bool performLayout)
        {
            this.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Returns the form that contains this tab, or null if the control is not on a form.
        /// </summary>
        System.Windows.Forms.Form IMtViewModelParent.FindForm()
        {
            return this.FindForm();
        }

        #endregion implemented interfaces

        #region

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
