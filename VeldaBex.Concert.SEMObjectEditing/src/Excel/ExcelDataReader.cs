using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace VeldaBex.Concert.SEMObjectEditing.Excel
{
    /// <summary>
    /// Reads tables from import files. A CSV or text file holds one sheet, named after the file.
    /// </summary>
    public static class ExcelDataReader
    {
        public const string FileFilterCsv = "CSV(*.csv)|*.csv";

        public static List<string> GetSheets(string fileName)
        {
            return new List<string> { Path.GetFileNameWithoutExtension(fileName) };
        }

        /// <summary>
        /// Reads the sheet into a table. The first line is the header; colMapping maps file
        /// headers to table column names, and columns it does not name are left out.
        /// </summary>
        public static DataTable ReadFile(string fileName, string sheetName, Dictionary<string, string> colMapping)
        {
            DataTable table = new DataTable(sheetName);
            using (TextFieldParser parser = new TextFieldParser(fileName, Encoding.UTF8, true))
            {
                parser.SetDelimiters(fileName.EndsWith(".txt", System.StringComparison.OrdinalIgnoreCase) ? "\t" : ",");
                parser.HasFieldsEnclosedInQuotes = true;
                if (parser.EndOfData)
                {
                    return table;
                }
                string[] header = parser.ReadFields();
                int[] columns = new int[header.Length];
                for (int i = 0; i < header.Length; i++)
                {
                    string name;
                    columns[i] = -1;
                    if (colMapping.TryGetValue(header[i].Trim(), out name) && !table.Columns.Contains(name))
                    {
                        columns[i] = table.Columns.Add(name).Ordinal;
                    }
                }
                while (!parser.EndOfData)
                {
                    string[] fields = parser.ReadFields();
                    DataRow row = table.NewRow();
                    for (int i = 0; i < fields.Length && i < columns.Length; i++)
                    {
                        if (columns[i] >= 0)
                        {
                            row[columns[i]] = fields[i];
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }
    }
}
