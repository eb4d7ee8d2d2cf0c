/*
 * Relays change events from an attached criteria view model to the control's own listeners,
 * re-raised with the control as sender. Assigning SourceVm hooks both view model events, and the
 * unsubscribe-then-subscribe pair keeps a repeated assignment of the same view model at one
 * handler each. ReloadCriteriaValue passes a criteria DTO straight to the view model, so SourceVm
 * must be assigned first. The interface members route IAdvancedCriteriaUserControl's Location,
 * Show, Hide and Tag to the underlying Control.
 */
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using System;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Args;

namespace prironor.Shared.Base
{
    public class MtAdvCriteriaUserControlBase : MtUserControlBase, IAdvancedCriteriaUserControl
    {
        private IAdvancedCriteriaViewModelBase _sourceVm;

        public IAdvancedCriteriaViewModelBase SourceVm
        {
            get => _sourceVm;
            set
            {
                _sourceVm = value;
                // Assigning null just clears the field and leaves event handlers untouched.
                if (SourceVm != null)
                {
                    SourceVm.OnDataValueChanged -= SourceVm_OnDataValueChanged;
                    SourceVm.OnDataValueChanged += SourceVm_OnDataValueChanged;
                    SourceVm.OnDisplayValueChanged -= SourceVm_OnDisplayValueChanged;
                    SourceVm.OnDisplayValueChanged += SourceVm_OnDisplayValueChanged;
                }
            }
        }

        public event EventHandler<CriteriaDataValueChangedEventArgs> OnCriteriaDataValueChanged;
        public event EventHandler<CriteriaDisplayValueChangedEventArgs> OnCriteriaDisplayValueChanged;

        protected MtAdvCriteriaUserControlBase()
        {
            SetTransparentBackground();
        }

        public void ReloadCriteriaValue(QueryCriteriaDto queryCriteria)
        {
            // Throws NullReferenceException if SourceVm has never been assigned.
            SourceVm.ReloadValuesForEdit(queryCriteria);
        }

        private void SourceVm_OnDataValueChanged(object sender, CriteriaDataValueChangedEventArgs e)
        {
            // The sender becomes this control rather than the view model, while the event args
            // pass through unchanged.
            OnCriteriaDataValueChanged?.Invoke(this, e);
        }

        private void SourceVm_OnDisplayValueChanged(object sender, CriteriaDisplayValueChangedEventArgs e)
        {
            OnCriteriaDisplayValueChanged?.Invoke(this, e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MtAdvCriteriaUserControlBase
            // 
            this.Name = "MtAdvCriteriaUserControlBase";
            this.ResumeLayout(false);
        }

        #region IAdvancedCriteriaUserControl interface members

        /// <summary>
        /// These explicit implementations only delegate, so callers holding the interface reach the
        /// ordinary Control members.
        /// </summary>
        Point IAdvancedCriteriaUserControl.Location 
        {
            get => this.Location;
            set => this.Location = value;
        }

        void IAdvancedCriteriaUserControl.Show()
        {
            this.Show();
        }

        void IAdvancedCriteriaUserControl.Hide()
        {
            this.Hide();
        }

        object IAdvancedCriteriaUserControl.Tag
        {
            get => this.Tag;
            set => this.Tag = value;
        }

        #endregion
    }
}
