using System;
using System.Data;
using System.IO;
using System.Text;

namespace VeldaBex.Concert.SEMObjectEditing.Export
{
    /// <summary>
    /// Writes a table to a CSV file: a header line with the column captions, then one line per
    /// row. Fields holding a comma, quote or line break are quoted, quotes doubled.
    /// </summary>
    public class ExportCSV : IDisposable
    {
        private readonly StreamWriter writer;

        public ExportCSV(string path)
        {
            writer = new StreamWriter(path, false, Encoding.UTF8);
        }

        public void Save(DataTable table)
        {
            string[] fields = new string[table.Columns.Count];
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = Quote(table.Columns[i].Caption);
            }
            writer.WriteLine(string.Join(",", fields));
            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = Quote(Convert.ToString(row[i]));
                }
                writer.WriteLine(string.Join(",", fields));
            }
            writer.Flush();
        }

        private static string Quote(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
