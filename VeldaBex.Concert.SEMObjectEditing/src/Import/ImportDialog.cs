using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.SEMObjectEditing.Excel;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    /// <summary>
    /// Takes the rows to import: pasted from a spreadsheet (tab separated) or read from a CSV or
    /// text file, in the column order of the import manager's template. A first line that repeats
    /// the template captions is skipped. InputData holds the rows after OK.
    /// </summary>
    public class ImportDialog : SageForm
    {
        private readonly ImportManagerBase importManager;
        private readonly TextBox textInput;

        public ImportDialog(ImportManagerBase importManager)
        {
            this.importManager = importManager;
            Text = SR.GetString("ImportDialog_Import");
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 400);

            Label columns = new Label
            {
                Text = SR.GetString("ImportDialog_label1") + " " + string.Join("\t", importManager.NeedColumns.Keys.ToArray()),
                Location = new Point(12, 12),
                Size = new Size(616, 34),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            textInput = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                AcceptsTab = true,
                Location = new Point(12, 50),
                Size = new Size(616, 300),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            Button browse = new Button { Text = SR.GetString("ImportDialog_Browse"), Location = new Point(12, 363), Size = new Size(90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Button import = new Button { Text = SR.GetString("ImportDialog_Import"), Location = new Point(472, 363), Size = new Size(75, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = SR.GetString("Controls_Cancel"), Location = new Point(553, 363), Size = new Size(75, 25), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            browse.Click += OnBrowse;
            import.Click += OnImport;
            Controls.AddRange(new Control[] { columns, textInput, browse, import, cancel });
            CancelButton = cancel;
        }

        /// <summary>
        /// The rows to import, one string per template column; null until OK.
        /// </summary>
        public Array InputData { get; private set; }

        private void OnBrowse(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = ExcelDataReader.FileFilterCsv + "|TXT(*.txt)|*.txt";
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string[] lines = File.ReadAllLines(dialog.FileName, Encoding.UTF8);
                    if (dialog.FileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                    {
                        lines = lines.Select(line => string.Join("\t", ParseCsvLine(line))).ToArray();
                    }
                    textInput.Text = string.Join(Environment.NewLine, lines);
                }
            }
        }

        private void OnImport(object sender, EventArgs e)
        {
            Array data = ParseRows(textInput.Text, importManager.NeedColumns.Keys.ToArray());
            if (data == null)
            {
                SimpleMessageBox.Show(SR.GetString("Import_Data_Invalid_Message"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            InputData = data;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Splits tab-separated lines into a rows × template-columns array; blank lines and a first
        /// line repeating the captions are left out. Null when no row remains.
        /// </summary>
        public static string[,] ParseRows(string text, string[] captions)
        {
            List<string[]> rows = (text ?? string.Empty)
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split('\t'))
                .ToList();
            if (rows.Count > 0 && captions.Length > 0 && rows[0][0].Trim() == captions[0])
            {
                rows.RemoveAt(0);
            }
            if (rows.Count == 0)
            {
                return null;
            }
            string[,] data = new string[rows.Count, captions.Length];
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < captions.Length && c < rows[r].Length; c++)
                {
                    data[r, c] = rows[r][c].Trim();
                }
            }
            return data;
        }

        private static IEnumerable<string> ParseCsvLine(string line)
        {
            using (var parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(new StringReader(line)))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                return parser.ReadFields() ?? new string[0];
            }
        }
    }
}
