/*
 * A menu item that carries a filter string in Value next to its display name. It finds its
 * FilterToolButton by walking up the OwnerItem chain. Changes to Value notify that button, which
 * raises its selection event and saves when AutoSave is on. A first click selects the item; a
 * click on the already-selected, editable item opens an edit dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Common;
using DevExpress.XtraEditors.Filtering;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
	public class FilterToolItem : ToolStripMenuItem
	{
		private string value;
		private FilterToolItemCollection collection;
		private bool readOnly;

		[Browsable(false)]
		public FilterToolItemCollection Collection
		{
			get
			{
				return collection;
			}

			internal set
			{
				collection = value;
			}
		}

		public FilterToolItem() : this(null, null)
		{
		}

		private object ek_ValueChanged = new object();

		/// <summary>
		/// A null value is stored as an empty string, so Value is never null.
		/// </summary>
		public FilterToolItem(string name, string value)
		{
			Text = name;
			this.value = value ?? string.Empty;
		}

		/// <summary>
		/// This hides ToolStripItem.Text. On set, "&amp;" is doubled so it is not read as a
		/// mnemonic, and three spaces are appended. On get these are undone. For example, "A&amp;B"
		/// is stored as "A&amp;&amp;B   " and read back as "A&amp;B". If the item is selected, the
		/// button text is refreshed and relaid out.
		/// </summary>
		public string Text
		{
			get
			{
				var value = (base.Text ?? string.Empty).Replace("&&", "&");
				if (value.Length > 3) value = value.Remove(value.Length - 3);
				return value;
			}
			set
			{
				var text = (value ?? string.Empty).Replace("&", "&&") + "   ";
				ToolTipText = base.Text = text;
				var root = FilterManager;
				if (root != null && root.SelectedFilter == this)
				{
					root.Text = base.Text;
					if (root.Owner != null) root.Owner.PerformLayout();
				}
			}
		}

		[Category("Data")]
		[Description("Indicates the filter string value.")]
		public string Value
		{
			get
			{
				return value;
			}
			// Null becomes empty, and an unchanged value does nothing. On a change, the owning
			// button raises SelectedFilterChanged when this item is selected and saves when
			// AutoSave is on, before this item raises its own ValueChanged.
			set
			{
				var newValue = (value ?? string.Empty);
				if (this.value != newValue)
				{
					this.value = newValue;
					var fm = FilterManager;
					if (fm != null)
					{
						if (fm.SelectedFilter == this)
						{
							fm.RaiseSelectedFilterChanged(EventArgs.Empty);
						}
						if (fm.AutoSave)
						{
							fm.SaveData();
						}
					}
					OnValueChanged(EventArgs.Empty);
				}
			}
		}

		public event EventHandler ValueChanged
		{
			add
			{
				Events.AddHandler(ek_ValueChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ek_ValueChanged, value);
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			var z = Events[ek_ValueChanged] as EventHandler;
			if (z != null)
				z(this, e);
		}

		/// <summary>
		/// Only used by OnClick, where it stops the edit dialog from opening. A read-only item can
		/// still be selected.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			set
			{
				if (readOnly != value) readOnly = value;
			}
		}

		/// <summary>
		/// Returns null while the item is not inside a FilterToolButton's drop-down.
		/// </summary>
		[Browsable(false)]
		public FilterToolButton FilterManager
		{
			get
			{
				var owner = OwnerItem;
				FilterToolButton fm = null;

				while (owner != null)
				{
					fm = owner as FilterToolButton;
					if (fm != null) break;
					owner = owner.OwnerItem;
				}

				return fm;
			}
		}

		/// <summary>
		/// The CancelEventArgs lets a Click handler, such as the button's last-unnamed handler,
		/// stop the select-or-edit step that follows.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			var ce = new System.ComponentModel.CancelEventArgs();
			base.OnClick(ce);

			if (!ce.Cancel)
			{
				var mgr = FilterManager;
				if (mgr != null)
				{
					if (mgr.SelectedFilter != this)
					{
						mgr.SelectedFilter = this;
					}
					else
					{
						if (!readOnly)
						{
							var efd = new EditFilterDialog();
							efd.SetFilterColumns(mgr.filterColumns);
							efd.FilterName = Text;
							efd.FilterString = Value;
							efd.ValidateFilter += Item_ValidateFilter;
							if (efd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							{
								Text = efd.FilterName;
								Value = efd.FilterString;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The checks run in order: empty name, empty string, then name over 100 characters. The
		/// duplicate check skips the button's selected filter. That is this item, because OnClick
		/// opens the dialog only when this item is selected, so keeping its own name is allowed.
		/// </summary>
		private void Item_ValidateFilter(object sender, ValidateFilterEventArgs e)
		{
			e.FilterName = e.FilterName.Trim();
			e.FilterString = e.FilterString.Trim();

			if (string.Empty.Equals(e.FilterName))
			{
				e.CanSave = false;
				e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterName");
				return;
			}
			else if (string.Empty.Equals(e.FilterString))
			{
				e.CanSave = false;
				e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterValue");
				return;
			}
			else if (e.FilterName.Length > 100)
			{
				e.CanSave = false;
				e.ErrorMsg = SR.GetString("FilterToolButton_FilterNameOverflow", 100);
				return;
			}

			if (this.collection != null)
			{
				foreach (FilterToolItem filter in this.collection)
				{
					if (string.Equals(filter.Text, e.FilterName) && filter != this.FilterManager.SelectedFilter)
					{
						e.CanSave = false;
						e.ErrorMsg = SR.GetString("FilterToolButton_FilterExists");
						return;
					}
				}
			}
		}
	}
}
