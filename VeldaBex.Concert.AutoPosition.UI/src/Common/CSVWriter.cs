/*
 * Writes DataTables and plain strings to text files. CsvWriter writes a caption header line and
 * then one separated line per row, quoting values that contain the separator or all values when
 * Quotes is set. FileWriter writes one string as is. Both refuse an existing file unless
 * overwriting is allowed, in which case they delete it first.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    public sealed class CsvWriter
    {
        public char Separator { get { return _separator; } set { _separator = value; } }
        //是否给文本内容加 "" 默认为false
        public bool Quotes { get { return _quotes; } set { _quotes = value; } }
        private bool _quotes;
        /// <summary>
        /// Defaults to a tab, so "CSV" output is tab-separated unless a caller changes it.
        /// </summary>
        private char _separator = '\t';
        public Encoding Encode { get { return _encode; } set { _encode = value; } }
        /// <summary>
        /// Defaults to the system ANSI code page; ExportCsvFile switches it to UTF-16.
        /// </summary>
        private Encoding _encode = Encoding.Default;
        /// 
        /// 生成CSV 格式的文件
        /// 
        /// data source table
        /// file name
        /// True is overwriten
        public void Write(DataTable source, string fileName, bool overwriten)
        {
            // A null table is rejected before any file is touched.
            if (source == null)
            {
                throw new ArgumentException("source", "source table cannot be null");
            }
            // An existing file is deleted when overwriting is allowed; otherwise an
            // ArgumentException is thrown.
            if (File.Exists(fileName))
            {
                if (overwriten)
                {
                    File.Delete(fileName); // delete file.
                }
                else
                {
                    throw new ArgumentException("FileName", "file already exists");
                }
            }
            using (StreamWriter writer = new StreamWriter(fileName, false, Encode))
            {
                StringBuilder rowText = new StringBuilder();
                //writer ColumnNames
                for (int i = 0; i < source.Columns.Count; i++)
                {
                    // The header uses each column's Caption, not its ColumnName.
                    string value = source.Columns[i].Caption.Trim();
                    if (Quotes || value.Contains(Separator))// 使其支持text模式,"单元格内容"
                    {
                        value = "\"" + value + "\"";
                    }
                    rowText.Append(value);
                    rowText.Append(Separator);
                }

                if (rowText[rowText.Length - 1] == '"')
                {
                    rowText.Remove(rowText.Length - 2, 1);
                }
                else
                {
                    // Removes the separator added after the last field.
                    rowText.Remove(rowText.Length - 1, 1);
                }

                writer.WriteLine(rowText.ToString());
                // writer data rows
                foreach (DataRow dr in source.Rows)
                {
                    // Reuses one builder for every line, cleared at the start of each row.
                    rowText.Remove(0, rowText.Length);

                    for (int i = 0; i < source.Columns.Count; i++)
                    {
                        string value = string.Empty;
                        // DBNull.Value is not null and turns into an empty string through
                        // ToString.
                        if (dr[source.Columns[i]] != null)
                        {
                            value = dr[source.Columns[i]].ToString().Trim();
                        }
                        if (Quotes || value.Contains(Separator))// 使其支持text模式,"单元格内容"
                        {
                            value = "\"" + value + "\"";
                        }

                        rowText.Append(value);
                        rowText.Append(Separator);
                    }
                    if (rowText[rowText.Length - 1] == '"')
                    {
                        rowText.Remove(rowText.Length - 2, 1);
                    }
                    else
                    {
                        rowText.Remove(rowText.Length - 1, 1);
                    }

                    writer.WriteLine(rowText.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Writes a whole string to a file with a caller-chosen encoding.
    /// </summary>
    public sealed class FileWriter
    {
        /// 
        /// 生成文本文件
        /// 
        /// text content
        /// file name
        /// True is overwriten
        public void WriteToNotePad(string source, string fileName, bool overwriten, Encoding encode)
        {
            // Uses the same existing-file rule as CsvWriter.Write.
            if (File.Exists(fileName))
            {
                if (overwriten)
                {
                    File.Delete(fileName); // delete file.
                }
                else
                {
                    throw new ArgumentException("FileName", "file already exists");
                }
            }
            using (StreamWriter writer = new StreamWriter(fileName, false, encode))
            {
                writer.Write(source);
            }
        }
    }
}
