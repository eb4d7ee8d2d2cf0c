/*
 * A yes/no criterion editor: the constructor builds a single toggle, InitializeStart creates an
 * AdvCriteriaBooleanViewModel and initializes it with this control, and InitializeDataBindings
 * ties the toggle's Value to that view model's ToggleValue. The binding step casts SourceVm, so it
 * relies on InitializeStart having stored the view model first.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AdvCriteriaBooleanUserControl : MtAdvCriteriaUserControlBase
    {
        private IContainer components;
        private MtToggle tsToggle;

        public AdvCriteriaBooleanUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new AdvCriteriaBooleanViewModel(VmSvcPkg);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var vm = SourceVm as AdvCriteriaBooleanViewModel;
            // The "as" cast gives null if SourceVm is anything other than an
            // AdvCriteriaBooleanViewModel, so this binding only works after InitializeStart has
            // set it.
            BindingService.Set(tsToggle, "Value", vm, () => vm.ToggleValue);

            return new Ok();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toggle starts switched on, showing "YES" when on and "NO" when off, until the
        /// binding supplies the view model's value.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsToggle = new MtToggle();
            this.SuspendLayout();
            // 
            // tsToggle
            // 
            this.tsToggle.Location = new Point(0, 0);
            this.tsToggle.Name = "tsToggle";
            this.tsToggle.OffText = "NO";
            this.tsToggle.OnText = "YES";
            this.tsToggle.ReadOnly = false;
            this.tsToggle.Size = new Size(50, 20);
            this.tsToggle.TabIndex = 2;
            this.tsToggle.ThemeName = "ControlDefault";
            this.tsToggle.Value = true;
            // 
            // AdvCriteriaBooleanUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tsToggle);
            this.Name = "DataEntryBooleanUserControl";
            this.Size = new Size(91, 22);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
