/*
 * Exports data to files the user picks: it builds save-dialog filter strings, maps file extensions
 * to ExportFileType, and shows a save dialog whose default name has characters not allowed in file
 * names removed. ExportDataTable ties these together. It asks for a CSV path, writes the table
 * through ExportCSV, and shows IO failures in a message box. On success it asks whether to open
 * the file, and checks that the file exists before starting it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using VeldaBex.Threading;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.Common.UI;
using System.Text.RegularExpressions;
using System.Diagnostics;
using VeldaBex.Concert.Common.Static;
using System.Runtime.CompilerServices;

namespace VeldaBex.Concert.SEMObjectEditing.Export
{
	public static class ExportUtility
	{ 

		public static readonly string FileFilterAll = string.Format("{0}|*.*", SR.File_Filter_Description_ALL);
		public static readonly string FileFilterCsv = string.Format("{0}|*.csv", SR.File_Filter_Description_CSV);
		public static readonly string FileFilterXls = string.Format("{0}|*.xls", SR.File_Filter_Description_XLS);
		public static readonly string FileFilterXlsx = string.Format("{0}|*.xlsx", SR.File_Filter_Description_XLSX);
		public static readonly string FileFilterTxt = string.Format("{0}|*.txt", SR.File_Filter_Description_TXT);
		
		/// <summary>
		/// Joins the CSV filter with the XLS and XLSX filters, in that order, into one filter
		/// string for the dialog.
		/// </summary>
		public static readonly string FileFilterExportAccount = BuildFileFiltersString(FileFilterCsv, BuildExcelFilter());

		/// <summary>
		/// The escaped invalid file-name characters are wrapped in brackets to form a character
		/// class, so each one matches singly and Regex.Replace can strip it.
		/// </summary>
		public static readonly string InvalidCharsPattern = "[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]";

		private const string FileFilterSplitChar = "|";

		public static string BuildFileFiltersString(params string[] values) 
		{
			// Trimming '|' removes separators left by empty values at either end, e.g. ("",
			// "A|*.a") becomes "|A|*.a" and then "A|*.a"; empty values in the middle still leave
			// "||".
			return string.Join(FileFilterSplitChar, values).Trim(FileFilterSplitChar[0]);
		}

		public static string BuildExcelFilter()
		{
			return BuildFileFiltersString(FileFilterXls,FileFilterXlsx);
		}

		public static ExportFileType GetFileType(string path)
		{
			var ft = ExportFileType.Unknown;
			// A null or empty path gives Unknown without reading an extension.
			if (string.IsNullOrEmpty(path))
			{
				return ft;
			}
			// Lowercasing lets ".CSV" match. Any other extension, or none, leaves the result
			// Unknown.
			var ext = Path.GetExtension(path).ToLowerInvariant();
			switch (ext)
			{
				case ".csv":
					ft = ExportFileType.CSV;
					break;
				case ".xls":
					ft = ExportFileType.XLS;
					break;
				case ".xlsx":
					ft = ExportFileType.XLSX;
					break;
			}
			return ft;
		}

		public static string GetExt(ExportFileType extType)
		{
			switch (extType)
			{
				case ExportFileType.CSV:
					return ".csv";
				case ExportFileType.XLS:
					return ".xls";
				case ExportFileType.XLSX:
					return "xlsx";
				default:
					return string.Empty;
			}
		}

		public static DialogResult ShowSaveFileDialog(string defaultFileName, string saveFileFilter, ExportFileType extType, string saveFileDialogTitle, out string saveFileFullName)
		{
			var r_fileName = defaultFileName;

			// The name is rewritten only when it holds an invalid character, e.g. "Report:1"
			// becomes "Report1".
			if (!ValidateFileName(r_fileName))
			{
				r_fileName = Regex.Replace(r_fileName, InvalidCharsPattern, string.Empty);
			}

			var s_saveFileDialog = new SaveFileDialog
			{
				AddExtension = true,
				DefaultExt = GetExt(extType),
				OverwritePrompt = true,
				Filter = string.IsNullOrEmpty(saveFileFilter) ? FileFilterAll : saveFileFilter,
			};
			if (!string.IsNullOrEmpty(saveFileDialogTitle))
			{
				s_saveFileDialog.Title = saveFileDialogTitle;
			}
			s_saveFileDialog.FileName = r_fileName;

			var result = s_saveFileDialog.ShowDialog();
			// FileName is read even when the dialog is cancelled, so callers must check the
			// returned result before using the path.
			saveFileFullName = s_saveFileDialog.FileName;
			return result;
		}

		/// <summary>
		/// A null fileName throws, because Contains is called on it.
		/// </summary>
		static bool ValidateFileName(string fileName)
		{
			foreach (var c in Path.GetInvalidFileNameChars())
			{
				if (fileName.Contains(c))
				{
					return false;
				}
			}
			return true;
		}
		
		public static void ShowOpenFileDialog(string caption, string message, string fullName)
		{
			if (SimpleMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				if (!CheckFileExists(fullName))
				{
					return;
				}
				// The file is started through ThreadWorker.Start, with an empty second callback.
				ThreadWorker.Start(() =>
				{
					Process.Start(fullName);
				}, (arg) =>
				{
				});
			}
		}

		public static bool CheckFileExists(string path)
		{
			if (!File.Exists(path))
			{
				SimpleMessageBox.Show(SR.File_Not_Found_Error(path), SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			else
			{
				return true;
			}
		}

		public static void ExportDataTable(string defaultFileName, string title, DataTable table)
		{
			// A null or empty table returns without showing any dialog.
			if (table != null && table.Rows.Count > 0)
			{
				string saveFileFullName = string.Empty;
				// When no name is given, today's short date is used. Separators in it that are
				// invalid in file names are stripped in ShowSaveFileDialog.
				var r_dialogResult = ShowSaveFileDialog(defaultFileName ?? DateTime.Now.ToShortDateString(), FileFilterCsv, ExportFileType.CSV, title ?? string.Empty, out saveFileFullName);

				if (r_dialogResult == DialogResult.OK)
				{
					string msg = string.Empty;

					try
					{
						// The using block disposes the writer before the open prompt appears.
						using(var s_export = new ExportCSV(saveFileFullName))
						{
							s_export.Save(table);
						}
					}
					catch (IOException)
					{
						// Only an IOException is turned into a message. Any other exception is
						// rethrown to the caller.
						msg = SR.CreateFileError(saveFileFullName);
						
					}
					catch (Exception)
					{
						throw;
					}

					// An empty message means the write succeeded.
					if (string.IsNullOrEmpty(msg))
					{
						ShowOpenFileDialog(SR.ExportFinishChoiceMsgCaption, SR.ExportFinishChoiceMsg, saveFileFullName);
					}
					else
					{
						SimpleMessageBox.Show(msg, SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
	}
}
