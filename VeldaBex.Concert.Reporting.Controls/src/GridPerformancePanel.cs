/*
 * Shows performance statistics for one SEM object type in a DevExpress grid, with a sort-key combo
 * box placed in the panel header. The constructor fills the combo with the sortable performance
 * items and builds the grid's columns, footer summaries and click handling. InitializeBind picks
 * the combo selection from Target.OrderKey while its change event is detached, clears the grid and
 * applies a culture-based formatter to every column. BindCore writes the chosen sort key back to
 * Target.OrderKey and passes a statistics query and a completion callback to UIThreadWorker; the
 * callback sets the grid's data source and raises end-of-bind. Cancel stops a worker that has not
 * completed, and command columns turn cell clicks into OnCommand calls that carry the row's Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjects;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Grid-based performance panel whose rows come from IPerformance.GetTotalStatistics for the
    /// configured target type.
    /// </summary>
    public class GridPerformancePanel : TitlePerformancePanel<GridControl>
    {
        /// <summary>
        /// Backing field for the lazily created ImageComboBox property; it stays null until that
        /// property is first read.
        /// </summary>
        private ImageComboBoxEdit comboBox;
        private IPerformance performanceProvider;
        private SEMObjectType targetType;
        /// <summary>
        /// When non-null, CreateTarget copies this value into Target.TopCount; null leaves the base
        /// target's value unchanged.
        /// </summary>
        private int? takeCount;
        /// <summary>
        /// Set by BindCore while a fetch is in flight and cleared by its completion callback, so
        /// Cancel only acts on unfinished work.
        /// </summary>
        private UIThreadWorker bindThreadWorker;

        public GridPerformancePanel(IPerformance performanceProvider, PerformanceItemDescription[] performanceItems, SEMObjectType targetType)
            : this(performanceProvider, performanceItems, targetType, null)
        {
        }

        /// <summary>
        /// The base constructor runs first, so PerformanceItems is already available to the combo
        /// and column setup below.
        /// </summary>
        public GridPerformancePanel(IPerformance performanceProvider, PerformanceItemDescription[] performanceItems, SEMObjectType targetType, int? takeCount)
            : base(performanceItems)
        {
            if (performanceProvider == null) { throw new ArgumentNullException("performanceProvider"); }
            this.performanceProvider = performanceProvider;
            this.targetType = targetType;
            this.takeCount = takeCount;
            
            InitializeComboBox();
            // The as-cast gives null if the main view is not a GridView, and InitializeGridView
            // would then fail on its first member access.
            InitializeGridView(this.ContentControl.MainView as GridView);
        }

        private void InitializeComboBox()
        {
            // Clearing first keeps repeated calls from duplicating entries; each entry's value is
            // the item description, which SelectedOrderByPerformanceItem reads back.
            this.ImageComboBox.Properties.Items.Clear();
            this.ImageComboBox.Properties.Items.AddRange(this.PerformanceItems.Where(p => p.AllowSort).Select(p => new ImageComboBoxItem(p.Text, p)).ToArray());
        }
        
        private void ImageComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any change of sort key rebinds the panel for the current StartDate and EndDate.
            Bind(StartDate, EndDate);
        }
        
        private void AttachComboBoxEvent()
        {
            this.ImageComboBox.SelectedValueChanged += ImageComboBox_SelectedValueChanged;
        }
        
        private void DetachComboBoxEvent()
        {
            this.ImageComboBox.SelectedValueChanged -= ImageComboBox_SelectedValueChanged;
        }

        public override void InitializeBind(SEMAccountBase account, SEMObjectBase parent, System.Globalization.CultureInfo cultureInfo)
        {
            base.InitializeBind(account, parent, cultureInfo);
            
            // Detached so that setting SelectedIndex or EditValue below does not trigger a rebind;
            // it is reattached once the selection is settled.
            DetachComboBoxEvent();
            
            // A blank or whitespace OrderKey selects the first sortable item; if the combo has no
            // items, the else branch runs instead.
            if ((Target.OrderKey == null || Target.OrderKey.Trim().Length == 0) && this.ImageComboBox.Properties.Items.Count > 0)
            {
                this.ImageComboBox.SelectedIndex = 0;
            }
            else
            {
                // The object cast lets ?? combine a description with a string; for example,
                // OrderKey "Clicks" selects the sortable item named "Clicks" if one exists,
                // otherwise the raw string becomes the edit value.
                this.ImageComboBox.EditValue = (object)this.PerformanceItems.FirstOrDefault(p => p.AllowSort && p.Item == Target.OrderKey) ?? Target.OrderKey;
            }

            // Drops rows left over from an earlier bind before the new target is queried.
            ControlSafeInvoker.SafeInvoke(this.ContentControl, p =>
            {
                p.DataSource = null;
                return null;
            });

            AttachComboBoxEvent();

            // Reads Target.CultureInfo, so it has to follow the base InitializeBind call.
            InitializeColumnFormat();
        }
        
        private void InitializeColumnFormat()
        {
            // One culture-aware formatter is shared by every column's cell format and summary
            // format, sitting alongside the FormatString set in InitializeGridColumns.
            CustomColumnFormat format = new CustomColumnFormat(Target.CultureInfo);

            foreach (GridColumn c in (ContentControl.MainView as GridView).Columns)
            {
                c.DisplayFormat.Format = format;
                c.DisplayFormat.FormatType = FormatType.Custom;
                
                c.SummaryItem.Format = format;
            }
        }

        public override void BindCore()
        {
            // The query reads Target.OrderKey, so the current combo choice must be copied in
            // before the worker starts.
            EnsureTargetOrderbyItem();

            bindThreadWorker = UIThreadWorker.Work(() =>
                                  {
                                      try
                                      {
                                          // Runs through UIThreadWorker; an interrupt caused by
                                          // Cancel is swallowed and the delegate returns null
                                          // instead.
                                          return this.performanceProvider.GetTotalStatistics(Target, StartDate, EndDate);
                                      }
                                      catch (System.Threading.ThreadInterruptedException)
                                      {
                                      }
                                      
                                      return null;
                                  }, data =>
                                  {
                                      // A null result from an interrupted query is assigned as
                                      // well, which leaves the grid empty.
                                      ControlSafeInvoker.SafeInvoke(this.ContentControl, p => p.DataSource = data);
                                      
                                      // Cleared before OnEndBind so that Cancel sees no
                                      // outstanding work once the bind has finished.
                                      bindThreadWorker = null;
                                      
                                      this.OnEndBind(EventArgs.Empty);
                                  }, this.ContentControl);
        }

        private void EnsureTargetOrderbyItem()
        {
            // Sets OrderKey to null when nothing usable is selected, which makes the query run
            // without a sort key.
            this.Target.OrderKey =  this.SelectedOrderByPerformanceItem == null ? null : this.SelectedOrderByPerformanceItem.Item;
        }

        protected override GridControl CreateContentControl()
        {
            GridControl gridControl = new GridControl();
            GridView gridView = new GridView();
            // The view is registered in ViewCollection and made the MainView, which later code
            // casts back to GridView.
            gridControl.ViewCollection.Add(gridView);
            gridControl.MainView = gridView;

            return gridControl;
        }

        protected override System.Windows.Forms.Panel CreateHeadControl()
        {
            Panel panel = base.CreateHeadControl();

            // The combo sits at x = 170 in the header and is brought to the front so that base
            // header content does not cover it.
            this.ImageComboBox.Location = new Point(170, 2);
            panel.Controls.Add(this.ImageComboBox);
            this.ImageComboBox.BringToFront();

            return panel;
        }

        public ImageComboBoxEdit ImageComboBox
        {
            get
            {
                if (this.comboBox == null)
                {
                    this.comboBox = CreateComboBox();
                }

                return this.comboBox;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or when the selected value is not an
        /// Itemize&lt;string&gt;.
        /// </summary>
        protected Itemize<string> SelectedOrderByPerformanceItem
        {
            get
            {
                ImageComboBoxItem item = this.ImageComboBox.SelectedItem as ImageComboBoxItem;

                return item == null ? (Itemize<string>)null : item.Value as Itemize<string>;
            }
        }

        protected void InitializeGridView(GridView gridView)
        {
            // Only cells of CommandGridColumn raise a command, carrying the column's command name
            // and the row's "Id" field value; clicks on other columns are ignored.
            gridView.RowCellClick += (sender, e) =>
            {
                CommandGridColumn column = e.Column as CommandGridColumn;
                if (column != null)
                {
                    PerformanceCommandArgument argument = new PerformanceCommandArgument(TargetType, gridView.GetRowCellValue(e.RowHandle, "Id"));
                    
                    OnCommand(column.CommandName, argument);
                }
            };

            // Footer cells are drawn by hand: a one-pixel light-gray line on the right edge, then
            // the text with a trailing space so right-aligned values clear that line; Handled
            // suppresses the default drawing.
            gridView.CustomDrawFooterCell += (sender, e) =>
            {
                Rectangle r = e.Bounds;
                e.Graphics.DrawLine(e.Cache.GetPen(Color.LightGray, 1), r.X + r.Width, r.Y, r.X + r.Width, r.Y + r.Height);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText + " ", r);
                e.Handled = true;
            };
            
            gridView.CustomSummaryCalculate += (sender, e) =>
            {
                GridSummaryItem item = e.Item as GridSummaryItem;

                // Only Custom summaries are routed to item providers; built-in types such as Sum
                // are computed by the grid itself.
                if (item == null || item.SummaryType != DevExpress.Data.SummaryItemType.Custom)
                {
                    return;
                }

                IPerformanceSummaryProvider summaryProvider = GetPerformanceSummaryProvider(item.FieldName);

                if (summaryProvider == null)
                {
                    return;
                }

                // Start resets the provider, Calculate feeds each row's value together with an
                // adapter for reading the row's other fields, and Finalize stores the provider's
                // result as the footer total.
                if(e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
                {
                    summaryProvider.Start();
                }

                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
                {
                    summaryProvider.Process(new GridSummaryEventArgsPerformanceValueProviderAdapter(e), item.FieldName, e.FieldValue);
                }

                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                {
                    e.TotalValue = summaryProvider.End();
                }
            };

            gridView.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Far;
            
            gridView.OptionsView.ColumnAutoWidth = true;

            // Editing, moving, filtering and sorting are disabled, so column order follows
            // PerformanceItems and row order comes only from the combo's sort key.
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowRowSizing = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
           
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;

            InitializeGridColumns(gridView.Columns);
        }

        protected virtual IPerformanceSummaryProvider GetPerformanceSummaryProvider(string fieldName)
        {
            // Matches field names ignoring case; if two items match, SingleOrDefault throws, so
            // item names must be unique regardless of case.
            PerformanceItemDescription performanceItem = this.PerformanceItems.SingleOrDefault(p => string.Equals(fieldName, p.Item, StringComparison.OrdinalIgnoreCase));

            return performanceItem == null ? null : performanceItem.CustomSummaryPrivider;
        }

        protected void InitializeGridColumns(GridColumnCollection columnCollection)
        {
            List<GridColumn> gridColumns = new List<GridColumn>();

            // Columns appear in the order of PerformanceItems, with visible indexes 0, 1, 2 and so
            // on.
            int visibleIndex = 0;

            foreach (var item in PerformanceItems)
            {
                var gridColumn = CreateColumn(item);
                gridColumn.FieldName = item.Item;
                gridColumn.Caption = item.Text;
                // A starting width of 120 with a floor of 60 pixels; ColumnAutoWidth then
                // stretches the columns to fill the grid.
                gridColumn.Width = 120;
                gridColumn.MinWidth = 60;
                gridColumn.VisibleIndex = visibleIndex++;

                HorzAlignment horzAlignment = item.TextAlignment;

                gridColumn.AppearanceHeader.TextOptions.HAlignment = horzAlignment;
                gridColumn.AppearanceHeader.Options.UseTextOptions = true;

                gridColumn.AppearanceCell.TextOptions.HAlignment = horzAlignment;
                gridColumn.AppearanceCell.Options.UseTextOptions = true;
                gridColumn.ToolTip = item.Tooltip;
                gridColumn.DisplayFormat.FormatType = FormatType.Custom;

                // Without a ValueFormat the column keeps an empty format string and only the
                // custom formatter applies.
                if (item.ValueFormat != null)
                {
                    gridColumn.DisplayFormat.FormatString = item.ValueFormat;
                }

                // Only items with a SummaryFormat get a footer total; the cast requires
                // PerformanceSummaryType values to match DevExpress SummaryItemType numerically.
                if (item.SummaryFormat != null)
                {
                    gridColumn.SummaryItem.FieldName = item.Item;
                    gridColumn.SummaryItem.SummaryType = (DevExpress.Data.SummaryItemType)item.SummaryType;
                    gridColumn.SummaryItem.DisplayFormat = item.SummaryFormat;
                }

                gridColumns.Add(gridColumn);
            }

            columnCollection.AddRange(gridColumns.ToArray());
        }

        protected virtual GridColumn CreateColumn(PerformanceItemDescription item)
        {
            // A Command item must be a CommandPerformanceItemDescription, otherwise the as-cast
            // yields null and reading its command name throws.
            if (item.ItemType == PerformanceItemType.Command)
            {
                CommandPerformanceItemDescription performanceItem = item as CommandPerformanceItemDescription;

                return new CommandGridColumn(performanceItem.CommondName);
            }

            return new GridColumn();
        }

        /// <summary>
        /// Virtual so derived panels can supply another editor; this one is bold Tahoma 10.5 at 150
        /// pixels wide.
        /// </summary>
        protected virtual ImageComboBoxEdit CreateComboBox()
        {
            return new ImageComboBoxEdit
            {
                Font = new Font("Tahoma", 10.5F, FontStyle.Bold),
                Width = 150,
            };
        }

        protected override Target CreateTarget(SEMAccountBase account, SEMObjectBase parent, System.Globalization.CultureInfo cultureInfo)
        {
            Target target = base.CreateTarget(account, parent, cultureInfo);

            // For example, takeCount 10 sets TopCount to 10; a null takeCount keeps whatever the
            // base target set.
            if (this.takeCount != null)
            {
                target.TopCount = this.takeCount.Value;
            }

            return target;
        }

        protected override SEMObjectType TargetType
        {
            get
            {
                return this.targetType;
            }
        }

        public override void Cancel()
        {
            // Skips cancellation when no fetch has started or the worker has already completed; an
            // interrupt raised while cancelling is swallowed.
            if (this.bindThreadWorker != null && this.bindThreadWorker.ThreadWorker.Status != VeldaBex.Threading.ThreadWorkerStatus.Completed)
            {
                try
                {
                    this.bindThreadWorker.Cancel();
                }
                catch (System.Threading.ThreadInterruptedException) 
                {
                }
            }
        }

        /// <summary>
        /// Shows cells as blue underlined text and keeps the command name that RowCellClick passes
        /// to OnCommand.
        /// </summary>
        private class CommandGridColumn : GridColumn
        {
            public CommandGridColumn(string commandName)
            {
                this.AppearanceCell.ForeColor = Color.Blue;
                this.AppearanceCell.Font = new Font(this.AppearanceCell.Font, FontStyle.Underline);
                this.AppearanceCell.Options.UseForeColor = true;
                this.AppearanceCell.Options.UseFont = true;
                
                this.CommandName = commandName;
            }

            public string CommandName { get; private set; }
        }
    }

    /// <summary>
    /// Passed to command handlers: the panel's object type and the clicked row's Id value, which
    /// may be null.
    /// </summary>
    public class PerformanceCommandArgument
    {
        public PerformanceCommandArgument(SEMObjectType objectType, object value)
        {
            ObjectType = objectType;
            Value = value;
        }

        public SEMObjectType ObjectType { get; private set; }

        public object Value { get; private set; }
    }
    
    /// <summary>
    /// Lets summary providers read other fields of the row currently being summarized through the
    /// grid's summary event arguments.
    /// </summary>
    public class GridSummaryEventArgsPerformanceValueProviderAdapter : IPerformanceValueProvider
    {
        public GridSummaryEventArgsPerformanceValueProviderAdapter(DevExpress.Data.CustomSummaryEventArgs summaryEventArgs)
        {
            if (summaryEventArgs == null)
            {
                throw new ArgumentNullException("summaryEventArgs");
            }

            this.SummaryEventArgs = summaryEventArgs;
        }

        protected DevExpress.Data.CustomSummaryEventArgs SummaryEventArgs { get; private set; }

        public object GetValue(string itemName)
        {
            return SummaryEventArgs.GetValue(itemName);
        }
    }

    /// <summary>
    /// Describes one grid column: its field, caption, value format and tooltip, plus sorting,
    /// alignment and footer summary settings; AllowSort defaults to true and SummaryType to Sum.
    /// </summary>
    public class PerformanceItemDescription : ItemDescription
    {
        public PerformanceItemDescription(string item, string text, string valueFormat, PerformanceItemType itemType)
            : this(item, text, valueFormat, null, itemType)
        {
        }

        public PerformanceItemDescription(string item, string text, string valueFormat)
            : this(item, text, valueFormat, null, PerformanceItemType.Normal)
        {
        }

        public PerformanceItemDescription(string item, string text, string valueFormat, string tooltip, PerformanceItemType itemType)
            : base(item, text, valueFormat, tooltip)
        {
            AllowSort = true;
            SummaryType = PerformanceSummaryType.Sum;
            ItemType = itemType;
        }
        
        public PerformanceItemType ItemType { get; private set; }

        public HorzAlignment TextAlignment { get; set; }

        /// <summary>
        /// Null means the column gets no footer summary at all.
        /// </summary>
        public string SummaryFormat { get; set; }

        public bool AllowSort { get; set; }

        public PerformanceSummaryType SummaryType { get; set; }

        /// <summary>
        /// Used only when SummaryType is Custom; without a provider the grid's custom summary total
        /// is never set.
        /// </summary>
        public IPerformanceSummaryProvider CustomSummaryPrivider { get; set; }
    }
    
    /// <summary>
    /// Fixes ItemType to Command, so CreateColumn builds a clickable CommandGridColumn that carries
    /// this command name.
    /// </summary>
    public class CommandPerformanceItemDescription : PerformanceItemDescription
    {
        public CommandPerformanceItemDescription(string item, string text, string valueFormat, string commandName)
            : base(item, text, valueFormat, PerformanceItemType.Command)
        {
            this.CommondName = commandName;
        }

        public string CommondName { get; set; }
    }
}
