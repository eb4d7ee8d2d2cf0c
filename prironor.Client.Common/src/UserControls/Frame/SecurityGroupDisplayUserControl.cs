/*
 * Shows a read-only grid of security rules with a dropdown for choosing which rules to show.
 * InitializeStart sets up the grid and creates the view model, and InitializeDataBindings then
 * binds the grid and dropdown to it and subscribes to its filter events. InitializeDataBindings
 * uses SourceVm, which only InitializeStart assigns, so it must run after it. Filtering works by
 * replacing the grid's filter descriptors.
 */
using System.ComponentModel;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.Data;

namespace prironor.Client.Common.UserControls.Frame
{
	public class SecurityGroupDisplayUserControl : MtUserControlBase
	{
		/// <summary>
		/// Null until InitializeStart assigns it, and every binding and event handler below reads
		/// it.
		/// </summary>
		private SecurityGroupDisplayViewModel SourceVm { get; set; }

		public SecurityGroupDisplayUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		protected override IResult InitializeStart(object[] args)
		{
			// Grid filtering must be enabled for the descriptors added by the filter events to
			// take effect, even though the filter row stays hidden.
			gvMain.MultiSelect = false;
			gvMain.EnableFiltering = true;
			// Columns must be built from the DTO here because the designer turns
			// AutoGenerateColumns off.
			gvMain.CreateColumns<UserSecurityRulesDto>();

			var securityFilterHelper = MefService.GetExportedValue<ISecurityGroupFilterHelper>();

			SourceVm = new SecurityGroupDisplayViewModel(VmSvcPkg, securityFilterHelper);
			// A security group id, when the host passes one, goes on to the view model.
			return SourceVm.Initialize(this, args);
		}

		protected override IResult InitializeDataBindings()
		{
			// The grid's rows follow SecurityRulesList on the view model.
			BindingService.Set<BindingList<UserSecurityRulesDto>>(gvMain, "DataSource", SourceVm, () => SourceVm.SecurityRulesList);

			BindingService.Set<BindingList<SecurityGroupFilterDto>>(ddFilterChoice, "DataSource", SourceVm, () => SourceVm.FilterList);
			// FilterName is the text shown, while the selected item is bound back as the whole
			// filter object.
			ddFilterChoice.DisplayMember = "FilterName";
			BindingService.Set<SecurityGroupFilterDto>(ddFilterChoice, "SelectedValue", SourceVm, () => SourceVm.SelectedFilter);

			// Filtering is applied on the grid itself, so the view model only raises events and
			// does not reload the rule list.
			SourceVm.OnFilterApplied += SourceVm_OnFilterApplied;
			SourceVm.OnFilterCleared += SourceVm_OnFilterCleared;

			return new Ok();
		}

		/// <summary>
		/// Removing all descriptors makes the grid show every rule again.
		/// </summary>
		private void SourceVm_OnFilterCleared(object sender, System.EventArgs e)
		{
			gvMain.FilterDescriptors.Clear();
		}

		/// <summary>
		/// Existing descriptors are cleared first so that only one filter is active at a time
		/// rather than stacking with the previous choice.
		/// </summary>
		private void SourceVm_OnFilterApplied(object sender, FilterDescriptor e)
		{
			gvMain.FilterDescriptors.Clear();
			gvMain.FilterDescriptors.Add(e);
		}

		/// <summary>
		/// This screen only displays rules, so there is never anything to save and it always
		/// reports success.
		/// </summary>
		public override bool SaveChanges()
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent, and the null check covers disposal
			// before that has run.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Code

		/// <summary>
		/// The grid is set up to be read-only: adding, editing and deleting rows, context menus,
		/// drag-to-group and the group panel are all turned off.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.gvMain = new prironor.Shared.CustomControls.MtGrid();
			this.ddFilterChoice = new prironor.Shared.CustomControls.MtComboBox();
			this.lblFilterChoice = new prironor.Shared.CustomControls.MtLabel();
			((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddFilterChoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFilterChoice)).BeginInit();
			this.SuspendLayout();
			// 
			// gvMain
			// 
			this.gvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.gvMain.Location = new System.Drawing.Point(4, 29);
			// 
			// gvMain
			// 
			this.gvMain.MasterTemplate.AllowAddNewRow = false;
			this.gvMain.MasterTemplate.AllowCellContextMenu = false;
			this.gvMain.MasterTemplate.AllowColumnChooser = false;
			this.gvMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.gvMain.MasterTemplate.AllowDeleteRow = false;
			this.gvMain.MasterTemplate.AllowDragToGroup = false;
			this.gvMain.MasterTemplate.AllowEditRow = false;
			this.gvMain.MasterTemplate.AllowRowHeaderContextMenu = false;
			this.gvMain.MasterTemplate.AutoGenerateColumns = false;
			this.gvMain.MasterTemplate.ShowFilteringRow = false;
			this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.gvMain.Name = "gvMain";
			this.gvMain.ShowGroupPanel = false;
			this.gvMain.Size = new System.Drawing.Size(481, 207);
			this.gvMain.TabIndex = 0;
			this.gvMain.ThemeName = "ControlDefault";
			// 
			// ddFilterChoice
			// 
			this.ddFilterChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ddFilterChoice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddFilterChoice.AutoSize = false;
			this.ddFilterChoice.DefaultItemsCountInDropDown = 20;
			this.ddFilterChoice.Location = new System.Drawing.Point(348, 3);
			this.ddFilterChoice.MaxDropDownItems = 20;
			this.ddFilterChoice.Name = "ddFilterChoice";
			this.ddFilterChoice.Size = new System.Drawing.Size(139, 20);
			this.ddFilterChoice.TabIndex = 1;
			this.ddFilterChoice.ThemeName = "ControlDefault";
			this.ddFilterChoice.ToolTipText = null;
			// 
			// lblFilterChoice
			// 
			this.lblFilterChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFilterChoice.AutoSize = false;
			this.lblFilterChoice.Location = new System.Drawing.Point(242, 3);
			this.lblFilterChoice.Name = "lblFilterChoice";
			this.lblFilterChoice.Size = new System.Drawing.Size(100, 20);
			this.lblFilterChoice.TabIndex = 2;
			this.lblFilterChoice.Text = "Show";
			this.lblFilterChoice.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFilterChoice.ThemeName = "ControlDefault";
			this.lblFilterChoice.ToolTipText = null;
			// 
			// SecurityGroupDisplayUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblFilterChoice);
			this.Controls.Add(this.ddFilterChoice);
			this.Controls.Add(this.gvMain);
			this.Name = "SecurityGroupDisplayUserControl";
			this.Size = new System.Drawing.Size(490, 239);
			((System.ComponentModel.ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddFilterChoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFilterChoice)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private prironor.Shared.CustomControls.MtGrid gvMain;
		private prironor.Shared.CustomControls.MtComboBox ddFilterChoice;
		private prironor.Shared.CustomControls.MtLabel lblFilterChoice;
	}
}
