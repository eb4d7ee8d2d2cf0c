/*
 * Loads one sheet of an Excel workbook through NPOI into a DataTable. The sheet's first present
 * row becomes the column headers and each later row becomes a data row. ReadCellValue turns a cell
 * into a double, string or bool, with formula cells giving their cached result. Null, blank, error
 * and unhandled cells give an empty string. ReadExcel swallows every exception and returns
 * whatever table it has built so far, which may be empty or partly filled.
 */
using System;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data;
using System.IO;

namespace Prironor.Common.Utilities
{
    public class ExcelHelper
    {
        /// <summary>
        /// 读取单元格值
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static object ReadCellValue(ICell cell)
        {
            // A null cell, as a gap in a row can give, reads as an empty string just like a blank
            // cell.
            if (cell == null)
            {
                return string.Empty;
            }

            switch (cell.CellType)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Formula:
                    // A formula cell gives its last computed value.
                    switch (cell.CachedFormulaResultType)
                    {
                        case CellType.Numeric:
                            return cell.NumericCellValue;
                        case CellType.String:
                            return cell.StringCellValue;
                        case CellType.Boolean:
                            return cell.BooleanCellValue;
                        default:
                            return string.Empty;
                    }
                case CellType.Blank:
                    return string.Empty;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 读取Excel（不建议超大文件）
        /// </summary>
        /// <param name="filePath">Excel文件物理路径</param>
        /// <param name="sheetName">要读取的sheet名，不指定读取第一个sheet</param>
        /// <returns></returns>
        public static DataTable ReadExcel(string filePath, string sheetName = "")
        {
            var dt = new DataTable();
            try
            {
                using (FileStream stream = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    IWorkbook workbook = null;
                    workbook = WorkbookFactory.Create(stream);
                    if (workbook != null)
                    {
                        ISheet sheet;
                        if (string.IsNullOrWhiteSpace(sheetName))
                        {
                            // An empty or whitespace sheetName selects the first sheet. A name
                            // that matches no sheet leaves sheet null, and the failure on
                            // sheet.FirstRowNum is caught below, returning an empty table.
                            sheet = workbook.GetSheetAt(0);

                        }
                        else
                        {
                            sheet = workbook.GetSheet(sheetName);
                        }

                        // The header is the first row NPOI reports, which need not be row 0.
                        // LastRowNum is an inclusive index, hence the <= in the loop.
                        int startRow = sheet.FirstRowNum; //第一行为标题行
                        int headerCol = 0;
                        int rowCount = sheet.LastRowNum;
                        for (int i = startRow; i <= rowCount; ++i)
                        {
                            IRow row = sheet.GetRow(i);
                            // Undefined rows are skipped and add no DataRow.
                            if (row == null)
                            {
                                continue;
                            }

                            short startCol = row.FirstCellNum;
                            // LastCellNum is one past the last cell index, which is why the loops
                            // use <.
                            short colCount = row.LastCellNum;
                            if (i == startRow)  //创建列
                            {
                                headerCol = startCol;
                                for (int j = startCol; j < colCount; j++)
                                {
                                    // Column names come from the header cell text. Duplicate
                                    // header text makes Columns.Add throw, which ends the read
                                    // with the columns added so far and no rows.
                                    var dc = new DataColumn(ReadCellValue(row.GetCell(j)).ToString());
                                    dt.Columns.Add(dc);
                                }
                            }
                            else //创建行
                            {
                                var dr = dt.NewRow();
                                // For example, header cells in columns 2 to 4 give three DataTable
                                // columns. A data cell in column 3 then lands in DataTable column
                                // 1, while cells in columns 1 or 5 are dropped.
                                for (int j = startCol; j < colCount; j++)
                                {
                                    ICell cell = row.GetCell(j);
                                    // Cells are placed by offset from the header's first cell; cells
                                    // outside the header's columns are skipped.
                                    if (j - headerCol >= 0 && j - headerCol < dt.Columns.Count)
                                    {
                                        dr[j - headerCol] = ReadCellValue(cell);
                                    }
                                }

                                dt.Rows.Add(dr);
                            }
                        }
                    }

                    stream.Close();
                }
            }
            catch (Exception)
            {
            }

            return dt;
        }
    }
}
