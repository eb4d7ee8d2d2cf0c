/*
 * Provides the list-maintenance screen for item label records on top of the shared
 * list-maintenance parent control. The constructor builds the designer container and sets a
 * transparent background. InitializeStart creates the view model from VmSvcPkg and initializes it
 * with this control as its parent. Only when that succeeds does it hand the view model to the base
 * class and configure the button bar, which allows editing under the item label edit security key.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Base;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]                                                        // This "export class" can be imported by MEF into other classes.
    [PartCreationPolicy(CreationPolicy.NonShared)]                  // Creates a new instance of this class everytime it is imported by MEF.
    public class ItemLabelParentUserControl : MtListMaintParentUserControl
    {
        private IContainer components;

        private IListMaintParentViewModel<ItemLabelListDto> SourceVm { get; set; }

        //###################
        //## Constructors  ##
        //###################

        public ItemLabelParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //#####################
        //## public methods  ##
        //#####################


        protected override IResult InitializeStart(object[] args)
        {
            // A new view model is built on every call, replacing any earlier one.
            SourceVm = new ItemLabelParentViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(parent: this);

            // On failure the error result is returned unchanged, and the view model is neither
            // registered nor are buttons set up.
            if(result.IsError)
            {
                return result;
            }

            SetSourceViewModel(SourceVm);
            SetupButtons();

            return result;
        }

        private void SetupButtons()
        {
            // Only AllowEdit is set, so every other button flag keeps its default.
            var btnSettings = new ListMaintButtonBarSettingsDto
            {
                AllowEdit = true,
                EditSecurityKeyword = SecurityKey.ItemLabelEdit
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
            // The designer container is released only on an explicit dispose, not during
            // finalization.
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
