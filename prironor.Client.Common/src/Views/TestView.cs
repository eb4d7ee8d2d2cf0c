/*
 * A test form that hosts the shared custom controls so their behaviour can be tried by hand. The
 * constructor wires each button's ClickSecure event, fills the grid and sets tooltips. Load and
 * Reload share OptionList: Load builds it and binds it to the checked dropdown, and Reload only
 * marks items in it, so Reload does nothing until Load has run. The toggle button flips Enabled on
 * most input controls, and the busy button shows an overlay around a blocking pause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prironor.Shared.Base;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using prironor.Resources;
using prironor.Shared.CustomControls;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views
{
	/// <summary>
	///     Generic test bed form for testing controls or stuff.
	/// </summary>
	public partial class TestView : ViewBase
	{
		public TestView()
		{
			InitializeComponent();
			ControlModService.SetFixedDialogView(this);

			// Set the image button here.
			mtImageButton1.Image = Images.ButtonAdd24;
			mtImageButtonField1.Image = Images.MenuPrint20;

			// Hook up the buttons.
			btnLoad.ClickSecure += BtnLoad_Click;
			btnReload.ClickSecure += BtnReload_Click;
			btnMiscTest.ClickSecure += BtnMiscTest_ClickSecure;
			btnToggle.ClickSecure += BtnToggle_Click;
			btnNameTester.ClickSecure += btnNameTester_Click;

			mtImageButton1.ClickSecure += delegate
			{
				MessageBox.Show("Clicked the Big Button!");
			};

			mtImageButtonField1.ClickSecure += delegate
			{
				MessageBox.Show("Clicked the Little Button!");
			};

			SetupGridView();
			SetupTooltips();
		}

		#region Properties

		public BindingList<IMyListItem> OptionList { get; set; }

		public BindingList<MyListItemDto> GridData { get; set; }
		#endregion
		
		/// <summary>
		///     This disables/enables all controls on the form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnToggle_Click(object sender, EventArgs e)
		{
			// Each control's Enabled is flipped on its own, so the controls stay in whatever
			// relative state they were in before the click.
			dtDate.Enabled = !dtDate.Enabled;
			emTime.Enabled = !emTime.Enabled;
			ddComboBox.Enabled = !ddComboBox.Enabled;
			emNumericMask.Enabled = !emNumericMask.Enabled;
			scSpinWithArrows.Enabled = !scSpinWithArrows.Enabled;
			scSpinNoArrows.Enabled = !scSpinNoArrows.Enabled;
			tbTextBox.Enabled = !tbTextBox.Enabled;
			tgToggle.Enabled = !tgToggle.Enabled;
			btnButton.Enabled = !btnButton.Enabled;
			emCurrencyMask.Enabled = !emCurrencyMask.Enabled;
			ddCheckListbox.Enabled = !ddCheckListbox.Enabled;
			gbGroupBox.Enabled = !gbGroupBox.Enabled;
			gvMain.Enabled = !gvMain.Enabled;
			mtCheckbox1.Enabled = !mtCheckbox1.Enabled;
			PageView.Enabled = !PageView.Enabled;
			PageStripView.Enabled = !PageStripView.Enabled;
			mtImageButton1.Enabled = !mtImageButton1.Enabled;
			mtImageButtonField1.Enabled = !mtImageButtonField1.Enabled;
			// The caption follows dtDate alone: if dtDate ends up enabled, the button offers
			// "Disable".
			btnToggle.Text = dtDate.Enabled ? "Disable" : "Enable";
		}

		/// <summary>
		///     Loads the checked listbox with data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnLoad_Click(object sender, EventArgs e)
		{
			// GetData(1) pre-checks A, C and E (Ids 1, 3, 5). The button is disabled at the end,
			// so the list is built and bound only once.
			OptionList = new BindingList<IMyListItem>();
			foreach (var item in GetData(1))
				OptionList.Add(item);

			ddCheckListbox.DataSource = OptionList;
			ddCheckListbox.DisplayMember = nameof(IMyListItem.Name);
			ddCheckListbox.ValueMember = nameof(IMyListItem.Id);
			// CheckedMember ties each item's check box to its IsSelected value.
			ddCheckListbox.CheckedMember = nameof(IMyListItem.IsSelected);
			btnLoad.Enabled = false;
		}

		/// <summary>
		///     This reloads the checkedlistbox and sets B and D as the selected items.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnReload_Click(object sender, EventArgs e)
		{
			// OptionList is null until Load has run, so Reload does nothing before then.
			if (OptionList == null)
				return;

			// Ids 2 and 4 (B and D) are set to selected. Nothing is cleared, so after a Load, A, C
			// and E stay selected as well.
			var item = OptionList.FirstOrDefault(p => p.Id == 2);
			if (item != null)
				item.IsSelected = true;

			item = OptionList.FirstOrDefault(p => p.Id == 4);
			if (item != null)
				item.IsSelected = true;
		}

		private void btnNameTester_Click(object sender, EventArgs e)
		{
			using (var view = new NameTesterView())
				view.ShowDialog(this);
		}

		/// <summary>
		///     Used for retrieving sample data.
		/// </summary>
		/// <param name="val">Which items to load preset</param>
		/// <returns></returns>
		private IEnumerable<IMyListItem> GetData(int val)
		{
			// With val 1, the odd Ids 1, 3 and 5 are selected. With val 2, Ids 2 and 4 are
			// selected. Any other value leaves every item unselected.
			BindingList<IMyListItem> result = new BindingList<IMyListItem>
			{
				new MyListItemDto { Id = 1, Name = @"A", IsSelected = (val==1) },
				new MyListItemDto { Id = 2, Name = @"B", IsSelected = (val==2) },
				new MyListItemDto { Id = 3, Name = @"C", IsSelected = (val==1) },
				new MyListItemDto { Id = 4, Name = @"D", IsSelected = (val==2) },
				new MyListItemDto { Id = 5, Name = @"E", IsSelected = (val==1) }
			};
			return result;
		}

		/// <summary>
		/// Sets the tooltips on each control.
		/// </summary>
		private void SetupTooltips()
		{
			emCurrencyMask.ToolTipText = "This is a currency mask.";
			emNumericMask.ToolTipText = "This is a numeric mask.";
			emTime.ToolTipText = "This is a time control";
			dtDate.ToolTipText = "This is a date picker.";
			ddComboBox.ToolTipText = "This is a combobox";
			scSpinNoArrows.ToolTipText = "This is a spin control with no up/down arrows. Great for setting min/max.";
			scSpinWithArrows.ToolTipText = "This is a spin control. Great for setting min/max.";
			tgToggle.ToolTipText = "This is a toggle button. A fancy checkbox.";
			tbTextBox.ToolTipText = "This is a textbox.";
			btnButton.ToolTipText = "This is a button. ";
			btnLoad.ToolTipText = "Load Data.";
			btnReload.ToolTipText = "Reload Data.";

			// The checked dropdown gets its tooltip through this event rather than through a
			// ToolTipText assignment like the other controls.
			ddCheckListbox.ToolTipTextNeeded += delegate(object s, ToolTipTextNeededEventArgs args)
			{
				args.ToolTipText = "This is a rad checkedlistbox";
			};

		}

		private void BtnMiscTest_ClickSecure(object sender, EventArgs e)
		{
			// The returned string is discarded.
			HoursToHoursMinutes(588m);
		}

		public static string HoursToHoursMinutes(decimal? hours)
		{
			if (!hours.HasValue) return "0:00";
			// Fractional hours are rounded to whole minutes before the decimal is cast to double for
			// TimeSpan.FromMinutes.
			TimeSpan t = TimeSpan.FromMinutes((double)Math.Round(hours.Value * 60m, MidpointRounding.AwayFromZero));
			// Whole days are folded back into hours so totals of 24 or more don't wrap. For 588
			// hours: 35280 minutes becomes 24 days and 12 hours, so h12 = 24*24+12 = 588, giving
			// "588:00". For 1.5 hours: 90 minutes gives "1:30".
			int h12 = t.Days * 24 + t.Hours;
			string minutes = t.Minutes.ToString();
			// Minutes are padded to two digits, so 5 minutes shows as "05".
			if (minutes.Length == 1) minutes = "0" + minutes;
			return $"{h12}:{minutes}";
		}

		private void SetupGridView()
		{
			// Columns are generated from MyListItemDto before the data source is set.
			gvMain.CreateColumns<MyListItemDto>();
			GridData = new BindingList<MyListItemDto>();

			var ARecord = new MyListItemDto { Id = 1, IsSelected = true, Name = "Value 1" };
			GridData.Add(ARecord);

			ARecord = new MyListItemDto { Id = 2, IsSelected = false, Name = "Value 2" };
			GridData.Add(ARecord);

			gvMain.DataSource = GridData;
		}

		private void btnBusyOn_Click(object sender, EventArgs e)
		{
			// Sleep runs inside the click handler, so the UI thread is held for 5000 ms between
			// the two overlay calls.
			SetBusyOverlay(true, true);
			// Simulate a server delay
			System.Threading.Thread.Sleep(5000);
			SetBusyOverlay(false, false);
		}

		private void btnBusyOff_Click(object sender, EventArgs e)
		{
			SetBusyOverlay(false, false);
		}
	}
}
