/*
 * Shows an editable comments box for a member, bound to the Comments of the member's general data,
 * with two buttons wired to that same box. InitializeStart must run first: it takes the
 * MemberDataContainer, initializes the view model, then wires the buttons, and the binding later
 * reads MemberData. Saving only reports whether child validation passes.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MemberCommentsUserControl : MtUserControlBase
    {
        public MemberCommentsUserControl()
        {
            InitializeComponent();
        }

        #region Members

        #region Properties

        MemberDataContainer MemberData { get; set; }
        MemberCommentsViewModel SourceVm { get; set; }

        #endregion

        #endregion

        #region Public Methods

        public bool IsSaveAllowed => ValidateChildren();

        protected override IResult InitializeStart(object[] args)
        {
            // args[0] is cast only after this check succeeds.
            if (!CheckArgs(args, typeof(MemberDataContainer)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            MemberData = (MemberDataContainer) args[0];

            SourceVm = new MemberCommentsViewModel(VmSvcPkg);
            // On a view-model error, that result is returned as is and the buttons stay unwired.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            SetupButtons();
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // No data is written here; only the validation outcome is returned.
            return IsSaveAllowed;
        }

        #endregion

        #region Databindings

        protected override IResult InitializeDataBindings()
        {
            // Uses MemberData, so it needs InitializeStart to have set it.
            BindingService.Set(tbComments, nameof(tbComments.Text), MemberData.GeneralData, () => MemberData.GeneralData.Comments);
            return new Ok();
        }

        #endregion
        #region Validations

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // No rules are added.
            return new Ok();
        }

        #endregion

        void SetupButtons()
        {
            btnStoredComments.SetTargetTextBox(tbComments);
            btnDateStamp.SetTargetTextBox(tbComments);
        }
    }
}
