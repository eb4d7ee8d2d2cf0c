using System.ComponentModel.Composition;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// The common services every view model and user control needs, handed over as one package so
    /// that constructors take a single argument. Composition fills it from the exported services.
    /// </summary>
    [Export]
    public class VmServicePkg
    {
        [ImportingConstructor]
        public VmServicePkg(IDataService dataSvc, IDropDownListService dropDownSvc, ISecurityService securitySvc, IViewService viewSvc, IInputService inputSvc, IExceptionService exceptionSvc)
        {
            DataSvc = dataSvc;
            DropDownSvc = dropDownSvc;
            SecuritySvc = securitySvc;
            ViewSvc = viewSvc;
            InputSvc = inputSvc;
            ExceptionSvc = exceptionSvc;
        }

        public IDataService DataSvc { get; }
        public IDropDownListService DropDownSvc { get; }
        public ISecurityService SecuritySvc { get; }
        public IViewService ViewSvc { get; }
        public IInputService InputSvc { get; }
        public IExceptionService ExceptionSvc { get; }
    }
}
