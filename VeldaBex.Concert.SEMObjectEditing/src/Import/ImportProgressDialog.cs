/*
 * Runs an import on a background thread and shows its progress and a running summary. OnShown
 * subscribes to the shared GenericImportEngine's state events and starts a BackgroundWorker whose
 * only work is PreScan over the constructor's data and import manager. Each event is marshalled to
 * the UI thread, updates the label and bar, and adds new, updated or ignored counts to a three-row
 * table bound to the grid. On completion the handler is detached and the grid and OK button are
 * enabled, or the error is shown and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Export;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.SEMObjectEditing.Import
{
	public partial class ImportProgressDialog : SageForm
	{
		private BackgroundWorker backgroundWorker;
		private Theme theme;
		private Array data;
		private ImportManagerBase importManager;
		private DataTable summaryTable;
		/// <summary>
		/// Latest ImportObjectsResult from a state event; RefreshParent reads it.
		/// </summary>
		private ImportObjectsResult result;
		/// <summary>
		/// Ignored-items table from the latest event that carried one; exported on close if the
		/// export box is checked.
		/// </summary>
		private DataTable ignoredTable;
		private DataGridViewCellStyle failedStyle;

		/// <summary>
		/// Only stores the inputs; nothing runs until the form is shown.
		/// </summary>
		public ImportProgressDialog(Array data, ImportManagerBase importManager)
		{
			InitializeComponent();
			this.data = data;
			this.importManager = importManager;
		}

		/// <summary>
		/// Picks the object to refresh in this order: parent of the first new campaign, then new ad
		/// groups, then updated objects, then the first new object itself. For ad groups and
		/// updates, one distinct parent is returned as is. Null when there is no result or every
		/// list is empty.
		/// </summary>
		public SEMObjectBase RefreshParent
		{
			get
			{
				if (result != null)
				{
					if (result.NewCampaigns != null && result.NewCampaigns.Count > 0)
					{
						return result.NewCampaigns[0].Parent;
					}
					if (result.NewAdGroups != null && result.NewAdGroups.Count > 0)
					{
						var parents = result.NewAdGroups.Select<SEMObjectBase, SEMObjectBase>(obj => { return obj.Parent; }).Distinct();
						if (parents.Count() > 1)
							return parents.First().Parent;  // import across campaigns returns account
						else
							return parents.First();
					}
					if (result.UpdateList != null && result.UpdateList.Count > 0)
					{
						var parents = result.UpdateList.Select<SEMObjectBase, SEMObjectBase>(obj => { return obj.Parent; }).Distinct();
						if (parents.Count() > 1)
							return parents.First().Parent;
						else
							return parents.First();
					}
					if (result.NewList != null && result.NewList.Count > 0)
					{
						return result.NewList.First();
					}
				}
				return null;
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			InitData();
		}

		private void InitData()
		{
			theme = ThemeService.Default.Theme;

			// Subscribed before RunWorkerAsync so that events raised early in PreScan reach this
			// dialog.
			GenericImportEngine.Instance.OnImportStateChanged += Instance_OnImportStateChanged;

			backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += backgroundWorker_DoWork;
			backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Events come from the worker thread, so the call re-enters itself through Invoke and does
		/// its work only on the UI thread.
		/// </summary>
		private void Instance_OnImportStateChanged(ImportInformationArgs obj)
		{
			if (this.InvokeRequired)
			{
				Invoke(new Action<ImportInformationArgs>(Instance_OnImportStateChanged), new object[] { obj });
			}
			else
			{
				// With Total 0 the message is shown without a percentage.
				labelProcessInfo.Text = obj.Message + (obj.Total == 0 ? string.Empty : getProcessPercent(obj.Current, obj.Total));
				progreeInfoBar.Value = obj.Current;
				progreeInfoBar.Maximum = obj.Total;
				// Result takes precedence; an event with both a result and an ignored table only
				// adds the result's counts.
				if (obj.Result != null)
				{
					refreshSummaryView(BuildImportSummaryTable(obj.Result));
				}
				else if (obj.IgnoredTable != null)
				{
					refreshSummaryView(BuildImportIgnoredTable(obj.IgnoredTable));
				}
			}
		}

		/// <summary>
		/// Rows 0, 1 and 2 are new, updated and failed, and the other methods index them by those
		/// positions. Both builders call this only while summaryTable is null, so it then holds
		/// exactly three rows.
		/// </summary>
		public DataTable InitImportSummaryTable()
		{
				
			if(summaryTable == null){
				summaryTable = new DataTable("Summary");
				summaryTable.Columns.Add("Type");
				summaryTable.Columns.Add("Count");
			}	
			
			for(int i = 0; i < 3; i++){
				summaryTable.Rows.Add(summaryTable.NewRow());
			}
			
			summaryTable.Rows[0]["Type"] = SR.Import_Summary_New_Header;
			summaryTable.Rows[1]["Type"] = SR.Import_Summary_Update_Header;
			summaryTable.Rows[2]["Type"] = SR.Import_Summary_Failed_Header;

			summaryTable.Rows[0]["Count"] = 0;
			summaryTable.Rows[1]["Count"] = 0;
			summaryTable.Rows[2]["Count"] = 0;

			return summaryTable;
		}

		public DataTable BuildImportSummaryTable(ImportObjectsResult result)
		{
			this.result = result;

			if (summaryTable == null)
			{
				InitImportSummaryTable();
			}
			// Counts accumulate across events: results with 4 and then 3 new objects leave row 0
			// at 7. A null list adds 0.
			summaryTable.Rows[0]["Count"] = int.Parse(summaryTable.Rows[0]["Count"].ToString()) + (result.NewList == null? 0 : result.NewList.Count);
			summaryTable.Rows[1]["Count"] = int.Parse(summaryTable.Rows[1]["Count"].ToString()) + (result.UpdateList == null ? 0 : result.UpdateList.Count);
			return summaryTable;
		}

		public DataTable BuildImportIgnoredTable(DataTable ignoredTable)
		{
			this.ignoredTable = ignoredTable;
			if (summaryTable == null)
			{
				InitImportSummaryTable();
			}
			// The failed row grows by the number of rows in each ignored table received.
			summaryTable.Rows[2]["Count"] = int.Parse(summaryTable.Rows[2]["Count"].ToString()) + (ignoredTable == null ? 0 : ignoredTable.Rows.Count);
			return summaryTable;
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; the engine's state events are raised from here.
			GenericImportEngine.Instance.PreScan(data, importManager);
		}

		private static object syncObject = new object();

		private void refreshSummaryView(DataTable summary)
		{
			if (this.InvokeRequired)
			{
				Action action = () =>
				{
					refreshSummaryView(summary);
				};
				this.Invoke(action);
			}
			else
			{

				if (summary != null)
				{
					// The same summary table is rebound after each event, so the grid shows the
					// running totals.
					sageGridView.DataSource = summary;

					SetExportError(summary);
				}
			}
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The engine is shared by every import, so the next import's events must not reach
			// this dialog once it is done.
			GenericImportEngine.Instance.OnImportStateChanged -= Instance_OnImportStateChanged;
			// When the import succeeded, the grid and OK button are enabled; any failure here or
			// in the import is shown and the form closes.
			if (e.Error == null)
			{
				try
				{
					SetGridView(sageGridView, true);
					SetButton(btnOK, true);
				}
				catch (Exception ex)
				{
					ShowErrorMessage(ex);
				}

			}
			else
			{
				ShowErrorMessage(e.Error);
			}
		}

		/// <summary>
		/// When the failed count is above zero, shows and checks the export box and colours the
		/// failed count cell red. The row check keeps the style assignment from indexing a grid
		/// with fewer than three rows.
		/// </summary>
		private void SetExportError(DataTable summary)
		{

			Action action = () =>
			{
				if (summary != null)
				{
					int failur = int.Parse(summary.Rows[2]["Count"].ToString());
					if (failur > 0)
					{

						checkBoxExport.Visible = true;
						checkBoxExport.Enabled = true;
						checkBoxExport.Checked = true;



						if (failedStyle == null)
						{
							failedStyle = new DataGridViewCellStyle();
							failedStyle.ForeColor = Color.Red;
						}
						if (sageGridView.Rows.Count >= 3)
						{
							sageGridView.Rows[2].Cells[1].Style = failedStyle;
						}
					}
				}
			};
			if (this.InvokeRequired)
			{
				this.Invoke(action);
			}
			else
			{
				action();
			}


		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

			// Closing is cancelled while the worker runs, so the form cannot go away under an
			// import still raising events.
			if (backgroundWorker != null && backgroundWorker.IsBusy)
			{
				SimpleMessageBox.Show(SR.Import_BackgroundWorker_Busy_Message, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				e.Cancel = true;
			}
			else if (checkBoxExport.Checked)
			{
				// The file name is the current account name, or none, followed by "Ignored List "
				// and today's date in MM-dd-yyyy form.
				var namePrefix = GlobalCachedObject.Instance.CurrentAccount == null ? "Ignored List " : GlobalCachedObject.Instance.CurrentAccount.Name + " Ignored List ";
				ExportUtility.ExportDataTable(namePrefix + DateTime.Now.ToString("MM-dd-yyyy"), "Export", ignoredTable);
			}
		}

		private void ShowErrorMessage(Exception e)
		{
			if (this.InvokeRequired)
			{
				Action action = () =>
				{
					ExceptionHandler.HandleError(e);
					Close();
				};
				this.Invoke(action);
			}
			else
			{
				ExceptionHandler.HandleError(e);
				Close();
			}

		}

		private void SetGridView(SageGridView view, bool enabled)
		{
			if (this.InvokeRequired)
			{
				Action action = () =>
				{
					view.Enabled = enabled;
				};
				this.Invoke(action);
			}
			else
			{
				view.Enabled = enabled;
			}

		}

		private void SetButton(DevExpress.XtraEditors.SimpleButton button, bool enabled)
		{
			if (this.InvokeRequired)
			{
				Action action = () =>
				{
					button.Enabled = enabled;
				};
				this.Invoke(action);
			}
			else
			{
				button.Enabled = enabled;
			}

		}

		/// <summary>
		/// Integer division truncates: current 37 of total 200 gives 3700 / 200 = 18, formatted "
		/// 18%". A zero total yields " 0%".
		/// </summary>
		private string getProcessPercent(int current, int total)
		{
			const string dataFormat = " {0}%";
			if (total == 0)
			{
				return string.Format(dataFormat, 0);
			}
			else
			{
				return string.Format(dataFormat, (current * 100) / total);
			}

		}
	}
}
