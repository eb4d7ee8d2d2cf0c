/*
 * Shared base for services that fill the three preview panes (left, center and right) of one
 * workspace type. Initialize stores the pane controls and their grids, then loads the current
 * user's preview settings for this workspace type. Those settings give each configured pane a
 * preview type id and a name, and trigger its column setup. GetPreviewDataAsync later passes a
 * record id and the pane's type id to the overridable GetDataAsync and keeps the returned list.
 * Subclasses override GetDataAsync and SetupPreviewColumns, and can use CreateColumns and
 * GetAddressDisplay as helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
// ReSharper disable VirtualMemberCallInConstructor

namespace prironor.Client.Common.Base
{
  public abstract class PreviewServiceBase : MtServiceBase, IPreviewService
  {
    /// <summary>
    /// Marks a pane with no configured preview. The Is...PreviewActive checks treat any id of zero
    /// or below as inactive, not just this value.
    /// </summary>
    private const int NoPreviewId = -1;

    protected PreviewServiceBase(WorkspaceTypeEnum workspaceType, IExceptionService exceptionSvc, IDataService dataSvc)
    {
      WorkspaceType = workspaceType;
      ExceptionSvc = exceptionSvc;
      DataSvc = dataSvc;
    }

    protected IDataService DataSvc { get; }
    protected IExceptionService ExceptionSvc { get; }
    public WorkspaceTypeEnum WorkspaceType { get; }

    protected IMtGrid PreviewLeftGridView { get; set; }
    protected IMtGrid PreviewCenterGridView { get; set; }
    protected IMtGrid PreviewRightGridView { get; set; }

    protected IPreviewUserControl PreviewLeftControl { get; set; }
    protected IPreviewUserControl PreviewCenterControl { get; set; }
    protected IPreviewUserControl PreviewRightControl { get; set; }

    /// <summary>
    /// Holds the last list GetPreviewDataAsync returned for each pane. A call that throws, or one
    /// with an unknown position, leaves these unchanged.
    /// </summary>
    private BindingList<IPreviewItemDto> _previewLeftData;
    private BindingList<IPreviewItemDto> _previewCenterData;
    private BindingList<IPreviewItemDto> _previewRightData;

    /// <summary>
    /// Per-pane preview type ids set by GetPreviewSettings and passed on to GetDataAsync. A pane
    /// absent from the stored settings keeps NoPreviewId.
    /// </summary>
    private int PreviewLeftId { get; set; } = NoPreviewId;
    private int PreviewCenterId { get; set; } = NoPreviewId;
    private int PreviewRightId { get; set; } = NoPreviewId;

    public bool IsLeftPreviewActive => PreviewLeftId > 0;
    public bool IsCenterPreviewActive => PreviewCenterId > 0;
    public bool IsRightPreviewActive => PreviewRightId > 0;
    public bool IsAnyPreviewActive => IsLeftPreviewActive || IsCenterPreviewActive || IsRightPreviewActive;

    public void Initialize(IPreviewUserControl leftPreviewUserControl, IPreviewUserControl centerPreviewUserControl, IPreviewUserControl rightPreviewUserControl)
    {
      PreviewLeftControl = leftPreviewUserControl;
      PreviewCenterControl = centerPreviewUserControl;
      PreviewRightControl = rightPreviewUserControl;

      PreviewLeftGridView = PreviewLeftControl.PreviewGridView;
      PreviewCenterGridView = PreviewCenterControl.PreviewGridView;
      PreviewRightGridView = PreviewRightControl.PreviewGridView;
      
      // Runs last because it calls SetPreviewName on the controls assigned above, and
      // SetupPreviewColumns overrides may use the grids taken just before it.
      GetPreviewSettings();
    }

    /// <inheritdoc />
    public async Task<BindingList<IPreviewItemDto>> GetPreviewDataAsync(int recordId, PreviewPosition position)
    {
      // Any exception from a GetDataAsync override goes to ExceptionSvc and becomes a null result,
      // so callers must handle null.
      try
      {
        switch (position)
        {
          case PreviewPosition.Left:
            _previewLeftData = await GetDataAsync(recordId, PreviewLeftId, PreviewPosition.Left);
            return _previewLeftData;
          case PreviewPosition.Center:
            _previewCenterData = await GetDataAsync(recordId, PreviewCenterId, PreviewPosition.Center);
            return _previewCenterData;
          case PreviewPosition.Right:
            _previewRightData = await GetDataAsync(recordId, PreviewRightId, PreviewPosition.Right);
            return _previewRightData;
          // A position other than the three panes returns null without calling GetDataAsync.
          default:
            return null;
        }
      }
      catch (Exception ex)
      {
        ExceptionSvc.HandleException(ex);
        return null;
      }
    }

    /// <inheritdoc />
    /// <summary>
    ///   A general purpose data retrieval routine.  Use to get data for multiple calls throughout the workspace.  Override
    ///   this method with appropriate calls to <see cref="DataSvc" />
    /// </summary>
    /// <param name="recordId"></param>
    /// <param name="previewTypeId"></param>
    /// <param name="previewPosition"></param>
    /// <returns></returns>
    public virtual async Task<BindingList<IPreviewItemDto>> GetDataAsync(int recordId, int previewTypeId, PreviewPosition previewPosition)
    {
      // The base version returns null for every pane, so a subclass that does not override it
      // shows no data.
      return null;
    }

    /// <summary>
    ///   Gets and sets up the Preview settings.
    /// </summary>
    protected void GetPreviewSettings()
    {
      // Reset first so that a pane missing from the settings ends up inactive instead of keeping
      // an id from an earlier call.
      PreviewLeftId = NoPreviewId;
      PreviewCenterId = NoPreviewId;
      PreviewRightId = NoPreviewId;

      var previewSettingsResult = DataSvc.GetCollectionAsync<PreviewSettingsDto>(DataSvc.CurrentUserId, (int) WorkspaceType);
      // Blocks until the settings have loaded, so Initialize returns only after the data service
      // has answered.
      previewSettingsResult.Wait();
      var previewSettings = previewSettingsResult.Result;

      // If two settings name the same position, the later one wins: its id and name overwrite the
      // earlier ones and SetupPreviewColumns runs again for that pane.
      foreach (var previewSetting in previewSettings)
      {
        var previewPosition = EnumHelper.GetEnumById<PreviewPosition>(previewSetting.PreviewPositionId);
        switch (previewPosition)
        {
          case PreviewPosition.Left:
            PreviewLeftId = previewSetting.PreviewTypeId;
            PreviewLeftControl.SetPreviewName(previewSetting.PreviewName);
            break;
          case PreviewPosition.Center:
            PreviewCenterId = previewSetting.PreviewTypeId;
            PreviewCenterControl.SetPreviewName(previewSetting.PreviewName);
            break;
          case PreviewPosition.Right:
            PreviewRightId = previewSetting.PreviewTypeId;
            PreviewRightControl.SetPreviewName(previewSetting.PreviewName);
            break;
          // A position id that maps to none of the three panes is skipped, so no column setup runs
          // for it.
          default:
            continue;
        }

        SetupPreviewColumns(previewSetting.PreviewTypeId, previewPosition);
      }
    }

    /// <summary>
    ///   Override this method with additional grid column setup based on
    ///   preview id.
    /// </summary>
    /// <param name="previewTypeId"></param>
    /// <param name="previewPosition"></param>
    /// <returns></returns>
    protected virtual bool SetupPreviewColumns(int previewTypeId, PreviewPosition previewPosition)
    {
      // Returns false when not overridden. GetPreviewSettings ignores the result either way.
      return false;
    }

    /// <summary>
    ///   A general purpose routine to add columns to preview grids.  Use as much as possible when GridView DTOs are
    ///   compatible with preview grids.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="previewPosition"></param>
    protected void CreateColumns<T>(PreviewPosition previewPosition) where T : IDto, new()
    {
      // A position outside the three panes creates no columns.
      switch (previewPosition)
      {
        case PreviewPosition.Left:
          PreviewLeftGridView.CreateColumns<T>();
          break;
        case PreviewPosition.Center:
          PreviewCenterGridView.CreateColumns<T>();
          break;
        case PreviewPosition.Right:
          PreviewRightGridView.CreateColumns<T>();
          break;
      }
    }

    /// <summary>
    ///   A flexible routine that takes an address DTO, separates the lines,
    ///   then loads up a collection of <see cref="IPreviewItemDto" />
    ///   objects that will populate a preview grid.  If all of the
    ///   lines are empty strings, the returned list will have one line
    ///   representing 'No Data Found'.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="isGenericVersion"></param>
    /// <returns></returns>
    protected BindingList<IPreviewItemDto> GetAddressDisplay(PreviewAddressDto data, bool isGenericVersion)
    {
      var displayList = new BindingList<IPreviewItemDto>();

      // The generic form always adds two lines, so the 'No Data Found' fallback below applies only
      // to the formatted form. Example: City Springfield, State empty, County Greene and Zip 12345
      // give 'Springfield Greene 12345', followed by the country name.
      if (isGenericVersion)
      {
        displayList.Add(new PreviewAddressDisplayDto
        {
          AddressLine = data.City + " " + (data.State != "" ? data.State : data.County) + " " + data.Zip
        });

        displayList.Add(new PreviewAddressDisplayDto
        {
          AddressLine = data.CountryName
        });
      }
      else
      {
        // Splits on Environment.NewLine and drops empty entries, so 'A\r\n\r\nB' on Windows
        // becomes two lines. Lines that hold only spaces are kept.
        var addresses = new List<string>(data.FormattedAddress.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries));
        foreach (string address in addresses)
        {
          displayList.Add(new PreviewAddressDisplayDto
          {
            AddressLine = address
          });
        }
      }

      // Reached when FormattedAddress is empty or holds only newlines.
      if (!displayList.Any())
        displayList.Add(new PreviewAddressDisplayDto
        {
          AddressLine = "No Data Found"
        });

      return displayList;
    }
  }
}
