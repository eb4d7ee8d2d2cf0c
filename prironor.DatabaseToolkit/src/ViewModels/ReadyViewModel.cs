/*
 * Gives the Ready page a tool view model: initialization always returns Ok, and running the tool
 * does nothing.
 */
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.DatabaseToolkit.ViewModels
{
	public class ReadyViewModel : ToolkitUserControlViewModelBase
	{
		public ReadyViewModel(VmServicePkg svcPkg) : base(svcPkg, ToolkitToolType.Ready)
		{
		}

		protected override IResult OnInitialize(object[] args)
		{
			return new prironor.Shared.Results.Ok();
		}

		public override void RunTool()
		{

		}
	}
}
