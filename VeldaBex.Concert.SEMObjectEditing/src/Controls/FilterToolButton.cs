/*
 * A drop-down toolbar button that lets the user choose, create, edit and manage row filters, each
 * held as a filter string on a FilterToolItem. The menu has fixed sections: "no filter",
 * predefined filters between tooSpt1 and tooSpt2, the last unnamed filter, and custom filters kept
 * by customFilters between tooSpt3 and tooSpt4. LoadData fills these from ReportFilterManager for
 * the current TargetType and DetailType, and SaveData writes them back. AutoSave triggers a save
 * after dialog edits. Changing the selection updates the button text, relayouts the owner strip
 * for truncation and raises SelectedFilterChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjectManagement.FilterManager;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using DevExpress.XtraEditors.Filtering;
using VeldaBex.Search.Presentation.Controls;
using System.Drawing;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
	public class FilterToolButton : ToolStripDropDownButton
	{
		public const string UnnamedFilterName = "Unnamed";

		private FilterToolItemCollection customFilters;
		private FilterToolItem selectedFilter;
		private VeldaBex.Concert.SEMObjectManagement.TargetType targetType;
        private SEMObjectDetailType detailType;
		private bool autoSave;
        internal DevExpress.XtraEditors.Filtering.FilterColumnCollection filterColumns;

		private FilterToolItem tooNoFilter;
		private ToolStripSeparator tooSpt1;
		private FilterToolItem tooLocalChanges;
		private FilterToolItem tooExceptions;
		private ToolStripSeparator tooSpt2;
		private FilterToolItem tooLastUnnamed;
		private ToolStripSeparator tooSpt3;
		private ToolStripSeparator tooSpt4;
		private ToolStripMenuItem tooCustomize;
		private ToolStripMenuItem tooManage;

		/// <summary>
		/// Builds an OR of LocalStatus equality conditions, assigned once to the local-changes item
		/// in InitializeComponent.
		/// </summary>
		private string UnpostedFilterString
		{
			get
			{
				return string.Join(" or ", new string[]
				                           	{
				                           		"LocalStatus=" + 1,
				                           		"LocalStatus=" + 2,
				                           		"LocalStatus=" + 4,
				                           		"LocalStatus=" + 3
				                           	});
			}
		}

		/// <summary>
		/// Builds an OR of LocalState equality conditions, assigned once to the exceptions item in
		/// InitializeComponent.
		/// </summary>
		private string ExceptionFilterString
		{
			get
			{
				var list = new List<string>();
				list.Add("LocalState=" + 8);
				list.Add("LocalState=" + 4);
				list.Add("LocalState=" + 12);
				list.Add("LocalState=" + 40);
				list.Add("LocalState=" + 36);
				list.Add("LocalState=" + 44);
				return string.Join(" or ", list.ToArray());
			}
		}

		[DefaultValue(typeof(TargetType), "Editing")]
		[Category("Data")]
		[Description("Indicates the data related target type.")]
		public VeldaBex.Concert.SEMObjectManagement.TargetType TargetType
		{
			get
			{
				return targetType;
			}
			// An undefined enum value throws InvalidEnumArgumentException. Setting the current
			// value does nothing. A real change reloads the filter list for the new target before
			// TargetTypeChanged is raised, so handlers see the reloaded filters.
			set
			{
				if (Enum.IsDefined(typeof(VeldaBex.Concert.SEMObjectManagement.TargetType), value))
				{
					if (targetType != value)
					{
						targetType = value;
						LoadData();
						OnTargetTypeChanged(EventArgs.Empty);
					}
					return;
				}
				throw new InvalidEnumArgumentException("value", (int) value, typeof(VeldaBex.Concert.SEMObjectManagement.TargetType));
			}
		}

		private object ek_TargetTypeChanged = new object();

		[Description("Event raised when the TargetType property is changed.")]
		[Category("Property Changed")]
		public event EventHandler TargetTypeChanged
		{
			add
			{
				Events.AddHandler(ek_TargetTypeChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ek_TargetTypeChanged, value);
			}
		}

		protected virtual void OnTargetTypeChanged(EventArgs e)
		{
			var z = Events[ek_TargetTypeChanged] as EventHandler;
			if (z != null)
				z(this, e);
		}

		[Category("Data")]
		[Description("Indicates the data related target type.")]
		[DefaultValue(typeof (SEMObjectDetailType), "Unknown")]
		public SEMObjectDetailType DetailType
		{
			get
			{
				return detailType;
			}
			// Same rules as TargetType: undefined values throw, an equal value does nothing, and a
			// change reloads the filters before the event is raised.
			set
			{
				if (Enum.IsDefined(typeof(SEMObjectDetailType), value))
				{
					if (detailType != value)
					{
						detailType = value;
						LoadData();
						OnDetailTypeChanged(EventArgs.Empty);
					}
					return;
				}
				throw new InvalidEnumArgumentException("value", (int) value, typeof(SEMObjectDetailType));
			}
		}

		private object ek_DetailTypeChanged = new object();

		[Category("Property Changed")]
		[Description("Event raised when the DetailType property is changed.")]
		public event EventHandler DetailTypeChanged
		{
			add
			{
				Events.AddHandler(ek_DetailTypeChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ek_DetailTypeChanged, value);
			}
		}

		protected virtual void OnDetailTypeChanged(EventArgs e)
		{
			var z = Events[ek_DetailTypeChanged] as EventHandler;
			if (z != null)
				z(this, e);
		}

		[Category("Behavior")]
		[Description("Indicates whether the data source is auto saved when modifed.")]
		[DefaultValue(true)]
		public bool AutoSave
		{
			get
			{
				return autoSave;
			}
			set
			{
				if (autoSave != value)
				{
					autoSave = value;
					OnAutoSaveChanged(EventArgs.Empty);
				}
			}
		}

		private object ek_AutoSaveChanged = new object();

		[Description("Event raised when the AutoSave property is changed.")]
		[Category("Property Changed")]
		public event EventHandler AutoSaveChanged
		{
			add
			{
				Events.AddHandler(ek_AutoSaveChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ek_AutoSaveChanged, value);
			}
		}

		protected virtual void OnAutoSaveChanged(EventArgs e)
		{
			var z = Events[ek_AutoSaveChanged] as EventHandler;
			if (z != null)
				z(this, e);
		}

		/// <summary>
		/// InitializeComponent must run first, because ApplyStringResource writes to the items it
		/// creates. The defaults go straight into the fields rather than through the properties, so
		/// no LoadData happens during construction; a caller must call LoadData or change
		/// TargetType or DetailType to fill the custom filters.
		/// </summary>
		public FilterToolButton()
		{
			InitializeComponent();
			ApplyStringResource();
			filterColumns = new DevExpress.XtraEditors.Filtering.FilterColumnCollection();
			targetType = TargetType.Editing;
            detailType = SEMObjectDetailType.Unknown;
			autoSave = true;
			selectedFilter = tooNoFilter;
			// tooSpt3 and tooSpt4 sit between the last-unnamed item and the Customize entry, and
			// the collection is given both of them.
			customFilters = new FilterToolItemCollection(this, tooSpt3, tooSpt4);
			customFilters.CountChanged += new EventHandler(customFilters_CountChanged);
			customFilters.CapacityChanged += new EventHandler(customFilters_CapacityChanged);
		}

		private void ApplyStringResource()
		{
			tooNoFilter.Text = SR.GetString("FilterToolButton_NoFilterItem");
			tooLocalChanges.Text = SR.GetString("FilterToolButton_UnpostItem");
			tooExceptions.Text = SR.GetString("FilterToolButton_ExceptionItem");
			tooLastUnnamed.Text = SR.GetString("FilterToolButton_LastUnnamedItem");
			tooCustomize.Text = SR.GetString("FilterToolButton_CustomizeButton");
			tooManage.Text = SR.GetString("FilterToolButton_ManageButton");
			// At construction selectedFilter is still null here, so the button text comes from the
			// localized no-filter item.
			Text = SelectedFilter == null ? tooNoFilter.Text : SelectedFilter.Text;
		}

		public void SetFilterColumns()
		{
			SetFilterColumns((FilterColumn[]) null);
		}

		/// <summary>
		/// A null array yields an empty column collection rather than null, so the dialogs always
		/// receive a collection.
		/// </summary>
		public void SetFilterColumns(params FilterColumn[] filterColumns)
		{
			var c = new FilterColumnCollection();

			if (filterColumns != null)
			{
				foreach (var fc in filterColumns)
				{
					c.Add(fc);
				}
			}

			SetFilterColumns(c);
		}

		public void SetFilterColumns(FilterColumnCollection filterColumns)
		{
			this.filterColumns = filterColumns;
		}

		/// <summary>
		/// Hides the separator under the custom filters when there are none, so two separators
		/// never appear back to back.
		/// </summary>
		private void customFilters_CountChanged(object sender, EventArgs e)
		{
			tooSpt4.Visible = (CustomFilters.Count > 0);
		}

		private void customFilters_CapacityChanged(object sender, EventArgs e)
		{
			OnCapacityChanged(e);
		}

		[DefaultValue(0)]
		[Category("Appearance")]
		[Description("The capacity of the custom filters on the first level.")]
		public int Capacity
		{
			get {return customFilters.Capacity;}
			set {customFilters.Capacity = value;}
		}

		private object ek_CapacityChanged = new object();

		[Description("Event raised when the Capacity property is changed.")]
		[Category("Property Changed")]
		public event EventHandler CapacityChanged
		{
			add
			{
				Events.AddHandler(ek_CapacityChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ek_CapacityChanged, value);
			}
		}

		protected virtual void OnCapacityChanged(EventArgs e)
		{
			var z = Events[ek_CapacityChanged] as EventHandler;
			if (z != null)
				z(this, e);
		}

		[Browsable(false)]
		public FilterToolItem SelectedFilter
		{
			get
			{
				return selectedFilter;
			}
			// A null item, or one whose Value is empty or only whitespace, falls back to the
			// no-filter item. For example, the last-unnamed item with Value "" selects "No filter"
			// instead. On a real change the old item is unchecked and the new one checked. The
			// owner strip is relaid out so that OnLayout can truncate the new text, and then
			// SelectedFilterChanged is raised.
			set
			{
				var v = (value == null || string.Empty.Equals(value.Value.Trim()))
				        	? tooNoFilter
				        	: value;

				if (selectedFilter != v)
				{
					if (selectedFilter != null) selectedFilter.Checked = false;
					selectedFilter = v;
					if (selectedFilter != null) selectedFilter.Checked = true;
					// The cast reads ToolStripItem.Text, which FilterToolItem hides. This gives
					// the stored display text (with escaped ampersands and trailing padding), not
					// the plain name.
					if (selectedFilter != null) Text = ((ToolStripItem) selectedFilter).Text;
					if (Owner != null) Owner.PerformLayout();
					OnSelectedFilterChanged(EventArgs.Empty);
				}
			}
		}

		private object ek_SelectedFilterChanged = new object();

		[Description("Event Raised when the SelectedFilter property is changed.")]
		[Category("Property Changed")]
		public event EventHandler SelectedFilterChanged
		{
			add
			{
				Events.AddHandler(ek_SelectedFilterChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ek_SelectedFilterChanged, value);
			}
		}

		protected virtual void OnSelectedFilterChanged(EventArgs e)
		{
			var z = Events[ek_SelectedFilterChanged] as EventHandler;
			if (z != null)
				z(this, e);
		}

		/// <summary>
		/// Lets FilterToolItem raise SelectedFilterChanged when the Value of the selected item
		/// changes while the selection itself stays the same.
		/// </summary>
		internal void RaiseSelectedFilterChanged(EventArgs e)
		{
			OnSelectedFilterChanged(e);
		}

		private void InitializeComponent()
		{
			tooNoFilter = new FilterToolItem();
			tooNoFilter.Text = "No filter";
			tooNoFilter.Name = "tooNoFilter";
			tooNoFilter.ReadOnly = true;
			tooNoFilter.Checked = true;

			tooSpt1 = new ToolStripSeparator();
			tooSpt1.Name = "tooSpt1";

			tooLocalChanges = new FilterToolItem();
			tooLocalChanges.Value = UnpostedFilterString;
			tooLocalChanges.Text = "All unposted local changes";
			tooLocalChanges.Name = "tooLocalChanges";
			tooLocalChanges.ReadOnly = true;

			tooExceptions = new FilterToolItem();
			tooExceptions.Value = ExceptionFilterString;
			tooExceptions.Text = "Items with errors and warnings";
			tooExceptions.Name = "tooExceptions";
			tooExceptions.ReadOnly = true;

			tooSpt2 = new ToolStripSeparator();
			tooSpt2.Name = "tooSpt2";

			tooLastUnnamed = new FilterToolItem();
			tooLastUnnamed.Text = "Last unnamed filter";
			tooLastUnnamed.Name = "tooLastUnnamed";
			tooLastUnnamed.Click += new EventHandler(tooLastUnnamed_Click);
			tooLastUnnamed.ValueChanged += LastUnnamedFilterValueChanged;

			tooSpt3 = new ToolStripSeparator();
			tooSpt3.Name = "tooSpt3";

			tooSpt4 = new ToolStripSeparator();
			tooSpt4.Name = "tooSpt4";
			tooSpt4.Visible = false;

			tooCustomize = new ToolStripMenuItem();
			tooCustomize.Text = "Customize...";
			tooCustomize.Name = "tooCustomize";
			tooCustomize.Click += new EventHandler(tooCustomize_Click);

			tooManage = new ToolStripMenuItem();
			tooManage.Text = "Manage...";
			tooManage.Name = "tooManage";
			tooManage.Click += new EventHandler(tooManage_Click);

			DropDownItems.AddRange(new ToolStripItem[]
			                       	{
			                       		tooNoFilter,
			                       		tooSpt1,
			                       		tooLocalChanges,
			                       		tooExceptions,
			                       		tooSpt2,
			                       		tooLastUnnamed,
			                       		tooSpt3,
			                       		tooSpt4,
			                       		tooCustomize,
			                       		tooManage
			                       	});

			DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			Text = "No filter";
		}

		private void LastUnnamedFilterValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// FilterToolItem.OnClick passes a CancelEventArgs into this handler. Clicking the
		/// already-selected last-unnamed item opens the customize editor prefilled with its value.
		/// Setting Cancel then stops OnClick from also opening its own edit dialog.
		/// </summary>
		private void tooLastUnnamed_Click(object sender, EventArgs e)
		{
			if (selectedFilter == tooLastUnnamed)
			{
				ShowCustomFilterEditor(tooLastUnnamed.Value);
				var ce = e as System.ComponentModel.CancelEventArgs;
				if (ce != null) ce.Cancel = true;
			}
		}

		[Browsable(false)]
		public FilterToolItem NoFilterItem
		{
			get
			{
				return tooNoFilter;
			}
		}

		[Browsable(false)]
		public FilterToolItem LocalChangesItem
		{
			get
			{
				return tooLocalChanges;
			}
		}

		[Browsable(false)]
		public FilterToolItem ExceptionsItem
		{
			get
			{
				return tooExceptions;
			}
		}

		[Browsable(false)]
		public FilterToolItem LastUnnamedItem
		{
			get
			{
				return tooLastUnnamed;
			}
		}

		/// <summary>
		/// Inserting just before tooSpt2 puts each new predefined filter after the ones added
		/// earlier.
		/// </summary>
		public void AppendPreDefinedFilter(FilterToolItem item)
		{
			item.ReadOnly = true;
			DropDownItems.Insert(DropDownItems.IndexOf(tooSpt2), item);
		}

		/// <summary>
		/// Removes the item only when it sits strictly between tooSpt1 and tooSpt2. An item not in
		/// the menu gives index -1 and is ignored, as are fixed or custom items.
		/// </summary>
		public void RemovePreDefinedFilter(FilterToolItem item)
		{
			var i = DropDownItems.IndexOf(item);
			if (i > DropDownItems.IndexOf(tooSpt1) && i < DropDownItems.IndexOf(tooSpt2))
			{
				DropDownItems.RemoveAt(i);
			}
		}

		/// <summary>
		/// The owner shows a wait cursor while the dialog is open, and the finally block resets it
		/// even if the dialog throws. Exceptions are logged and then rethrown.
		/// </summary>
		private void tooCustomize_Click(object sender, EventArgs e)
		{
			try
			{
				if (Owner != null && !Owner.IsDisposed) Owner.UseWaitCursor = true;
				ShowCustomFilterEditor();
			}
			catch (Exception ex)
			{
                VeldaBex.Logging.Logger.WriterLog(ex);
				throw ex;
			}
			finally
			{
				if (Owner != null && !Owner.IsDisposed) Owner.UseWaitCursor = false;
			}
		}

		/// <summary>
		/// Names and filter strings are trimmed before they are checked and saved. Only a new
		/// filter needs a name: non-empty, at most 100 characters, and not an exact
		/// (case-sensitive) match of an existing custom filter's text. Both new and unnamed edits
		/// need a non-empty filter string. CanSave false with ErrorMsg tells the dialog to refuse
		/// the save.
		/// </summary>
		private void ValidateCustomFilter(object sender, ValidateFilterEventArgs e)
		{
			e.FilterName = e.FilterName.Trim();
			e.FilterString = e.FilterString.Trim();

			if (((CustomizeFilterDialog)sender).CreateNew)
			{
				if (string.Empty.Equals(e.FilterName))
				{
					e.CanSave = false;
					e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterName");
					return;
				}
				else if (e.FilterName.Length > 100)
				{
					e.CanSave = false;
					e.ErrorMsg = SR.GetString("FilterToolButton_FilterNameOverflow", 100);
				}
				else
				{
					foreach (FilterToolItem item in customFilters)
					{
						if (string.Equals(item.Text, e.FilterName))
						{
							e.CanSave = false;
							e.ErrorMsg = SR.GetString("FilterToolButton_FilterExists");
							return;
						}
					}
				}
			}

			if (string.Empty.Equals(e.FilterString))
			{
				e.CanSave = false;
				e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterValue");
				return;
			}
		}

		/// <summary>
		/// A new filter is appended to the custom filters and selected. Otherwise the string
		/// replaces the last unnamed filter, which is then selected. With AutoSave on, the Value
		/// setter on the last-unnamed item may already have saved before the save at the end of
		/// this method.
		/// </summary>
		private void ApplyCustomFilter(object sender, EventArgs e)
		{
			var ctlfd = (CustomizeFilterDialog)sender;
			if (ctlfd.CreateNew)
			{
				SelectedFilter = customFilters.Add(ctlfd.FilterName, ctlfd.FilterString);
			}
			else
			{
				tooLastUnnamed.Value = ctlfd.FilterString;
				if (SelectedFilter != tooLastUnnamed) SelectedFilter = tooLastUnnamed;
			}

			if (AutoSave) SaveData();
		}

		/// <summary>
		/// The manage dialog works directly on customFilters, so its edits change the live
		/// collection. Its modification event saves when AutoSave is on, and its apply event
		/// changes the selection.
		/// </summary>
		private void tooManage_Click(object sender, EventArgs e)
		{
			try
			{
				if (Owner != null && !Owner.IsDisposed) Owner.UseWaitCursor = true;
				var mfd = new ManageFilterDialog();
				mfd.SetFilterColumns(filterColumns);
				mfd.DataSource = customFilters;
				mfd.DataSourceModified += Manage_DataModified;
				mfd.ApplyFilter += Manage_ApplyFilter;
				mfd.ShowDialog();
			}
			finally
			{
				if (Owner != null && !Owner.IsDisposed) Owner.UseWaitCursor = false;
			}
		}

		private void Manage_DataModified(object sender, EventArgs e)
		{
			if (AutoSave) SaveData();
		}

		private void Manage_ApplyFilter(object sender, EventArgs e)
		{
			var item = ((ManageFilterDialog) sender).SelectedFilter;
			if (SelectedFilter == item) return;
			SelectedFilter = item;
		}

		[DefaultValue(typeof(ToolStripItemDisplayStyle), "ImageAndText")]
		[Description("Specifies whether the image and text are rendered.")]
		[Category("Appearance")]
		public override ToolStripItemDisplayStyle DisplayStyle
		{
			get
			{
				return base.DisplayStyle;
			}
			set
			{
				base.DisplayStyle = value;
			}
		}

		[DefaultValue("No filter")]
		[Description("The text to display on the item.")]
		[Category("Appearance")]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		[Description("Custom filter collection.")]
		[Category("Data")]
		public FilterToolItemCollection CustomFilters
		{
			get
			{
				return customFilters;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ToolStripItemCollection DropDownItems
		{
			get
			{
				return base.DropDownItems;
			}
		}

		/// <summary>
		/// Entries named "Unnamed" go to the last-unnamed item instead of the custom list; if
		/// several exist, the last one read wins. Each item's Tag keeps the source ReportFilter.
		/// </summary>
		public void LoadData()
		{
			var fm = ReportFilterManager.Defaullt;
            var items = fm.GetFiltersByEngineAndTarget(targetType, detailType);
			customFilters.Clear();
			FilterToolItem item;
			foreach (var i in items)
			{
				if (string.Equals(i.Name, UnnamedFilterName))
				{
					tooLastUnnamed.Value = i.Value;
					tooLastUnnamed.Tag = i;
				}
				else
				{
					item = customFilters.Add(i.Name, i.Value);
					item.Tag = i;
				}
			}
		}

		/// <summary>
		/// The unnamed filter is rebuilt from tooLastUnnamed and put first, ahead of the custom
		/// filters. Every record is then stamped with the current TargetType, DetailType and
		/// FilterType.Customer, so the save always belongs to the button's current context.
		/// </summary>
		public void SaveData()
		{
			var fm = ReportFilterManager.Defaullt;
			var items = new List<ReportFilter>(customFilters.ToArray());
			var item = new ReportFilter();
			item.Name = UnnamedFilterName;
			item.Value = tooLastUnnamed.Value;
			item.TargetType = targetType;
            item.SemObjType = detailType;
			item.FilterType = FilterType.Customer;
			items.Insert(0, item);
			foreach (var i in items)
			{
				i.TargetType = targetType;
                i.SemObjType = detailType;
				i.FilterType = FilterType.Customer;
			}
			fm.SaveReportFilterList(items);
		}

		public DialogResult ShowCustomFilterEditor()
		{
			return ShowCustomFilterEditor(string.Empty);
		}

		/// <summary>
		/// Each call creates a new dialog with its own handlers. The returned DialogResult comes
		/// straight from ShowDialog, and the changes themselves are applied by ApplyCustomFilter.
		/// </summary>
		public DialogResult ShowCustomFilterEditor(string defaultValue)
		{
			var cfd = new CustomizeFilterDialog();
			cfd.SetFilterColumns(filterColumns);
			cfd.FilterString = defaultValue;
			cfd.ValidateFilter += ValidateCustomFilter;
			cfd.ApplyFilter += ApplyCustomFilter;
			return cfd.ShowDialog();
		}

		/// <summary>
		/// Fits the selected filter name into the space the other visible strip items leave, minus
		/// a 100-pixel margin. For example, if the strip is 600 wide and the other items take 400,
		/// the text must measure under 100.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Only RalreNexStrip owners get truncation; other owners show the full text.
			var tl = Owner as RalreNexStrip;
			if (tl != null)
			{
				var width = 0;
				foreach (ToolStripItem item in tl.Items)
				{
					if (item.Visible && item != this) width += item.Width;
				}
				width = tl.Width - width - 100;
				var g = tl.CreateGraphics();
				{
					try
					{
						var txt = SelectedFilter.Text;
                        string newtxt = txt;
                        if (g.MeasureString(txt, Font).Width > width)
                        {
                            int length=txt.Length;
                            // Drops one character at a time from the end and appends "...", for
                            // example "Errors", then "Error...", then "Erro...", until the result
                            // is narrower than the space. If nothing fits, the loop stops at
                            // length 0 and leaves just "...".
                            while (length>0)
                            {
                                length--;
                                newtxt = txt.Remove(length) + "...";

                                if (g.MeasureString(newtxt, Font).Width  < width)
                                {
                                    break;
                                }
                               
                            }
                        }
						Text = newtxt ?? "...";
					}
					finally
					{
						if (g != null) g.Dispose();
					}
				}
			}
		}
	}
}
