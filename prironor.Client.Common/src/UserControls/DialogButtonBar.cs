/*
 * Provides a reusable dialog footer with two parts. On the left is a bottom-left-anchored row of
 * five icon buttons: add, edit, copy, merge and delete. On the right are accept and cancel buttons
 * anchored bottom-right. A caller fills a DialogButtonBarSettingsDto and passes it to SetButtons,
 * which sets each icon button's visibility, applies captions and tooltips, and loads icons only
 * for the buttons it shows. The buttons are exposed through read-only properties so the host can
 * attach click handlers, and the single Set*Text methods change one caption or tooltip later.
 */
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Resources;
using prironor.Shared.Base;

namespace prironor.Client.Common.UserControls;

/// <summary>
/// Holds the choices read by SetButtons. With the default values, add, edit and delete are shown,
/// copy and merge stay hidden, and captions and tooltips fall back to plain English words.
/// </summary>
public class DialogButtonBarSettingsDto
{
    public bool AllowAdd { get; set; } = true;
    public bool AllowEdit { get; set; } = true;
    public bool AllowDelete { get; set; } = true;
    public bool AllowCopy { get; set; }
    public bool AllowMerge { get; set; }
    public string AcceptButtonText { get; set; } = "Save";
    public string CancelButtonText { get; set; } = "Cancel";
    public string AddToolTip { get; set; } = "Add";
    public string EditToolTip { get; set; } = "Edit";
    public string DeleteToolTip { get; set; } = "Delete";
    public string CopyToolTip { get; set; } = "Copy";
    public string MergeToolTip { get; set; } = "Merge";
}

public class DialogButtonBar : MtUserControlBase
{
    private IContainer components;
    private FlowLayoutPanel flowLayoutPanel1;
    private prironor.Shared.CustomControls.MtButton btnCancel;
    private prironor.Shared.CustomControls.MtButton btnAccept;
    private prironor.Shared.CustomControls.MtImageButton btnAdd;
    private prironor.Shared.CustomControls.MtImageButton btnEdit;
    private prironor.Shared.CustomControls.MtImageButton btnCopy;
    private prironor.Shared.CustomControls.MtImageButton btnMerge;
    private prironor.Shared.CustomControls.MtImageButton btnDelete;

    /// <summary>
    /// Hands the accept and cancel buttons to the base class only after InitializeComponent has
    /// created them, so neither is null at that point.
    /// </summary>
    public DialogButtonBar()
    {
        InitializeComponent();
        SetTransparentBackground();
        SetAcceptButton(btnAccept);
        SetCancelButton(btnCancel);
    }

    /// <summary>
    /// Exposed so a host form can subscribe to clicks or change enabled state; nothing in this
    /// class attaches handlers.
    /// </summary>
    public prironor.Shared.CustomControls.MtImageButton AddButton => btnAdd;
    public prironor.Shared.CustomControls.MtImageButton EditButton => btnEdit;
    public prironor.Shared.CustomControls.MtImageButton CopyButton => btnCopy;
    public prironor.Shared.CustomControls.MtImageButton MergeButton => btnMerge;
    public prironor.Shared.CustomControls.MtImageButton DeleteButton => btnDelete;
    public prironor.Shared.CustomControls.MtButton AcceptButton => btnAccept;
    public prironor.Shared.CustomControls.MtButton CancelButton => btnCancel;

    public void SetButtons(DialogButtonBarSettingsDto settings)
    {
        // A FlowLayoutPanel gives no space to hidden controls, so the visible buttons close up
        // from the left.
        btnAdd.Visible = settings.AllowAdd;
        btnEdit.Visible = settings.AllowEdit;
        btnDelete.Visible = settings.AllowDelete;
        btnCopy.Visible = settings.AllowCopy;
        btnMerge.Visible = settings.AllowMerge;

        SetAcceptButtonText(settings.AcceptButtonText);
        SetCancelButtonText(settings.CancelButtonText);
        SetAddToolTipText(settings.AddToolTip);
        SetEditToolTipText(settings.EditToolTip);
        SetDeleteToolTipText(settings.DeleteToolTip);
        SetCopyToolTipText(settings.CopyToolTip);
        SetMergeToolTipText(settings.MergeToolTip);

        // Icons are assigned only for visible buttons. A hidden button keeps the null image set in
        // InitializeComponent, or whatever an earlier call gave it. Example: with AllowCopy true
        // and AllowDelete false, Add, Edit and Copy get icons while Delete stays hidden, though
        // its tooltip was still set above.
        if (settings.AllowAdd)
        {
            btnAdd.Image = Images.ButtonAdd24;
            btnAdd.ToolTipText = settings.AddToolTip;
        }
        if (settings.AllowEdit)
        {
            btnEdit.Image = Images.ButtonEdit24;
            btnEdit.ToolTipText = settings.EditToolTip;
        }
        if (settings.AllowCopy)
        {
            btnCopy.Image = Images.ButtonCopy24;
            btnCopy.ToolTipText = settings.CopyToolTip;
        }
        if (settings.AllowMerge)
        {
            btnMerge.Image = Images.ButtonMerge24;
            btnMerge.ToolTipText = settings.MergeToolTip;
        }
        if (settings.AllowDelete)
        {
            btnDelete.Image = Images.ButtonDelete24;
            btnDelete.ToolTipText = settings.DeleteToolTip;
        }
    }

