using prironor.Enum;
using prironor.Shared.CustomControls;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
    partial class FrontDeskActivitySummaryUserControl
    {
	    private System.ComponentModel.IContainer components = null;
	    private MtLabel lblLocation;
	    private MtTextBoxControl tbLocation;
	    private System.Windows.Forms.ToolTip toolTip1;
	    private MtTextBoxControl tbActivityType;
	    private MtLabel lblType;
	    private MtLabel lblStartDate;
	    private MtLabel lblEndDate;
	    private MtLabel lblCapacity;
	    private MtLabel lblOverbook;
	    private MtLabel lblDescription;
	    private MtMaskedEditBox emStartDate;
	    private MtMaskedEditBox emEndDate;
	    private MtTextBoxControl tbCapacity;
	    private MtTextBoxControl tbOverbook;
	    private MtTextBoxControl tbDescription;
	    private MtLabel lblDebits;
	    private MtLabel lblCredits;
	    private MtLabel lblBalance;
	    private MtMaskedEditBox emCredits;
	    private MtMaskedEditBox emDebits;
	    private MtMaskedEditBox emBalance;
	    private MtGroupBox gbPostingsGroup;
	    private MtSeparatorHorz mtSeparatorHorz1;
	    private MtGroupBox tbAttendanceGroup;
	    private MtMaskedEditBox emUniqueCount;
	    private MtMaskedEditBox emGuestCount;
	    private MtLabel lblUnique;
	    private MtMaskedEditBox emTotalCount;
	    private MtLabel lblTotal;
	    private MtLabel lblGuests;
	    private MtTextBoxControl tbActivity;
	    private MtLabel lblActivity;
	    private MtButton btnDetails;
	    private MtTextBoxControl tbEnforceDates;
	    private MtLabel lblEnforceDates;


        /// <summary> 
        /// Resources that are being used.
        /// </summary>
        /// <param name="disposing">True if disposed, false otherwise.</param>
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
        /// Method required for designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbLocation = new MtTextBoxControl();
            this.lblLocation = new MtLabel();
            this.tbActivityType = new MtTextBoxControl();
            this.lblType = new MtLabel();
            this.lblStartDate = new MtLabel();
            this.lblEndDate = new MtLabel();
            this.lblCapacity = new MtLabel();
            this.lblOverbook = new MtLabel();
            this.lblDescription = new MtLabel();
            this.emStartDate = new MtMaskedEditBox();
            this.emEndDate = new MtMaskedEditBox();
            this.tbCapacity = new MtTextBoxControl();
            this.tbOverbook = new MtTextBoxControl();
            this.tbDescription = new MtTextBoxControl();
            this.lblDebits = new MtLabel();
            this.lblCredits = new MtLabel();
            this.lblBalance = new MtLabel();
            this.emCredits = new MtMaskedEditBox();
            this.emDebits = new MtMaskedEditBox();
            this.emBalance = new MtMaskedEditBox();
            this.gbPostingsGroup = new MtGroupBox();
            this.mtSeparatorHorz1 = new MtSeparatorHorz();
            this.tbAttendanceGroup = new MtGroupBox();
            this.btnDetails = new MtButton();
            this.emUniqueCount = new MtMaskedEditBox();
            this.emGuestCount = new MtMaskedEditBox();
            this.lblUnique = new MtLabel();
            this.emTotalCount = new MtMaskedEditBox();
            this.lblTotal = new MtLabel();
            this.lblGuests = new MtLabel();
            this.tbActivity = new MtTextBoxControl();
            this.lblActivity = new MtLabel();
            this.tbEnforceDates = new MtTextBoxControl();
            this.lblEnforceDates = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tbLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOverbook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOverbook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCredits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCredits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emDebits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPostingsGroup)).BeginInit();
            this.gbPostingsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAttendanceGroup)).BeginInit();
            this.tbAttendanceGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emUniqueCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emGuestCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnique)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotalCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGuests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEnforceDates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnforceDates)).BeginInit();
            this.SuspendLayout();
            // 
            // tbLocation
            // 
            this.tbLocation.BackColor = System.Drawing.SystemColors.Info;
            this.tbLocation.Disabled = false;
            this.tbLocation.IsReadOnly = true;
            this.tbLocation.IsReadOnlyMt = true;
            this.tbLocation.Location = new System.Drawing.Point(87, 39);
            this.tbLocation.MaxLength = 50;
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.ShowNullText = true;
            this.tbLocation.Size = new System.Drawing.Size(326, 20);
            this.tbLocation.TabIndex = 3;
            this.tbLocation.ToolTipText = null;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = false;
            this.lblLocation.Location = new System.Drawing.Point(13, 39);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(68, 20);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Text = "Location";
            this.lblLocation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLocation.ThemeName = "ControlDefault";
            this.lblLocation.ToolTipText = null;
            // 
            // tbActivityType
            // 
            this.tbActivityType.BackColor = System.Drawing.SystemColors.Info;
            this.tbActivityType.Disabled = false;
            this.tbActivityType.IsReadOnly = true;
            this.tbActivityType.IsReadOnlyMt = true;
            this.tbActivityType.Location = new System.Drawing.Point(87, 65);
            this.tbActivityType.MaxLength = 50;
            this.tbActivityType.Name = "tbActivityType";
            this.tbActivityType.ShowNullText = true;
            this.tbActivityType.Size = new System.Drawing.Size(127, 20);
            this.tbActivityType.TabIndex = 7;
            this.tbActivityType.ToolTipText = null;
            // 
            // lblType
            // 
            this.lblType.AutoSize = false;
            this.lblType.Location = new System.Drawing.Point(13, 65);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(68, 20);
            this.lblType.TabIndex = 8;
            this.lblType.Text = "Type";
            this.lblType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblType.ThemeName = "ControlDefault";
            this.lblType.ToolTipText = null;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = false;
            this.lblStartDate.Location = new System.Drawing.Point(13, 91);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(68, 20);
            this.lblStartDate.TabIndex = 9;
            this.lblStartDate.Text = "Start";
            this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStartDate.ThemeName = "ControlDefault";
            this.lblStartDate.ToolTipText = null;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = false;
            this.lblEndDate.Location = new System.Drawing.Point(13, 117);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(68, 20);
            this.lblEndDate.TabIndex = 9;
            this.lblEndDate.Text = "End";
            this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEndDate.ThemeName = "ControlDefault";
            this.lblEndDate.ToolTipText = null;
            // 
            // lblCapacity
            // 
            this.lblCapacity.AutoSize = false;
            this.lblCapacity.Location = new System.Drawing.Point(13, 143);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(68, 20);
            this.lblCapacity.TabIndex = 10;
            this.lblCapacity.Text = "Capacity";
            this.lblCapacity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCapacity.ThemeName = "ControlDefault";
            this.lblCapacity.ToolTipText = null;
            // 
            // lblOverbook
            // 
            this.lblOverbook.AutoSize = false;
            this.lblOverbook.Location = new System.Drawing.Point(13, 169);
            this.lblOverbook.Name = "lblOverbook";
            this.lblOverbook.Size = new System.Drawing.Size(68, 20);
            this.lblOverbook.TabIndex = 11;
            this.lblOverbook.Text = "Overbook";
            this.lblOverbook.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOverbook.ThemeName = "ControlDefault";
            this.lblOverbook.ToolTipText = null;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Location = new System.Drawing.Point(13, 195);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(68, 20);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDescription.ThemeName = "ControlDefault";
            this.lblDescription.ToolTipText = null;
            // 
            // emStartDate
            // 
            this.emStartDate.AutoSize = false;
            this.emStartDate.BackColor = System.Drawing.SystemColors.Info;
            this.emStartDate.Disabled = false;
            this.emStartDate.Location = new System.Drawing.Point(87, 91);
            this.emStartDate.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.emStartDate.Name = "emStartDate";
            this.emStartDate.ReadOnly = true;
            this.emStartDate.Size = new System.Drawing.Size(127, 20);
            this.emStartDate.TabIndex = 13;
            this.emStartDate.TabStop = false;
            this.emStartDate.Text = "07/15/2021 12:00 AM";
            this.emStartDate.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emStartDate.ToolTipText = null;
            // 
            // emEndDate
            // 
            this.emEndDate.AutoSize = false;
            this.emEndDate.BackColor = System.Drawing.SystemColors.Info;
            this.emEndDate.Disabled = false;
            this.emEndDate.Location = new System.Drawing.Point(87, 117);
            this.emEndDate.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.emEndDate.Name = "emEndDate";
            this.emEndDate.ReadOnly = true;
            this.emEndDate.Size = new System.Drawing.Size(127, 20);
            this.emEndDate.TabIndex = 14;
            this.emEndDate.TabStop = false;
            this.emEndDate.Text = "07/15/2021 12:00 AM";
            this.emEndDate.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emEndDate.ToolTipText = null;
            // 
            // tbCapacity
            // 
            this.tbCapacity.BackColor = System.Drawing.SystemColors.Info;
            this.tbCapacity.Disabled = false;
            this.tbCapacity.IsReadOnly = true;
            this.tbCapacity.IsReadOnlyMt = true;
            this.tbCapacity.Location = new System.Drawing.Point(87, 143);
            this.tbCapacity.MaxLength = 50;
            this.tbCapacity.Name = "tbCapacity";
            this.tbCapacity.ShowNullText = true;
            this.tbCapacity.Size = new System.Drawing.Size(68, 20);
            this.tbCapacity.TabIndex = 15;
            this.tbCapacity.ToolTipText = null;
            // 
            // tbOverbook
            // 
            this.tbOverbook.BackColor = System.Drawing.SystemColors.Info;
            this.tbOverbook.Disabled = false;
            this.tbOverbook.IsReadOnly = true;
            this.tbOverbook.IsReadOnlyMt = true;
            this.tbOverbook.Location = new System.Drawing.Point(87, 169);
            this.tbOverbook.MaxLength = 50;
            this.tbOverbook.Name = "tbOverbook";
            this.tbOverbook.ShowNullText = true;
            this.tbOverbook.Size = new System.Drawing.Size(45, 20);
            this.tbOverbook.TabIndex = 16;
            this.tbOverbook.ToolTipText = null;
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.SystemColors.Info;
            this.tbDescription.Disabled = false;
            this.tbDescription.IsReadOnly = true;
            this.tbDescription.IsReadOnlyMt = true;
            this.tbDescription.Location = new System.Drawing.Point(87, 195);
            this.tbDescription.MaxLength = 50;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ShowNullText = true;
            this.tbDescription.Size = new System.Drawing.Size(326, 69);
            this.tbDescription.TabIndex = 17;
            this.tbDescription.ToolTipText = null;
            // 
            // lblDebits
            // 
            this.lblDebits.AutoSize = false;
            this.lblDebits.Location = new System.Drawing.Point(13, 21);
            this.lblDebits.Name = "lblDebits";
            this.lblDebits.Size = new System.Drawing.Size(68, 20);
            this.lblDebits.TabIndex = 18;
            this.lblDebits.Text = "Credits";
            this.lblDebits.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDebits.ThemeName = "ControlDefault";
            this.lblDebits.ToolTipText = null;
            // 
            // lblCredits
            // 
            this.lblCredits.AutoSize = false;
            this.lblCredits.Location = new System.Drawing.Point(13, 47);
            this.lblCredits.Name = "lblCredits";
            this.lblCredits.Size = new System.Drawing.Size(68, 20);
            this.lblCredits.TabIndex = 9;
            this.lblCredits.Text = "Debits";
            this.lblCredits.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCredits.ThemeName = "ControlDefault";
            this.lblCredits.ToolTipText = null;
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = false;
            this.lblBalance.Location = new System.Drawing.Point(13, 82);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(68, 20);
            this.lblBalance.TabIndex = 19;
            this.lblBalance.Text = "Balance";
            this.lblBalance.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBalance.ThemeName = "ControlDefault";
            this.lblBalance.ToolTipText = null;
            // 
            // emCredits
            // 
            this.emCredits.AutoSize = false;
            this.emCredits.BackColor = System.Drawing.SystemColors.Info;
            this.emCredits.Disabled = false;
            this.emCredits.Location = new System.Drawing.Point(151, 21);
            this.emCredits.Mask = "C";
            this.emCredits.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emCredits.Name = "emCredits";
            this.emCredits.ReadOnly = true;
            this.emCredits.Size = new System.Drawing.Size(68, 20);
            this.emCredits.TabIndex = 20;
            this.emCredits.TabStop = false;
            this.emCredits.Text = "$0.00";
            this.emCredits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emCredits.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emCredits.ToolTipText = null;
            // 
            // emDebits
            // 
            this.emDebits.AutoSize = false;
            this.emDebits.BackColor = System.Drawing.SystemColors.Info;
            this.emDebits.Disabled = false;
            this.emDebits.Location = new System.Drawing.Point(151, 47);
            this.emDebits.Mask = "C";
            this.emDebits.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emDebits.Name = "emDebits";
            this.emDebits.ReadOnly = true;
            this.emDebits.Size = new System.Drawing.Size(68, 20);
            this.emDebits.TabIndex = 21;
            this.emDebits.TabStop = false;
            this.emDebits.Text = "$0.00";
            this.emDebits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emDebits.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emDebits.ToolTipText = null;
            // 
            // emBalance
            // 
            this.emBalance.AutoSize = false;
            this.emBalance.BackColor = System.Drawing.SystemColors.Info;
            this.emBalance.Disabled = false;
            this.emBalance.Location = new System.Drawing.Point(151, 82);
            this.emBalance.Mask = "C";
            this.emBalance.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emBalance.Name = "emBalance";
            this.emBalance.ReadOnly = true;
            this.emBalance.Size = new System.Drawing.Size(68, 20);
            this.emBalance.TabIndex = 22;
            this.emBalance.TabStop = false;
            this.emBalance.Text = "$0.00";
            this.emBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emBalance.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emBalance.ToolTipText = null;
            // 
            // gbPostingsGroup
            // 
            this.gbPostingsGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbPostingsGroup.Controls.Add(this.mtSeparatorHorz1);
            this.gbPostingsGroup.Controls.Add(this.emCredits);
            this.gbPostingsGroup.Controls.Add(this.emBalance);
            this.gbPostingsGroup.Controls.Add(this.lblDebits);
            this.gbPostingsGroup.Controls.Add(this.emDebits);
            this.gbPostingsGroup.Controls.Add(this.lblCredits);
            this.gbPostingsGroup.Controls.Add(this.lblBalance);
            this.gbPostingsGroup.HeaderText = "Postings";
            this.gbPostingsGroup.Location = new System.Drawing.Point(439, 4);
            this.gbPostingsGroup.Name = "gbPostingsGroup";
            this.gbPostingsGroup.Size = new System.Drawing.Size(224, 110);
            this.gbPostingsGroup.TabIndex = 23;
            this.gbPostingsGroup.Text = "Postings";
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(10, 74);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(207, 3);
            this.mtSeparatorHorz1.TabIndex = 23;
            // 
            // tbAttendanceGroup
            // 
            this.tbAttendanceGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.tbAttendanceGroup.Controls.Add(this.btnDetails);
            this.tbAttendanceGroup.Controls.Add(this.emUniqueCount);
            this.tbAttendanceGroup.Controls.Add(this.emGuestCount);
            this.tbAttendanceGroup.Controls.Add(this.lblUnique);
            this.tbAttendanceGroup.Controls.Add(this.emTotalCount);
            this.tbAttendanceGroup.Controls.Add(this.lblTotal);
            this.tbAttendanceGroup.Controls.Add(this.lblGuests);
            this.tbAttendanceGroup.HeaderText = "Attendance";
            this.tbAttendanceGroup.Location = new System.Drawing.Point(439, 134);
            this.tbAttendanceGroup.Name = "tbAttendanceGroup";
            this.tbAttendanceGroup.Size = new System.Drawing.Size(224, 135);
            this.tbAttendanceGroup.TabIndex = 24;
            this.tbAttendanceGroup.Text = "Attendance";
            // 
            // btnDetails
            // 
            this.btnDetails.CausesValidation = false;
            this.btnDetails.Location = new System.Drawing.Point(57, 106);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.SecurityKeyword = SecurityKey.WIN_ACT;
            this.btnDetails.Size = new System.Drawing.Size(110, 24);
            this.btnDetails.TabIndex = 23;
            this.btnDetails.Text = "Details...";
            this.btnDetails.ThemeName = "ControlDefault";
            this.btnDetails.ToolTipText = "";
            // 
            // emUniqueCount
            // 
            this.emUniqueCount.AutoSize = false;
            this.emUniqueCount.BackColor = System.Drawing.SystemColors.Info;
            this.emUniqueCount.Disabled = false;
            this.emUniqueCount.Location = new System.Drawing.Point(151, 21);
            this.emUniqueCount.Mask = "G";
            this.emUniqueCount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emUniqueCount.Name = "emUniqueCount";
            this.emUniqueCount.ReadOnly = true;
            this.emUniqueCount.Size = new System.Drawing.Size(68, 20);
            this.emUniqueCount.TabIndex = 20;
            this.emUniqueCount.TabStop = false;
            this.emUniqueCount.Text = "0";
            this.emUniqueCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emUniqueCount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emUniqueCount.ToolTipText = null;
            // 
            // emGuestCount
            // 
            this.emGuestCount.AutoSize = false;
            this.emGuestCount.BackColor = System.Drawing.SystemColors.Info;
            this.emGuestCount.Disabled = false;
            this.emGuestCount.Location = new System.Drawing.Point(151, 74);
            this.emGuestCount.Mask = "G";
            this.emGuestCount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emGuestCount.Name = "emGuestCount";
            this.emGuestCount.ReadOnly = true;
            this.emGuestCount.Size = new System.Drawing.Size(68, 20);
            this.emGuestCount.TabIndex = 22;
            this.emGuestCount.TabStop = false;
            this.emGuestCount.Text = "0";
            this.emGuestCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emGuestCount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emGuestCount.ToolTipText = null;
            // 
            // lblUnique
            // 
            this.lblUnique.AutoSize = false;
            this.lblUnique.Location = new System.Drawing.Point(13, 21);
            this.lblUnique.Name = "lblUnique";
            this.lblUnique.Size = new System.Drawing.Size(132, 20);
            this.lblUnique.TabIndex = 18;
            this.lblUnique.Text = "Total Unique Attendees";
            this.lblUnique.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnique.ThemeName = "ControlDefault";
            this.lblUnique.ToolTipText = null;
            // 
            // emTotalCount
            // 
            this.emTotalCount.AutoSize = false;
            this.emTotalCount.BackColor = System.Drawing.SystemColors.Info;
            this.emTotalCount.Disabled = false;
            this.emTotalCount.Location = new System.Drawing.Point(151, 47);
            this.emTotalCount.Mask = "G";
            this.emTotalCount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emTotalCount.Name = "emTotalCount";
            this.emTotalCount.ReadOnly = true;
            this.emTotalCount.Size = new System.Drawing.Size(68, 20);
            this.emTotalCount.TabIndex = 21;
            this.emTotalCount.TabStop = false;
            this.emTotalCount.Text = "0";
            this.emTotalCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emTotalCount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emTotalCount.ToolTipText = null;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = false;
            this.lblTotal.Location = new System.Drawing.Point(13, 47);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(132, 20);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total Attendance";
            this.lblTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotal.ThemeName = "ControlDefault";
            this.lblTotal.ToolTipText = null;
            // 
            // lblGuests
            // 
            this.lblGuests.AutoSize = false;
            this.lblGuests.Location = new System.Drawing.Point(13, 74);
            this.lblGuests.Name = "lblGuests";
            this.lblGuests.Size = new System.Drawing.Size(132, 20);
            this.lblGuests.TabIndex = 19;
            this.lblGuests.Text = "Total Guests";
            this.lblGuests.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGuests.ThemeName = "ControlDefault";
            this.lblGuests.ToolTipText = null;
            // 
            // tbActivity
            // 
            this.tbActivity.BackColor = System.Drawing.SystemColors.Info;
            this.tbActivity.Disabled = false;
            this.tbActivity.IsReadOnly = true;
            this.tbActivity.IsReadOnlyMt = true;
            this.tbActivity.Location = new System.Drawing.Point(87, 13);
            this.tbActivity.MaxLength = 50;
            this.tbActivity.Name = "tbActivity";
            this.tbActivity.ShowNullText = true;
            this.tbActivity.Size = new System.Drawing.Size(326, 20);
            this.tbActivity.TabIndex = 25;
            this.tbActivity.ToolTipText = null;
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = false;
            this.lblActivity.Location = new System.Drawing.Point(13, 13);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(68, 20);
            this.lblActivity.TabIndex = 26;
            this.lblActivity.Text = "Activity";
            this.lblActivity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActivity.ThemeName = "ControlDefault";
            this.lblActivity.ToolTipText = null;
            // 
            // tbEnforceDates
            // 
            this.tbEnforceDates.BackColor = System.Drawing.SystemColors.Info;
            this.tbEnforceDates.Disabled = false;
            this.tbEnforceDates.IsReadOnly = true;
            this.tbEnforceDates.IsReadOnlyMt = true;
            this.tbEnforceDates.Location = new System.Drawing.Point(317, 105);
            this.tbEnforceDates.MaxLength = 50;
            this.tbEnforceDates.Name = "tbEnforceDates";
            this.tbEnforceDates.ShowNullText = true;
            this.tbEnforceDates.Size = new System.Drawing.Size(45, 20);
            this.tbEnforceDates.TabIndex = 27;
            this.tbEnforceDates.ToolTipText = null;
            // 
            // lblEnforceDates
            // 
            this.lblEnforceDates.AutoSize = false;
            this.lblEnforceDates.Location = new System.Drawing.Point(220, 105);
            this.lblEnforceDates.Name = "lblEnforceDates";
            this.lblEnforceDates.Size = new System.Drawing.Size(91, 20);
            this.lblEnforceDates.TabIndex = 28;
            this.lblEnforceDates.Text = "Enforce Dates";
            this.lblEnforceDates.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEnforceDates.ThemeName = "ControlDefault";
            this.lblEnforceDates.ToolTipText = null;
            // 
            // FrontDeskActivitySummaryUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblEnforceDates);
            this.Controls.Add(this.tbEnforceDates);
            this.Controls.Add(this.lblActivity);
            this.Controls.Add(this.tbActivity);
            this.Controls.Add(this.tbAttendanceGroup);
            this.Controls.Add(this.gbPostingsGroup);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbOverbook);
            this.Controls.Add(this.tbCapacity);
            this.Controls.Add(this.emEndDate);
            this.Controls.Add(this.emStartDate);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblOverbook);
            this.Controls.Add(this.lblCapacity);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.tbActivityType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.lblLocation);
            this.Name = "FrontDeskActivitySummaryUserControl";
            this.Size = new System.Drawing.Size(671, 284);
            ((System.ComponentModel.ISupportInitialize)(this.tbLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOverbook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOverbook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCredits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emCredits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emDebits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPostingsGroup)).EndInit();
            this.gbPostingsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAttendanceGroup)).EndInit();
            this.tbAttendanceGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emUniqueCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emGuestCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnique)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotalCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGuests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEnforceDates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEnforceDates)).EndInit();
            this.ResumeLayout(false);
        }
         #endregion
    }
}
