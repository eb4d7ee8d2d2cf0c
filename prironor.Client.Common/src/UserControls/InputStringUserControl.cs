/*
 * Hosts one labelled text box for entering a string or a password in a dialog whose save and close
 * buttons come from a SaveCloseUserControl. InitializeStart reads the button bar and an
 * InputStringDto from its arguments and applies the length limit, label and masking. It then
 * creates an InputStringViewModel and returns the result of that view model's Initialize. The data
 * bindings tie the text box to the view model's NewValue and the save button's Enabled to
 * IsSaveAllowed. SaveChanges reaches the view model only after the non-empty validation rule
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.UserControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.Services;
using System.ComponentModel;
using System.Linq.Expressions;

namespace prironor.Client.Common.UserControls;
/// <summary>
/// Generic single string entry or password entry component.
/// </summary>
public class InputStringUserControl : MtUserControlBase
{
    private SaveCloseUserControl _buttonBar;
    private prironor.Shared.CustomControls.MtTextBoxControl tbValue;
    private IContainer components;
    private MtLabel lblValue;

    public InputStringUserControl()
    {
        InitializeComponent();
        SetTransparentBackground();
    }

    private InputStringViewModel SourceVm { get; set; }

    /// <summary>
    /// Arguments must be a SaveCloseUserControl followed by an InputStringDto. Any other shape
    /// returns an AppErrorInvalidArg before any field is set.
    /// </summary>
    protected override IResult InitializeStart(object[] args)
    {
        if (!CheckArgs(args, new Type[]
            {
                typeof(SaveCloseUserControl),
                typeof(InputStringDto)
            }))
            return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

        _buttonBar = (SaveCloseUserControl)args[0];

        var dto = (InputStringDto)args[1];
        tbValue.MaxLength = dto.Limit;
        lblValue.Text = dto.FieldLabel;
        
        // Masking is only switched on here; a non-password dto leaves the text box's existing
        // password character as it is.
        if (dto.IsPasswordEntry)
            tbValue.PasswordChar = '*';

        SourceVm = new InputStringViewModel(VmSvcPkg,
                                           dto);

        return SourceVm.Initialize(this);
    }

    /// <summary>
    /// Uses _buttonBar and SourceVm, so it depends on InitializeStart having succeeded first.
    /// OnPropertyChanged pushes every keystroke into NewValue, so IsSaveAllowed can change while
    /// the user types.
    /// </summary>
    protected override IResult InitializeDataBindings()
    {
        BindingService.Set(_buttonBar.btnSave,
                           nameof(Button.Enabled),
                           SourceVm,
                           () => SourceVm.IsSaveAllowed,
                           DataSourceUpdateMode.OnPropertyChanged,
                           true);

        BindingService.Set(tbValue,
                           nameof(tbValue.Text),
                           SourceVm,
                           () => SourceVm.NewValue,
                           DataSourceUpdateMode.OnPropertyChanged,
                           true);

        return new Ok();
    }

    protected override IResult InitializeValidation(ref List<ValidationRule> rules)
    {
        var valueTest = new ValidationRule
        {
            TargetControl = tbValue,
            ErrorMessage = "Please enter a value.",
            ValidationTest = () =>
            {
                // Null or empty text fails the rule, while whitespace-only text passes.
                if (string.IsNullOrEmpty(tbValue.Text))
                    return false;

                return true;
            }
        };

        rules.Add(valueTest);
        return new Ok();
    }

    public override bool SaveChanges()
    {
        // Validation runs first and && short-circuits, so an invalid entry never reaches the view
        // model's save.
        bool valid = ValidateChildren();
        return valid && SourceVm.SaveChanges();
    }

    public override void SetInitialCursorPosition()
    {
        tbValue.Focus();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    ///// <summary>
    ///// Required method for Designer support - do not modify
    ///// the contents of this method with the code editor.
    ///// </summary>
    private void InitializeComponent()
    {
            this.lblValue = new prironor.Shared.CustomControls.MtLabel();
            this.tbValue = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = false;
            this.lblValue.Location = new System.Drawing.Point(12, 13);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(100, 20);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "mtLabel1";
            this.lblValue.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValue.ThemeName = "ControlDefault";
            // 
            // tbValue
            // 
            this.tbValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbValue.IsReadOnlyMt = false;
            this.tbValue.Location = new System.Drawing.Point(119, 13);
            this.tbValue.MaxLength = 100;
            this.tbValue.Name = "tbValue";
            this.tbValue.ShowNullText = true;
            this.tbValue.Size = new System.Drawing.Size(259, 20);
            this.tbValue.TabIndex = 1;
            // 
            // InputStringUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.lblValue);
            this.Name = "InputStringUserControl";
            this.Size = new System.Drawing.Size(400, 48);
            ((System.ComponentModel.ISupportInitialize)(this.lblValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion//Component Designer generated code
}
