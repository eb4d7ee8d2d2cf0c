using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Base;
using prironor.Mef;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Parent list screen for posting types. All five list actions are enabled, each gated by its
    /// own permission keyword.
    /// </summary>
    [Export]                                                        // This "export class" can be imported by MEF into other classes.
    [PartCreationPolicy(CreationPolicy.NonShared)]                  // Creates a new instance of this class everytime it is imported by MEF.
    public class PostingTypeParentUserControl : MtListMaintParentUserControl
    {
        private IContainer components;

        private IListMaintParentViewModel<PostingTypeListDto> SourceVm { get; set; }

        //###################
        //## Constructors  ##
        //###################

        public PostingTypeParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //#####################
        //## public methods  ##
        //#####################


        protected override IResult InitializeStart(object[] args)
        {
            // The merge service is taken from the MEF container and handed to the view model,
            // which then has what it needs for the Merge button.
            var mergeSvc = MefService.GetExportedValue<IMergeService>();
            SourceVm = new PostingTypeParentViewModel(VmSvcPkg, mergeSvc);
            // The view model has to initialize before it is attached to this control. On error
            // nothing is attached and no buttons are set up.
            var result = SourceVm.Initialize(parent: this);

            if(result.IsError)
            {
                return result;
            }

            SetSourceViewModel(SourceVm);
            SetupButtons();
            // Sorting is set only after the source view model is attached, so the grid sorts the
            // posting type rows.
            gvList.SetSort<PostingTypeListDto>();

            return result;
        }

        private void SetupButtons()
        {
            // Add and Copy both check the add permission. Merge checks the edit permission. A user
            // with add rights only can therefore add and copy but not edit, delete or merge.
            var btnSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,
                AddSecurityKeyword = SecurityKey.ADD_POST_TYPE,
                EditSecurityKeyword = SecurityKey.PostingTypeEdit,
                DeleteSecurityKeyword = SecurityKey.PostingTypeDelete,
                CopySecurityKeyword = SecurityKey.ADD_POST_TYPE,
                MergeSecurityKeyword = SecurityKey.PostingTypeEdit,
            };
            SetVisibleButtons(btnSettings);
        }

        //#######################
        //## Events            ##
        //#######################

        //#################################
        //## protected/private methods   ##
        //#################################

        // Necessary method for the designer.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }
}
