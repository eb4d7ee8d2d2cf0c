/*
 * A report-settings panel, exported through MEF as a new instance per import, that lets the user
 * choose one start position with a spin control. Initialization takes a ReportDto and an optional
 * save/close button bar and builds the view model. It then binds the spinner to the view model's
 * maintenance DTO and, when a bar was given, ties the Save button's Enabled state to IsSaveReady.
 * A validation rule bounds the value, and saving is handed to the view model.
 */
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Shared.Results;

namespace prironor.Client.Reports.UserControls.Settings
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("StartPositionOnlyUserControl", typeof(IReportSettingsUserControl))]
    public class StartPositionOnlyUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        private ISaveCloseButtonControl _buttonBar;
        private IContainer components;
        private MtLabelTitle lblStartPosition;
        private MtSpinControl scStartPosition;
        public StartPositionOnlyViewModel SourceVm { get; private set; }

        #region Initialization
        public StartPositionOnlyUserControl()
        {
            InitializeComponent();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // With a single argument no button bar is stored, so _buttonBar stays null and
            // InitializeDataBindings skips the Save-button binding.
            if (args.Length == 1)
            {
                if (!(CheckArgs(args, typeof(ReportDto))))
                    return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            else if (args.Length == 2)
            {
                if (!(CheckArgs(args, typeof(ReportDto), typeof(ISaveCloseButtonControl))))
                    return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
                _buttonBar = (ISaveCloseButtonControl)args[1];
            }

            var dto = (ReportDto)args[0];

            SourceVm = new StartPositionOnlyViewModel(VmSvcPkg, dto);
            // The view model receives this control, and any error it reports is returned as is
            // instead of Ok.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // OnPropertyChanged writes each spin step into MaintDto.StartPosition right away
            // instead of waiting for focus to leave the control.
            BindingService.Set(scStartPosition, "Value", SourceVm.MaintDto, () => SourceVm.MaintDto.StartPosition, DataSourceUpdateMode.OnPropertyChanged, true);

            if (_buttonBar != null)
                BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm, () => SourceVm.IsSaveReady);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = scStartPosition,
                ErrorMessage = "The starting position is too large.",
                ValidationTest = () =>
                {
                    // The value must lie between 1 and MaxStartPosition. For example, with a
                    // maximum of 10, a value of 12 fails and 10 passes.
                    if (scStartPosition.Value > SourceVm.MaxStartPosition || scStartPosition.Value < 1)
                        return false;
                    return true;
                }
            };

            rules.Add(rule);
            return new Ok();
        }
        #endregion

        #region IReportSettingsUserControl
        /// <summary>
        /// The explicit interface member simply forwards to the control's own Size.
        /// </summary>
        Size IReportSettingsUserControl.Size {
            get => Size;
            set => Size = value;
        }
        #endregion

        #region Overrides
        public override void SetInitialCursorPosition()
        {
            scStartPosition.Focus();
        }

        public override bool SaveChanges()
        {
            return SourceVm.SaveChanges();
        }
        #endregion

        #region IMtUserControl
        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer limits the spinner to the range 1 to 50 and starts it at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStartPosition = new MtLabelTitle();
            this.scStartPosition = new MtSpinControl();
            ((ISupportInitialize)(this.lblStartPosition)).BeginInit();
            ((ISupportInitialize)(this.scStartPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartPosition
            // 
            this.lblStartPosition.AutoSize = false;
            this.lblStartPosition.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStartPosition.Location = new Point(4, 4);
            this.lblStartPosition.Name = "lblStartPosition";
            this.lblStartPosition.Size = new Size(84, 18);
            this.lblStartPosition.TabIndex = 29;
            this.lblStartPosition.Text = "Start Position";
            this.lblStartPosition.ThemeName = "ControlDefault";
            this.lblStartPosition.ToolTipText = null;
            // 
            // scStartPosition
            // 
            this.scStartPosition.AutoSize = false;
            this.scStartPosition.Disabled = false;
            this.scStartPosition.Font = new Font("Segoe UI", 8.25F);
            this.scStartPosition.Location = new Point(94, 3);
            this.scStartPosition.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.scStartPosition.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.scStartPosition.Name = "scStartPosition";
            this.scStartPosition.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.scStartPosition.Size = new Size(53, 20);
            this.scStartPosition.TabIndex = 30;
            this.scStartPosition.TextAlignment = HorizontalAlignment.Right;
            this.scStartPosition.ToolTipText = null;
            this.scStartPosition.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // StartPositionOnlyUserControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.scStartPosition);
            this.Controls.Add(this.lblStartPosition);
            this.Name = "StartPositionOnlyUserControl";
            this.Size = new Size(265, 95);
            ((ISupportInitialize)(this.lblStartPosition)).EndInit();
            ((ISupportInitialize)(this.scStartPosition)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
