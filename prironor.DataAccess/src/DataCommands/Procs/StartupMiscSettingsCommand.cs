/*
 * Applies a startup setting taken from user preferences: it reads the do-not-save-view-states
 * preference and, when it is set, tells the view service obtained from MEF not to save window
 * states.
 */
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel.Composition;

namespace prironor.DataAccess.DataCommands.Procs
{
  [Export]
  public class StartupMiscSettingsCommand : Base.DataCommandBase
  {
    public override IResult Execute()
    {
      // No try block wraps this call, so exceptions from the preference or view service reach the
      // caller; otherwise Ok is returned.
      this.CheckWindowState();
      return new Ok();
    }

    private void CheckWindowState()
    {
      var doNotSaveViewStatePref = base.DataSvc.GetPreference(Preference.DoNotSaveViewStates);
      // The view service call runs only when the preference's display value is true.
      if (doNotSaveViewStatePref.BoolValueDisplay == true)
      {
        var viewSvc = MefService.GetExportedValue<IViewService>();
        viewSvc.SetDoNotSaveWindowStates();
      }
    }
  }
}
