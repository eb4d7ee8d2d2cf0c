using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.SystemLists
{
    public class GenerateMemberIdRangeUserControl : MtUserControlBase
    {

        #region Constructor

        public GenerateMemberIdRangeUserControl()
        {

            InitializeComponent();
            this.SetTransparentBackground();
        }

        #endregion
        private MtSpinControl scStartRange;
        private MtSpinControl scEndRange;
        private MtLabel lblStart;
        private MtLabel lblEnd;
        private SaveCloseUserControl _buttonBar;
        #region Validation Methods

        /// <summary>
        /// Sets up validation rules when the control is initializing. Inherited classes must use ref keyword on collection passed in, 
        /// then add all validation rules to that collection.
        /// </summary>
        /// <param name="rules">The collection that the created validation rules will be added to. This collection must be declared as a ref parameter 
        /// in the inherited method.</param>
        /// <returns>An IResult with 'Ok' result if no errors occurred (does not check validation rules being set, but on the process of initializing
        ///  all values). Returns an 'error' result if there was an error while setting up the rules.</returns>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Both rules target the end spinner, so their errors show against the ending ID even
            // when the start value causes them.
            var rule = new ValidationRule
            {
                TargetControl = this.scEndRange,
                ErrorMessage = "The starting ID must be smaller than the ending ID.",
                ValidationTest = () =>
                {
                    // Start equal to end also fails here; with both spinners defaulting to 1, a
                    // fresh form fails this rule until a value changes.
                    if (scStartRange.Value >= scEndRange.Value)
                    {
                        return false;
                    }
                    return true;

                }
            };
            rules.Add(rule);

             // This compares displayed text rather than values, so it only fires when the two
             // spinners show the same text; equal values are already rejected by the first rule.
             rule = new ValidationRule
            {
                TargetControl = this.scEndRange,
                ErrorMessage = "The starting and ending IDs must be diferent in order to create a range.",
                ValidationTest = () =>
                {
                    if (scStartRange.Text == scEndRange.Text)
                    {
                        return false;
                    }
                    return true;

                }
            };
            rules.Add(rule);
            return new Ok();
        }
        public override bool SaveChanges()
        {
            // ValidateChildren raises validation on child controls; the result only reports
            // success, and nothing is written here, since the range is held in the bound RangeDto.
            if (this.ValidateChildren())
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region View-Model and Initialization

        private GenerateMemberIdRangeViewModel SourceVm { get; set; }


        /// <summary>
        /// Prepares the user control for loading, including setting events, initializing values, and other functions that need to 
        /// occur before the control can be displayed to the user.
        /// </summary>
        /// <param name="args">Arguments that are needed by the user control can be passed in as array and cast to appropriate variables.
        /// Total number of arguments used by implementers must match the number of types passed in to be considered valid.</param>
        /// <returns>An IResult interface where IResult.Result is a ResultTypeEnum.Ok if initialization is sucessful and 
        /// ResultTypeEnum.Error if an error occurred during initialization. If ResultTypeEnum.Error, IResult.Message will have 
        /// a value specifying the error.</returns>
        protected override IResult InitializeStart(object[] args)
        {
            //need to include control for button bar, so we can control Enabled property for Save button
            if (!CheckArgs(args, new Type[] { typeof(SaveCloseUserControl), typeof(MemberIdRangeDto) }))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            this._buttonBar = (SaveCloseUserControl)args[0];
            var dto= (MemberIdRangeDto)args[1];

            this.SourceVm = new GenerateMemberIdRangeViewModel(VmSvcPkg,dto); 
            return SourceVm.Initialize(this);
        }

        #endregion

        #region View-Model Binding

        /// <summary>
        /// Initializes of data and binding for controls within a user control.
        /// </summary>
        /// <returns>An IResult with 'Ok' result if controls were initialized and bound without issue, or an error result if there was an error.</returns>
        protected override IResult InitializeDataBindings()
        {

            // Save is enabled only while the range DTO is dirty, so it stays disabled until the
            // user changes a value.
            BindingService.Set(_buttonBar.btnSave, nameof(Enabled), SourceVm.RangeDto, () => SourceVm.RangeDto.IsDirty);

            // The spinners bind to the DTO's start and end values; the designer limits both to 1
            // through 99999, so any DTO value outside that range cannot be shown as is.
            BindingService.Set(scStartRange, nameof(scStartRange.Value), SourceVm.RangeDto, () => SourceVm.RangeDto.StartingValue);
            BindingService.Set(scEndRange, nameof(scEndRange.Value), SourceVm.RangeDto, () => SourceVm.RangeDto.EndingValue);


            return new Ok();
        }


        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer Code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scStartRange = new prironor.Shared.CustomControls.MtSpinControl();
            this.scEndRange = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblStart = new prironor.Shared.CustomControls.MtLabel();
            this.lblEnd = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.scStartRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scEndRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // scStartRange
            // 
            this.scStartRange.AutoSize = false;
            this.scStartRange.CausesValidation = false;
            this.scStartRange.Location = new System.Drawing.Point(138, 4);
            this.scStartRange.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.scStartRange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scStartRange.Name = "scStartRange";
            this.scStartRange.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scStartRange.Size = new System.Drawing.Size(100, 20);
            this.scStartRange.TabIndex = 0;
            this.scStartRange.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scStartRange.ToolTipText = null;
            this.scStartRange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // scEndRange
            // 
            this.scEndRange.AutoSize = false;
            this.scEndRange.CausesValidation = false;
            this.scEndRange.Location = new System.Drawing.Point(138, 30);
            this.scEndRange.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.scEndRange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scEndRange.Name = "scEndRange";
            this.scEndRange.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scEndRange.Size = new System.Drawing.Size(100, 20);
            this.scEndRange.TabIndex = 1;
            this.scEndRange.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scEndRange.ToolTipText = null;
            this.scEndRange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = false;
            this.lblStart.Location = new System.Drawing.Point(13, 4);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(119, 20);
            this.lblStart.TabIndex = 2;
            this.lblStart.Text = "Starting ID Number";
            this.lblStart.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStart.ThemeName = "ControlDefault";
            this.lblStart.ToolTipText = null;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = false;
            this.lblEnd.Location = new System.Drawing.Point(13, 30);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(119, 20);
            this.lblEnd.TabIndex = 3;
            this.lblEnd.Text = "Ending ID Number";
            this.lblEnd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEnd.ThemeName = "ControlDefault";
            this.lblEnd.ToolTipText = null;
            // 
            // GenerateMemberIdRangeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.scEndRange);
            this.Controls.Add(this.scStartRange);
            this.Name = "GenerateMemberIdRangeUserControl";
            this.Size = new System.Drawing.Size(265, 64);
            ((System.ComponentModel.ISupportInitialize)(this.scStartRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scEndRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnd)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
