/*
 * Wraps one workbook file at a fixed path, keeping the open stream, the workbook and its working
 * sheet as shared state. Open must come first: read mode loads the existing file and takes sheet
 * index 0, while any other mode creates or truncates the file and starts an empty workbook with
 * one new sheet. WriteRow and ReadRow then use that sheet, and Close writes the workbook to the
 * stream if it is writable, then closes the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Prironor.Common.Utilities
{
    public class ExcelOperator
    {
        public ExcelOperator(string filePath)
        {
            this.fileName = filePath;
        }

        #region 对excel进行操作

        public bool Open(ExcelOperatorAccess asscess, ref string errmsg)
        {
            errmsg = string.Empty;

            if (asscess == ExcelOperatorAccess.Read)
            {
                try
                {
                    // FileShare.ReadWrite lets the file open even while another process has it
                    // open for writing.
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    // WorkbookFactory detects the format from the stream contents, so the file
                    // extension is not checked on this path.
                    this.workbook = WorkbookFactory.Create(fs);

                    this.sheet = workbook.GetSheetAt(0);

                }
                catch (Exception ex)
                {
                    // Read failures are only printed, and errmsg stays empty.
                    Console.WriteLine(ex.Message);
                    return false;
                }
            }
            else
            {
                //如果不能找到，那么就去创建
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);

                // ".xlsx" is tested first because ".xls" also matches "a.xlsx". If neither
                // extension matches, the file is still created, but no workbook or sheet exists,
                // so Open returns false.
                if (fileName.IndexOf(".xlsx") > 0)
                {
                    workbook = new XSSFWorkbook();
                }
                else if (fileName.IndexOf(".xls") > 0)
                {
                    workbook = new HSSFWorkbook();
                }
                try
                {
                    if (workbook != null)
                    {
                        sheet = workbook.CreateSheet("sheet1");
                    }
                }
                catch (Exception ex)
                {
                    errmsg = ex.Message;
                    return false;
                }
            }

            // Success in both modes means a sheet was obtained.
            return sheet != null;

        }

        #region 向excel中插入数据


        /// <summary>
        /// 向excel中插入数据
        /// </summary>
        /// <param name="rowNo">第几行</param>
        /// <param name="colNo">第几列</param>
        /// <param name="datas">插入的数据</param>
        public bool WriteRow(int rowNo, int colNo, List<string> datas)
        {
            //NPOI是0开始计数的 。
            var R1 = sheet.CreateRow(rowNo);

            // Values fill consecutive columns, so colNo 2 with three values fills columns 2, 3 and
            // 4.
            var j = colNo;

            foreach (var data in datas)
            {
                R1.CreateCell(j++).SetCellValue(data);
            }

            return true;
        }

        #endregion

        #region 关闭excel文件操作

        /// <summary>
        /// 关闭excel文件操作
        /// </summary>
        public void Close()
        {
            // A stream opened in read mode is not writable, so read mode never writes the workbook
            // back.
            if (fs.CanWrite)
            {
                workbook.Write(fs);
            }

            if (fs != null)
            {
                fs.Close();
            }
        }

        #endregion

        #endregion

        #region 基本属性

        private string fileName;

        private IWorkbook workbook;

        private FileStream fs;

        private ISheet sheet;


        /// <summary>
        /// excel 起始行 （从0开始）
        /// </summary>
        public int FirstRow
        {
            get
            {
                // -1 means there is no sheet, because Open was not called or it failed.
                return sheet == null ? -1 : sheet.FirstRowNum;
            }
        }

        /// <summary>
        /// excel 最后一行 （从0开始）
        /// </summary>
        public int LastRow
        {
            get
            {
                return sheet == null ? -1 : sheet.LastRowNum;
            }
        }

        public List<string> ReadRow(int rowNo)
        {
            var res = new List<string>();

            var r = this.sheet.GetRow(rowNo);

            if (r == null)
            {
                // A row that does not exist gives an empty list, not null.
                return res;
            }

            // LastCellNum is one past the last cell index, so the loop reads columns FirstCellNum
            // through LastCellNum - 1.
            var c = r.LastCellNum;

            var j = r.FirstCellNum;

            while (j < c)
            {
                ICell ce = r.GetCell(j);

                res.Add(ExcelHelper.ReadCellValue(ce).ToString());

                j++;
            }

            return res;
        }

    }  
        #endregion
}