    public void SetAcceptButtonText(string text) => btnAccept.Text = text;
    public void SetCancelButtonText(string text) => btnCancel.Text = text;
    public void SetAddToolTipText(string text) => btnAdd.ToolTipText = text;
    public void SetEditToolTipText(string text) => btnEdit.ToolTipText = text;
    public void SetDeleteToolTipText(string text) => btnDelete.ToolTipText = text;
    public void SetCopyToolTipText(string text) => btnCopy.ToolTipText = text;
    public void SetMergeToolTipText(string text) => btnMerge.ToolTipText = text;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// The order in which buttons are added to the flow panel fixes their left-to-right order.
    /// Accept and cancel sit outside the panel, anchored to follow the bar's right edge when it is
    /// resized.
    /// </summary>
    private void InitializeComponent()
    {
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.btnAdd = new prironor.Shared.CustomControls.MtImageButton();
        this.btnEdit = new prironor.Shared.CustomControls.MtImageButton();
        this.btnCopy = new prironor.Shared.CustomControls.MtImageButton();
        this.btnMerge = new prironor.Shared.CustomControls.MtImageButton();
        this.btnDelete = new prironor.Shared.CustomControls.MtImageButton();
        this.btnCancel = new prironor.Shared.CustomControls.MtButton();
        this.btnAccept = new prironor.Shared.CustomControls.MtButton();
        this.flowLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.Controls.Add(this.btnAdd);
        this.flowLayoutPanel1.Controls.Add(this.btnEdit);
        this.flowLayoutPanel1.Controls.Add(this.btnCopy);
        this.flowLayoutPanel1.Controls.Add(this.btnMerge);
        this.flowLayoutPanel1.Controls.Add(this.btnDelete);
        this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 4);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new System.Drawing.Size(163, 33);
        this.flowLayoutPanel1.TabIndex = 10;
        // 
        // btnAdd
        // 
        this.btnAdd.Image = null;
        this.btnAdd.ToolTipText = "";
        this.btnAdd.Location = new System.Drawing.Point(0, 2);
        this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(30, 29);
        this.btnAdd.TabIndex = 14;
        // 
        // btnEdit
        // 
        this.btnEdit.Image = null;
        this.btnEdit.ToolTipText = "";
        this.btnEdit.Location = new System.Drawing.Point(32, 2);
        this.btnEdit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new System.Drawing.Size(30, 29);
        this.btnEdit.TabIndex = 15;
        // 
        // btnCopy
        // 
        this.btnCopy.Image = null;
        this.btnCopy.ToolTipText = "";
        this.btnCopy.Location = new System.Drawing.Point(64, 2);
        this.btnCopy.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
        this.btnCopy.Name = "btnCopy";
        this.btnCopy.Size = new System.Drawing.Size(30, 29);
        this.btnCopy.TabIndex = 16;
        // 
        // btnMerge
        // 
        this.btnMerge.Image = null;
        this.btnMerge.ToolTipText = "";
        this.btnMerge.Location = new System.Drawing.Point(96, 2);
        this.btnMerge.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
        this.btnMerge.Name = "btnMerge";
        this.btnMerge.Size = new System.Drawing.Size(30, 29);
        this.btnMerge.TabIndex = 17;
        // 
        // btnDelete
        // 
        this.btnDelete.Image = null;
        this.btnDelete.ToolTipText = "";
        this.btnDelete.Location = new System.Drawing.Point(128, 2);
        this.btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(30, 29);
        this.btnDelete.TabIndex = 18;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.Location = new System.Drawing.Point(479, 8);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(110, 24);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "Cancel";
        // 
        // btnAccept
        // 
        this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAccept.Location = new System.Drawing.Point(363, 8);
        this.btnAccept.Name = "btnAccept";
        this.btnAccept.Size = new System.Drawing.Size(110, 24);
        this.btnAccept.TabIndex = 6;
        this.btnAccept.Text = "Save";
        // 
        // DialogButtonBar
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.flowLayoutPanel1);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnAccept);
        this.Name = "DialogButtonBar";
        this.Size = new System.Drawing.Size(592, 38);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
