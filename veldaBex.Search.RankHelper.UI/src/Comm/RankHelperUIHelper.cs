using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    /// <summary>
    /// CSV import and export of keyword tables, and the task-finished notice.
    /// </summary>
    public static class RankHelperUIHelper
    {
        private static readonly char[] Delimiters = { ',' };

        /// <summary>
        /// Reads a CSV file whose first line names the columns. An empty file gives null.
        /// </summary>
        public static DataTable ReadCSVFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName, Encoding.Default);
            if (lines.Length == 0)
            {
                return null;
            }

            var table = new DataTable();
            foreach (string column in CSVUtil.CSVParser(lines[0], Delimiters))
            {
                table.Columns.Add(column);
            }

            foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
            {
                var values = CSVUtil.CSVParser(line, Delimiters).Take(table.Columns.Count).ToArray();
                table.Rows.Add(values);
            }

            return table;
        }

        /// <summary>
        /// Asks where to save, offering friendlyName as the file name, then writes the table.
        /// </summary>
        public static void ExportToCsvFile(DataTable table, string friendlyName)
        {
            using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = friendlyName + ".csv" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExportCsvFile(table, dialog.FileName);
                }
            }
        }

        public static void ExportCsvFile(DataTable table, string path)
        {
            var text = new StringBuilder();
            text.AppendLine(string.Join(",", CSVUtil.GetCSVFormatArray(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray())));
            foreach (DataRow row in table.Rows)
            {
                text.AppendLine(string.Join(",", CSVUtil.GetCSVFormatArray(row.ItemArray.Select(v => v == null ? string.Empty : v.ToString()).ToArray())));
            }

            File.WriteAllText(path, text.ToString(), Encoding.Default);
        }

        public static void ShowNotify(Form owner, string title, string message)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
