/*
 * Idle toolkit page for tool type Ready. It titles itself with the application name and, on
 * initialization, creates a ReadyViewModel and returns that view model's initialization result.
 */
using System.ComponentModel.Composition;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;


namespace prironor.DatabaseToolkit.UserControls
{
	#region ReadyUserControl Class

	[Export(typeof(ReadyUserControl))]
	public partial class ReadyUserControl : ToolkitUserControlBase
	{
		#region Constructor(s)

		public ReadyUserControl() : base(Enum.ToolkitToolType.Ready)
		{
			InitializeComponent();

			lblTitle.Text = ApplicationService.ApplicationName;
		}

		#endregion

		#region Protected Methods

		protected override IResult InitializeStart(object[] args)
		{
			// With no run button, activation sets a null accept button, so Enter triggers nothing.
			RunButton = null;

			SourceVm = new ReadyViewModel(VmSvcPkg);
			return SourceVm.Initialize(this);
		}

		#endregion

		#region Public Methods

		public override IToolkitViewModel GetToolViewModel()
		{
			return SourceVm;
		}

		#endregion
	}

	#endregion
}
