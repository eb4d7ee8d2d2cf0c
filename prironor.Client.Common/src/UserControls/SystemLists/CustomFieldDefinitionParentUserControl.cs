/*
 * Sets up the list maintenance screen for custom field definitions of one record usage type.
 * InitializeStart checks that the single argument is a RecordUsageTypeEnum, builds a
 * CustomFieldDefinitionParentViewModel for it and initializes that view model against this
 * control. Only after that succeeds does it pass the view model to the base class, set up the
 * buttons, set the title and set the grid sort.
 */
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;


namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// NonShared makes MEF create a new instance for each import instead of sharing one.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]

    public class CustomFieldDefinitionParentUserControl : MtListMaintParentUserControl
    {


        public CustomFieldDefinitionParentUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();


        }
        private IListMaintParentViewModel<CustomFieldDefinitionDto> SourceVm { get; set; }
        protected override IResult InitializeStart(object[] args)
        {

            // A mismatched argument array stops initialization here, before any view model exists.
            if (!CheckArgs(args, new[] { typeof(RecordUsageTypeEnum) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // This cast is reached only after CheckArgs has passed.
            var recordUsageType = (RecordUsageTypeEnum)args[0];

            
            SourceVm = new CustomFieldDefinitionParentViewModel(VmSvcPkg, recordUsageType);

            
            // A failed initialization result is returned unchanged, and the binding, buttons,
            // title and sort below are skipped.
            var initVm = SourceVm.Initialize(this);
            if (initVm.IsError)
            {
                return initVm;
            }

            
            SetSourceViewModel(SourceVm);
            SetupButtons();

            
            WindowTitle = "Custom Field Options";

            
            // Sorting is configured after the source view model is set.
            gvList.SetSort<CustomFieldDefinitionDto>();


            // On success, the caller gets the view model's own initialization result, not a new
            // Ok.
            return initVm;
        }

        private void SetupButtons()
        {
            // Copy is checked against the add keyword, not a keyword of its own.
            var buttonDto = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AddSecurityKeyword = SecurityKey.PickListCodeAdd,
                EditSecurityKeyword = SecurityKey.PickListCodeEdit,
                DeleteSecurityKeyword =SecurityKey.PickListCodeDelete,
                CopySecurityKeyword = SecurityKey.PickListCodeAdd,
            };
            SetVisibleButtons(buttonDto);

        }



        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }

    }
}
