/*
 * Displays one text message in a label that fills the control. InitializeStart checks the
 * arguments, casts args[0] to ViewDataTDto<string> and builds the view model from its Value.
 * InitializeDataBindings then binds the label's Text one way to the view model's Message.
 */
using System.Windows.Forms;
using System.Linq.Expressions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Common.ViewModels.Frame;

namespace prironor.Client.Common.UserControls.Frame {
    public partial class MessageOfTheDayUserControl : MtUserControlBase {

        private MessageOfTheDayViewModel SourceVm { get; set; }

        /// <summary>
        /// Constructor(designer)
        /// </summary>
        public MessageOfTheDayUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args) {

            // When CheckArgs rejects the arguments, an AppErrorInvalidArg naming this type is
            // returned and SourceVm stays unset.
            if ( !CheckArgs(args, typeof(ViewDataTDto<string>)) ) {
                return new AppErrorInvalidArg(GetType().Name,
                    "Invalid parameter.");
            }

            var data = (ViewDataTDto<string>) args[0];
            SourceVm = new MessageOfTheDayViewModel(VmSvcPkg,data.Value);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings() {
                
            BindingService.SetOneWay(lblMessage, "Text", 
                SourceVm, () => SourceVm.Message);
            
            return new Ok();
        }

        /// <summary>
        /// The message is only displayed, so there is nothing to save and the method reports
        /// success.
        /// </summary>
        public override bool SaveChanges() {
            return true;
        }
    }
}
