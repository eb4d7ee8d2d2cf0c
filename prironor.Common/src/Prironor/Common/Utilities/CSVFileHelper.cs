/*
 * Writes a DataTable to a UTF-8 CSV file and reads one back into a DataTable. SaveCSV writes a
 * header line of column names, then one line per row. It doubles quotes and wraps a field in
 * quotes when the field holds a comma, quote or line break. OpenCSV picks the file's encoding
 * through Util.GetType and takes columns from a plain comma split of the first line. It parses
 * each later line with SplitCSVLine, which undoes that quoting within a single line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Prironor.Common.Utilities
{
    public class CSVFileHelper
    {
        public static void SaveCSV(DataTable dt, string fullPath)
        {
            FileInfo fi = new FileInfo(fullPath);
            // FileMode.Create needs the target directory to exist, so a missing one is created
            // first, together with any missing parents.
            if (!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }
            FileStream fs = new FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
            string data = "";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Header names are written unquoted; only data fields below get the quoting
                // treatment.
                data += dt.Columns[i].ColumnName.ToString();
                if (i < dt.Columns.Count - 1)
                {
                    data += ",";
                }
            }
            sw.WriteLine(data);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                data = "";
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    string str = dt.Rows[i][j].ToString();
                    // Quotes are doubled before the field is wrapped, so the value a"b is written
                    // as "a""b".
                    str = str.Replace("\"", "\"\"");
                    if (str.Contains(',') || str.Contains('"') || str.Contains('\r') || str.Contains('\n'))
                    {
                        str = string.Format("\"{0}\"", str);
                    }

                    data += str;
                    if (j < dt.Columns.Count - 1)
                    {
                        data += ",";
                    }
                }
                sw.WriteLine(data);
            }
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Reads a CSV, splitting data lines on commas outside quoted fields; quoted fields with
        /// line breaks come back split apart.
        /// </summary>
        public static DataTable OpenCSV(string filePath)
        {
            Encoding encoding = Extend.Util.GetType(filePath);
            DataTable dt = new DataTable();
            FileStream fs = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new StreamReader(fs, encoding);
            string strLine = "";
            string[] aryLine = null;
            string[] tableHead = null;
            int columnCount = 0;
            bool IsFirst = true;
            while ((strLine = sr.ReadLine()) != null)
            {
                if (IsFirst == true)
                {
                    // The header is split on every comma with no quote handling, and its piece
                    // count fixes columnCount for every data row.
                    tableHead = strLine.Split(',');
                    IsFirst = false;
                    columnCount = tableHead.Length;
                    //创建列
                    for (int i = 0; i < columnCount; i++)
                    {
                        DataColumn dc = new DataColumn(tableHead[i]);
                        dt.Columns.Add(dc);
                    }
                }
                else
                {
                    aryLine = SplitCSVLine(strLine);
                    DataRow dr = dt.NewRow();
                    // Exactly columnCount fields are copied per row. Extra fields on a line are
                    // dropped, and a line with fewer fields makes aryLine[j] throw
                    // IndexOutOfRangeException.
                    for (int j = 0; j < columnCount; j++)
                    {
                        dr[j] = aryLine[j];
                    }
                    dt.Rows.Add(dr);
                }
            }
            // This only sets the default view's order to ascending on the first column; dt.Rows
            // keeps file order. It is skipped when the file has no data lines.
            if (aryLine != null && aryLine.Length > 0)
            {
                dt.DefaultView.Sort = tableHead[0] + " " + "asc";
            }
            sr.Close();
            fs.Close();
            return dt;
        }

        /// <summary>
        /// Scans one line character by character, tracking whether it is inside quotes. A quote
        /// opens quoting only at the start of a field. Inside quotes, a doubled quote gives one
        /// literal quote and a single quote closes quoting. A comma outside quotes ends a field.
        /// For example, a,"b,""c""",d gives a, then b,"c", then d.
        /// </summary>
        private static string[] SplitCSVLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (inQuotes)
                {
                    if (c == '"')
                    {
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                        {
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"' && field.Length == 0)
                {
                    inQuotes = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field is added after the loop, so an empty line gives one empty field and a
            // trailing comma gives a final empty field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
