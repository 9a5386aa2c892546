// Stand-in for DevExpress XtraGrid (commercial, not available): GridControl hosting its main view in a WinForms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object dataSource;
        private string dataMember = string.Empty;
        private BaseView mainView;
        internal readonly GridDataGrid Grid;
        internal readonly GridFooterPanel Footer;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            RepositoryItems = new RepositoryItemCollection();
            LevelTree = new GridLevelTree();
            EmbeddedNavigator = new GridEmbeddedNavigator();
            EditorHelper = new GridEditorHelper(this);
            LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
            Grid = new GridDataGrid(this) { Dock = DockStyle.Fill };
            Footer = new GridFooterPanel(this) { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Size = new Size(400, 200);
        }

        public event EventHandler DataSourceChanged;

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public virtual object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value) { RefreshDataSource(); return; }
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        [DefaultValue("")]
        public virtual string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? string.Empty; OnDataSourceChanged(); }
        }

        private void OnDataSourceChanged()
        {
            foreach (BaseView view in ViewCollection)
                if (view == mainView) view.SetDataSource(dataSource, dataMember);
            if (mainView != null && !ViewCollection.Contains(mainView)) mainView.SetDataSource(dataSource, dataMember);
            if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty);
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                    value.SetDataSource(dataSource, dataMember);
                }
                Grid.Rebuild();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public GridLevelTree LevelTree { get; private set; }
        public GridEmbeddedNavigator EmbeddedNavigator { get; private set; }
        public GridEditorHelper EditorHelper { get; private set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; }
        public ToolTipController ToolTipController { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public void RefreshDataSource()
        {
            ColumnView view = mainView as ColumnView;
            if (view != null && view.DataSource == dataSource && ListBindingHelper.GetList(dataSource, string.IsNullOrEmpty(dataMember) ? null : dataMember) is IList) view.RefreshData();
            else if (mainView != null) mainView.SetDataSource(dataSource, dataMember);
        }

        public void BeginUpdate() { if (mainView != null) mainView.BeginUpdate(); }
        public void EndUpdate() { if (mainView != null) mainView.EndUpdate(); }
        public void BeginInit() { }
        public void EndInit() { if (mainView != null) mainView.SetDataSource(dataSource, dataMember); Grid.Rebuild(); }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) { return base.ProcessCmdKey(ref msg, keyData); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (BaseView view in ViewCollection) view.DetachData();
            base.Dispose(disposing);
        }
    }

    public partial class ViewRepositoryCollection : CollectionBase
    {
        private readonly GridControl owner;
        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { if (List.Contains(view)) return List.IndexOf(view); view.GridControl = owner; return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (BaseView view in views) Add(view); }
        public bool Contains(BaseView view) { return List.Contains(view); }
        public void Remove(BaseView view) { List.Remove(view); }
    }

    public partial class GridLevelTree
    {
        public GridLevelTree() { Nodes = new GridLevelNodeCollection(); }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public partial class GridLevelNodeCollection : List<GridLevelNode>
    {
        public GridLevelNode Add(string relationName, BaseView template) { var node = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(node); return node; }
        public void AddRange(GridLevelNode[] nodes) { base.AddRange(nodes); }
    }

    public partial class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public partial class GridEmbeddedNavigator
    {
        public GridEmbeddedNavigator() { Buttons = new NavigatorButtons(); }
        public NavigatorButtons Buttons { get; private set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
    }

    public partial class NavigatorButtons
    {
        public bool EnabledAutoRepeat { get; set; }
    }

    public partial class GridEditorHelper
    {
        private readonly GridControl owner;
        internal GridEditorHelper(GridControl owner) { this.owner = owner; }
        public BaseEdit ActiveEditor { get { ColumnView view = owner.MainView as ColumnView; return view == null ? null : view.ActiveEditor; } }
    }

    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnFilterMode { Value, DisplayText }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
}

namespace DevExpress.XtraGrid.Filter { }
namespace DevExpress.XtraGrid.Repository { }
namespace DevExpress.XtraGrid.Localization { }
namespace DevExpress.XtraGrid.Selection { }
namespace DevExpress.XtraGrid.Columns.Filtering { }
namespace DevExpress.XtraGrid.Views.Layout { }
namespace DevExpress.XtraGrid.Views.BandedGrid { }
namespace DevExpress.XtraGrid.Views.BandedGrid.Filtering { }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { }
namespace DevExpress.XtraGrid.Views.Grid.Drawing { }
namespace DevExpress.XtraQuery.Native { }
