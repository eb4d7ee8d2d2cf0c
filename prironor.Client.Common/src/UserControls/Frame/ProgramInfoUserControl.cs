using prironor.Client.Common.ViewModels.Frame;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Frame
{
    /// <summary>
    /// usercontrol for information about the program, database, and release dates
    /// </summary>
    /// <seealso cref="MtUserControlBase" />
    public partial class ProgramInfoUserControl : MtUserControlBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramInfoUserControl"/> class.
        /// </summary>
        public ProgramInfoUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

		#region integration section!

		private ProgramInfoViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new ProgramInfoViewModel(VmSvcPkg);
            //source vm is initialized
            var res = SourceVm.Initialize(this);
            // Runs whatever result Initialize returned, and that result is passed back unchanged.
            SetupButtons();
            return res;
        }

        protected override IResult InitializeDataBindings()
        {
            //setup to display DTO properties
            BindingService.SetOneWay(tbProgramVersion, "Text", SourceVm.ProgramVersionDto, () => SourceVm.ProgramVersionDto.VersionString);
            // The version boxes use the DTO objects as their binding source instead of SourceVm
            // itself.
            BindingService.SetOneWay(tbDatabaseVersion, "Text", SourceVm.DatabaseVersionDto, () => SourceVm.DatabaseVersionDto.VersionString);
            BindingService.SetOneWay(tbReleaseDate, "Text", SourceVm, () => SourceVm.ReleaseDate);
            BindingService.SetOneWay(tbSupportEmail, "Text", SourceVm, () => SourceVm.SupportEmail);
            BindingService.SetOneWay(tbWebsite, "Text", SourceVm, () => SourceVm.SupportWebsite);
            BindingService.SetOneWay(lblProgramName, "Text", SourceVm, () => SourceVm.AppName);
            BindingService.SetOneWay(lblCopyright, "Text", SourceVm, () => SourceVm.CopyrightInfo);
            btnOpenWebsite.SetTargetTextBox(tbWebsite);
            // Set once by concatenation rather than bound, so a later CompileDate change is not
            // shown.
            lblReleaseDate.ToolTipText = "Compiled: " + SourceVm.CompileDate;
            return new Ok();
        }

		#endregion

		/// <summary>
		/// Nothing here is editable, so there is nothing to save and true is always returned.
		/// </summary>
		public override bool SaveChanges()
		{
			return true;
		}

		private void SetupButtons()
        {
            // Each call adds another handler, so calling this twice sends two messages per click.
            lblCheckForUpdates.LinkClicked += (sender, args) => 
                Messenger.Default.Send(new CheckForUpdatesMessage(true));
        }

    }
};
