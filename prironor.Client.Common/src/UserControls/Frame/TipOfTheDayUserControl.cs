/*
 * Shows one tip at a time, with the tips held by a TipOfTheDayViewModel. InitializeStart must run
 * first, because it creates SourceVm and InitializeDataBindings reads it when binding the message
 * label's text one way to TipText. Previous, Next, the turn-off link and SaveChanges each pass
 * straight through to the view model.
 */
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Frame
{
	public partial class TipOfTheDayUserControl : MtUserControlBase
	{
		public TipOfTheDayUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		#region View Model

		private TipOfTheDayViewModel SourceVm { get; set; }

		#endregion View Model


		#region Initialization

		protected override IResult InitializeStart(object[] args)
		{
			SourceVm = new TipOfTheDayViewModel(VmSvcPkg);

			var result = SourceVm.Initialize(this);

			// The link handler is attached whatever Initialize returned, and that result is passed
			// back to the caller unchanged.
			btnTurnOff.LinkClicked += delegate { SourceVm.TurnOffTips();};

			return result;
		}

		protected override IResult InitializeDataBindings()
		{
			BindingService.SetOneWay(lblMessage, nameof(lblMessage.Text), SourceVm, () => SourceVm.TipText);
			
			return new Ok();
		}

		#endregion Initialization


		#region Internal Methods

		public void Previous()
		{
			SourceVm.ShowPreviousTip();
		}

		public void Next()
		{
			SourceVm.ShowNextTip();
		}

		public override bool SaveChanges()
		{
			SourceVm.SaveChanges();
			// Returns true whatever the view model's SaveChanges does.
			return true;
		}

		#endregion Internal Methods
	}
}
