/*
 * Shows a single-column, read-only list of display texts in virtual mode, kept alongside a
 * parallel array of codes so that row i shows the display text at index i and stands for the code
 * at index i. Callers load the two arrays with InitializeItems, select rows by code with
 * SelectItem or SelectDefaultItem, and read the selection back as codes or texts. The selection
 * results are cached until the next SelectionChanged, and programmatic selection sets ignoreEvent
 * so the base event is not raised for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Search.Presentation.Controls;
using System.Windows.Forms;

namespace VeldaBex.Concert.Design {
	public sealed class SEMObjectGridView : SageGridView {
		/// <summary>
		/// Compared by reference as a sentinel: ClearRows stores it to mark cleared data, and
		/// GetSelected returns it when no row is selected.
		/// </summary>
		public static readonly string[] INVALID_DATA = new string[0];
		private bool ignoreEvent;
		private string[] currentCodes;
		private string[] currentDisplayTexts;
		/// <summary>
		/// Cached results of GetSelectCode and GetSelectDisplayName; null means not yet computed.
		/// </summary>
		private string[] currentSelectedCodes;
		private string[] currentSelectedDisplayTexts;

		public string DefaultSelectedItemName { get; set; }

		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) {
			// The sentinel check stops cleared data from filling cells, and rows past the end of
			// the array get no value from here.
			if (this.currentDisplayTexts != INVALID_DATA && e.RowIndex < currentDisplayTexts.Length)
				e.Value = currentDisplayTexts[e.RowIndex];
			base.OnCellValueNeeded(e);
		}

		protected override void OnSelectionChanged(EventArgs e) {
			// The caches are dropped before the ignoreEvent check, so programmatic selection still
			// invalidates them even though the event is not raised.
			currentSelectedCodes = null;
			currentSelectedDisplayTexts = null;
			if (ignoreEvent)
				return;
			base.OnSelectionChanged(e);
		}

		private bool ControlValidate() {
			return this.Rows.Count != 0 && currentCodes != null && currentCodes.Length != 0 && currentDisplayTexts != null && currentDisplayTexts.Length != 0;
		}

		private void SetSelectItem(string code) {
			if (!string.IsNullOrEmpty(code)) {
				int index = Array.IndexOf(this.currentCodes, code);
				if (index != -1)
					Rows[index].Selected = true;
			}
		}

		private string[] GetSelected(string[] source) {
			// With the one column that InitSelecterStyle sets up, each selected row has exactly
			// one selected cell, so this count sizes the result for the loop over SelectedCells.
			int count = this.Rows.GetRowCount(DataGridViewElementStates.Selected);
			if (count != 0) {
				string[] result = new string[count];
				int index = 0;
				foreach (DataGridViewCell cell in this.SelectedCells)
					result[index++] = source[cell.RowIndex];
				return result;
			}
			return INVALID_DATA;
		}

		public void InitSelecterStyle() {
			this.AllowUserToOrderColumns = true;
			this.ColumnHeadersVisible = false;
			DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
			Column1.HeaderText = "Column1";
			Column1.Name = "Column1";
			Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Column1.ReadOnly = true;
			Columns.Clear();
			Columns.AddRange(new DataGridViewColumn[] { Column1 });
			VirtualMode = true;
		}

		#region Data Methods
		public void InitializeItems(Dictionary<string, string> itemDict) {
			if (itemDict != null)
				InitializeItems(itemDict.Keys.ToArray(), itemDict.Values.ToArray());
		}

		public void InitializeItems(string[] codes, string[] displayTexts) {
			// Arrays are compared by reference, so passing the same arrays again, even if their
			// contents were changed in place, leaves RowCount untouched.
			if (currentCodes != codes || currentDisplayTexts != displayTexts) {
				currentCodes = codes;
				currentDisplayTexts = displayTexts;
				// In virtual mode this sets how many rows exist; OnCellValueNeeded then supplies
				// each row's text by index.
				RowCount = currentDisplayTexts == null ? 0 : currentDisplayTexts.Length;
			}
		}

		public string[] GetSelectDisplayName() {
			if (currentSelectedDisplayTexts == null)
				currentSelectedDisplayTexts = GetSelected(currentDisplayTexts);
			return this.currentSelectedDisplayTexts;
		}

		public string[] GetSelectCode() {
			if (currentSelectedCodes == null)
				currentSelectedCodes = GetSelected(currentCodes);
			return currentSelectedCodes;
		}

		public void SelectItem(string[] codes) {
			if (ControlValidate() && codes != null && codes.Length != 0) {
				this.ClearSelection();

				// Suppressing the event keeps SelectionChanged from being raised during
				// programmatic selection.
				ignoreEvent = true;
				for (int i = 0; i < codes.Length; i++)
					SetSelectItem(codes[i]);
				ignoreEvent = false;
			}
		}

		public void SelectDefaultItem() {
			this.ClearSelection();
			// The flag is raised before ClearSelection's effects settle here only for the
			// selection below; ClearSelection above still raises the event normally.
			ignoreEvent = true;
			if (ControlValidate()) {
				if (string.IsNullOrEmpty(DefaultSelectedItemName))
					this.Rows[0].Selected = true;
				else
					SetSelectItem(DefaultSelectedItemName);
			}
			ignoreEvent = false;
		}

		public void EnsureVisible() {
			int selectedFirstIndex = this.Rows.GetFirstRow(DataGridViewElementStates.Selected);
			if (selectedFirstIndex >= 0)
				this.FirstDisplayedScrollingRowIndex = selectedFirstIndex;
		}

		public void ClearRows() {
			currentCodes = INVALID_DATA;
			currentDisplayTexts = INVALID_DATA;
			this.RowCount = 0;
		}
		#endregion
	}
}
