using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Client.Reports.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Reports.ViewModels
{
	public class UdfReportPreviewViewModel : MtViewModelBase
	{
		#region ==================== FIELDS ====================
		private readonly UserReportDto _parentReport;
		private ReportFormatDto _formatData;
		private int _maxLines;
		/// <summary>
		/// Starts as Transparent, which neither computed colour equals, so the first UpdateBarColor
		/// always raises the colour event.
		/// </summary>
		private Color _printableWidthBarCurrentColor = Color.Transparent;
		private static readonly Color PrintableWidthBarOkColor = Color.SpringGreen;
		private static readonly Color PrintableWidthBarExceededColor = Color.Red;

		private BindingList<UserReportColumnDto> _workingColumnList;
		private BindingList<ReportLineNumberDto> _lineNumberList;
		private ReportLineNumberDto _selectedLineNumber;

		private bool _enablePrevious;
		private bool _enableNext;
		private bool _isSomethingDirty;
		#endregion

		#region ==================== CTOR ====================
		public UdfReportPreviewViewModel(VmServicePkg svcPkg, ViewDataTDto<UserReportDto> viewData) : base(svcPkg)
		{
			_parentReport = viewData.Value;
			WorkingColumnList = Mapper.DeepClone(_parentReport.ColumnList);
		}
		#endregion

		#region ==================== PROPS ====================
		
		public bool IsLineNumberVisible { get; set; }
		
		public int PrintableWidthPx { get; private set; }
		#region BindingLists

		public BindingList<UserReportColumnDto> WorkingColumnList
		{
			get => _workingColumnList;
			set => SetValue(ref _workingColumnList, value);
		}
		public BindingList<ReportLineNumberDto> LineNumberList
		{
			get => _lineNumberList;
			set => SetValue(ref _lineNumberList, value);
		}
		#endregion

		#region Binding Value

		public ReportLineNumberDto SelectedLineNumber
		{
			get => _selectedLineNumber;
			set
			{
				// If SetValue reports no change, the navigation flags, bar colour and preview
				// event are left alone.
				if (!SetValue(ref _selectedLineNumber, value))
				{
					return;
				}

				EnablePrevious = value.DataValueProperty > 1;
				EnableNext = value.DataValueProperty < _maxLines;

				UpdateBarColor();

				OnPreviewLineChanged?.Invoke(this, new UdfPreviewLineChangeEventArgs(WorkingColumnList, value.LineNumber));
			}
		}
		#endregion

		#region ENABLETHISORDISABLETHAT FLAGS

		public bool EnablePrevious
		{
			get => _enablePrevious;
			set => SetValue(ref _enablePrevious, value);
		}
		public bool EnableNext
		{
			get => _enableNext;
			set => SetValue(ref _enableNext, value);
		}

		public bool IsSomethingDirty
		{
			get => _isSomethingDirty;
			set => SetValue(ref _isSomethingDirty, value);
		}

		#endregion

		#endregion

		#region ==================== EVENTS ====================

		public event EventHandler<UdfPreviewLineChangeEventArgs> OnPreviewLineChanged;
		public event EventHandler<Color> OnPrintableWidthBarColorChanged;
		#endregion

		#region ==================== IMPLEMENTATION ====================

		protected override IResult OnInitialize(object[] args)
		{
			// Order matters: the line count and printable width need the format data, and the line
			// list is filtered by _maxLines before a line can be selected.
			LoadFormatData();

			SetMaxReportLines();

			SetPrintableWidthPx();

			IResult result = SetupLists();

			if (result.IsError)
			{
				return result;
			}

			SetListSelections();

			OnPreviewLineChanged?.Invoke(this, new UdfPreviewLineChangeEventArgs(WorkingColumnList, 1));

			return new Ok();
		}

		public void ColumnWidthChanged(int udfColumnId, int newWidth)
		{
			// First throws if no working column has this id. The new width stays in pixels until
			// SaveData converts it.
			WorkingColumnList.First(p => p.UdfColumnId == udfColumnId).ColumnWidthPx = newWidth;
			IsSomethingDirty = true;
			UpdateBarColor();
		}

		public IResult SetupLists()
		{
			var lineNumbers = DataSvc.GetCollection<ReportLineNumberDto>().Where(p => p.LineNumber <= _maxLines);

			LineNumberList = new BindingList<ReportLineNumberDto>(lineNumbers.ToList());

			ReportHelper.CalculatePixelWidthsForColumns(WorkingColumnList.ToList(), _parentReport.FormatUnits, true);

			return new Ok();
		}

		public bool SaveData()
		{
			using (new CursorWait())
			{
				// Only dirty columns are written back; a column with no matching id in the parent
				// is skipped.
				var changedColumns = WorkingColumnList.Where(p => p.IsDirty);

				foreach (UserReportColumnDto changedDto in changedColumns)
				{
					UserReportColumnDto oldDto = _parentReport.ColumnList.FirstOrDefault(p => p.UdfColumnId == changedDto.UdfColumnId);

					if (oldDto != null)
					{
						var convertedWidth = ReportHelper.ConvertPixelsToColumnWidth(changedDto.ColumnWidthPx, _parentReport.FormatUnits);

						oldDto.ColumnWidth = convertedWidth;
					}
				}
			}

			// Returns true on every path.
			return true;
		}

		public void AutoSizeColumns(bool allLines)
		{
			foreach (ReportLineNumberDto rln in LineNumberList)
			{
				var lineNum = rln.LineNumber;

				// With allLines false, only the selected line is resized, so SelectedLineNumber
				// must be set before this is called.
				if (allLines || lineNum == SelectedLineNumber.LineNumber)
				{
					var columns = GetVisibleColumnsOnLine(lineNum);

					// A single visible column simply takes the whole printable width.
					if (columns.Count == 1)
					{
						columns.First().ColumnWidthPx = PrintableWidthPx;
						continue;
					}

					var sum = columns.Sum(columnDto => columnDto.ColumnWidthPx);

					foreach (UserReportColumnDto udfReportColumnDto in columns.OrderBy(p => p.ColumnOrder))
					{
						// Each column keeps its share of the line's current total. With widths 100
						// and 300 and a printable width of 600, the shares 0.25 and 0.75 give 150
						// and 450. The int cast truncates, so the sum can fall a few pixels short.
						var percent = (double)udfReportColumnDto.ColumnWidthPx / sum;
						var size = PrintableWidthPx * percent;

						udfReportColumnDto.ColumnWidthPx = (int)size;
					}
				}
			}

			IsSomethingDirty = true;
			UpdateBarColor();
			OnPreviewLineChanged?.Invoke(this, new UdfPreviewLineChangeEventArgs(WorkingColumnList, SelectedLineNumber.LineNumber));
		}

		public void SelectPreviousLine()
		{
			var curLine = SelectedLineNumber.DataValueProperty;

			// Matches LineNumber against one below the current DataValueProperty; on the first
			// line nothing matches and the selection stays.
			var nextLine = LineNumberList.FirstOrDefault(p => p.LineNumber == curLine - 1);

			if (nextLine != null)
			{
				SelectedLineNumber = nextLine;
			}
		}
		public void SelectNextLine()
		{
			var curLine = SelectedLineNumber.DataValueProperty;

			var nextLine = LineNumberList.FirstOrDefault(p => p.LineNumber == curLine + 1);

			if (nextLine != null)
			{
				SelectedLineNumber = nextLine;
			}
		}
		private void SetListSelections()
		{
			if (SelectedLineNumber == null)
			{
				// Sets a default only when nothing is selected; if no entry has value 1, the
				// selection stays null.
				SelectedLineNumber = LineNumberList.FirstOrDefault(p => p.DataValueProperty == 1);
			}
		}
		#region <<<<<<<<<<< PRINTABLE WIDTH BAR >>>>>>>>>>>

		private void LoadFormatData()
		{
			// A FormatId of 0 or less leaves _formatData null, and the helpers that follow receive
			// that null.
			if (_parentReport.FormatId > 0)
			{
				_formatData = DataSvc.Get<ReportFormatDto>(_parentReport.FormatId);
			}
		}
		private void SetMaxReportLines()
		{
			_maxLines = ReportHelper.GetMaxReportLines(_parentReport.ReportTypeId, _formatData);

			// The line selector is shown only for reports with more than one line.
			IsLineNumberVisible = _maxLines > 1;
		}
		private void SetPrintableWidthPx()
		{
			if (_formatData == null)
			{
				LoadFormatData();
			}

			PrintableWidthPx = ReportHelper.GetUsableDesignWidthPx(_parentReport, _formatData);

			UpdateBarColor();
		}

		private void UpdateBarColor()
		{
			// Turns red only when the widths exceed the printable width, so an exact fit stays
			// green; for example, 620 px of columns against 600 px turns it red.
			var color = SumCurrentLineWidths() > PrintableWidthPx ? PrintableWidthBarExceededColor : PrintableWidthBarOkColor;

			if (color != _printableWidthBarCurrentColor)
			{
				_printableWidthBarCurrentColor = color;
				OnPrintableWidthBarColorChanged?.Invoke(this, color);
			}
		}

		private double SumCurrentLineWidths()
		{
			var line = SelectedLineNumber?.LineNumber ?? 1;

			return GetVisibleColumnsOnLine(line).Sum(p => p.ColumnWidthPx);
		}
		private System.Collections.Generic.List<UserReportColumnDto> GetVisibleColumnsOnLine(int lineNumber)
		{
			// Only columns on this ColumnLevel that are neither deleted nor hidden count toward
			// the bar and autosizing.
			return WorkingColumnList.Where(p => p.ColumnLevel == lineNumber && !p.IsDeleted && !p.IsHideColumn).ToList();
		}
		#endregion

		#endregion
	}
}
