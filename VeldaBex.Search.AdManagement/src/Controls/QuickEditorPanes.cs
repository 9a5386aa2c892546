using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.PhoenixManagementObjects.Design;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.Search.AdManagement.Controls
{
    /// <summary>
    /// The left pane of the editor: the tree of the current account's objects.
    /// </summary>
    public class QuickEditorTaskPanel : UserControl
    {
        public QuickEditorTaskPanel()
        {
            this.AdObjTree = new AdObjectTree();
            this.AdObjTree.Dock = DockStyle.Fill;
            this.Controls.Add(this.AdObjTree);
        }

        public AdObjectTree AdObjTree { get; private set; }

        /// <summary>
        /// Loads the current account's tree down to the ad groups.
        /// </summary>
        public void ReloadTree()
        {
            this.AdObjTree.LoadAdObjects(SEMObjectType.AdGroup, SearchEngineType.Baidu_Search, false);
        }
    }

    /// <summary>
    /// One page of the editor pane: the grid of one object type over the editor of the selected
    /// rows. creator makes a new object of the page's type under a parent; pages without one add
    /// nothing.
    /// </summary>
    public class SEMObjectGenericTabPage : TabPage
    {
        private readonly CreateSEMObject creator;

        public SEMObjectGenericTabPage(SEMObjectType pageType, QuickEditorSourceObject sourceObject, SEMObjectGenericGridViewBase gridView, SEMObjectGenericEditorBase editor, CreateSEMObject creator)
        {
            this.PageType = pageType;
            this.SourceObject = sourceObject;
            this.PageGridView = gridView;
            this.PageEditor = editor ?? new SEMObjectGenericEditorBase(new SelectedObject(), sourceObject);
            this.creator = creator;
            this.Text = SEMObjectUtils.GetObjectTypeText(pageType);

            SEMObjectSplitContainer split = new SEMObjectSplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            gridView.Dock = DockStyle.Fill;
            this.PageEditor.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(gridView);
            split.Panel2.Controls.Add(this.PageEditor);
            this.Controls.Add(split);

            gridView.SelectObjectsChanged += selected => this.PageEditor.RefreshControl(selected);
            this.PageEditor.SEMObjectPropertyChanged += gridView.RepaintGrid;
            this.PageEditor.SEMObjectsAdded += gridView.RefreshGrid;
        }

        public SEMObjectType PageType { get; private set; }

        public QuickEditorSourceObject SourceObject { get; private set; }

        public SEMObjectGenericGridViewBase PageGridView { get; private set; }

        public SEMObjectGenericEditorBase PageEditor { get; private set; }

        /// <summary>
        /// Shows the current parent's objects again and gives the grid the focus.
        /// </summary>
        public void ActiveControl()
        {
            if (this.SourceObject.CurrentParent != null)
            {
                this.PageGridView.ShowSEMObjects(this.SourceObject);
            }
            this.PageGridView.Focus();
        }

        /// <summary>
        /// Adds a new object of the page's type under the current parent.
        /// </summary>
        public virtual void AddSEMObject()
        {
            if (this.creator != null)
            {
                this.PageGridView.NewSEMObject(this.creator(this.SourceObject.CurrentParent));
            }
        }
    }

    /// <summary>
    /// The page of the ads.
    /// </summary>
    public class PhoenixUnionAdTabPage : SEMObjectGenericTabPage
    {
        public PhoenixUnionAdTabPage(QuickEditorSourceObject sourceObject)
            : base(SEMObjectType.Ad, sourceObject, new PhoenixTextAdGridView(sourceObject), new PhoenixUnionAdEditor(new SelectedObject(), sourceObject), null)
        {
        }

        public override void AddSEMObject()
        {
            AddPhoenixAd(false);
        }

        /// <summary>
        /// Adds a new ad under the current ad group. The object model has one kind of ad, so a
        /// long ad starts out like any other.
        /// </summary>
        public void AddPhoenixAd(bool isLongAd)
        {
            this.PageGridView.NewSEMObject(PhoenixObjectUtils.CreateAd());
        }
    }

    /// <summary>
    /// The right pane of the editor: one page per object type. The pages show the children of
    /// SourceObj's current parent, filtered by its filter.
    /// </summary>
    public class SEMObjectEditorPane : UserControl
    {
        private readonly SageTabControl tabControl = new SageTabControl();

        public SEMObjectEditorPane(QuickEditorSourceObject sourceObj)
        {
            this.SourceObj = sourceObj;
            tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(tabControl);

            AddPage(new SEMObjectGenericTabPage(SEMObjectType.Account, sourceObj, new PhoenixAccountGridView(sourceObj), null, null));
            AddPage(new SEMObjectGenericTabPage(SEMObjectType.Campaign, sourceObj, new PhoenixCampaignGridView(sourceObj), null, parent => PhoenixObjectUtils.CreateCampaign(parent)));
            AddPage(new SEMObjectGenericTabPage(SEMObjectType.AdGroup, sourceObj, new PhoenixAdGroupGridView(sourceObj), new PhoenixAdGroupEditor(new SelectedObject(), sourceObj), parent => PhoenixObjectUtils.CreateAdGroup(parent)));
            AddPage(new SEMObjectGenericTabPage(SEMObjectType.Keyword, sourceObj, new PhoenixKeywordGridView(sourceObj), new PhoenixKeywordEditor(new SelectedObject(), sourceObj), parent => PhoenixObjectUtils.CreateKeyword()));
            AddPage(new PhoenixUnionAdTabPage(sourceObj));

            tabControl.SelectedIndexChanged += (sender, e) => OnSelectedTabPageChanged();
        }

        public QuickEditorSourceObject SourceObj { get; private set; }

        public SEMObjectGenericTabPage CurrentPage
        {
            get { return tabControl.SelectedTab as SEMObjectGenericTabPage; }
        }

        public event Action<SEMObjectType, SEMObjectDetailType> SelectedTabPageChanged;

        /// <summary>
        /// The current page's object type text, and how many of its rows are selected and shown.
        /// </summary>
        public event Action<string, int, int> SelectObjectsChanged;

        /// <summary>
        /// Opens the page of the object type; keywords are order items in the object model.
        /// </summary>
        public void SwitchCurrentPage(SEMObjectType objectType)
        {
            if (objectType == SEMObjectType.OrderItem)
            {
                objectType = SEMObjectType.Keyword;
            }
            SEMObjectGenericTabPage page = tabControl.TabPages.Cast<SEMObjectGenericTabPage>().FirstOrDefault(p => p.PageType == objectType);
            if (page != null && page != this.CurrentPage)
            {
                tabControl.SelectedTab = page;
            }
        }

        /// <summary>
        /// Shows the current parent's objects on the current page.
        /// </summary>
        public void SetParent()
        {
            this.CurrentPage.PageGridView.ShowSEMObjects(this.SourceObj);
        }

        /// <summary>
        /// Shows the current page again under SourceObj's new filter.
        /// </summary>
        public void SetFilter()
        {
            this.CurrentPage.PageGridView.ShowSEMObjects(this.SourceObj);
        }

        /// <summary>
        /// The pages cannot be worked on while the current parent is locked.
        /// </summary>
        public void SetTabControlStatus()
        {
            foreach (TabPage page in tabControl.TabPages)
            {
                page.Enabled = !this.SourceObj.LockedParent;
            }
        }

        /// <summary>
        /// Empties the current page, for when there is no parent to show.
        /// </summary>
        public void ClearCurrentAdPagePage()
        {
            SEMObjectGenericGridViewBase grid = this.CurrentPage.PageGridView;
            grid.DisposeCollection();
            grid.TotalCount = 0;
            grid.GridView.RowCount = 0;
            this.CurrentPage.PageEditor.RefreshControl(new SelectedObject());
        }

        private void AddPage(SEMObjectGenericTabPage page)
        {
            page.PageGridView.SelectObjectsCountChanged += (selectedCount, totalCount) =>
            {
                if (page == this.CurrentPage && this.SelectObjectsChanged != null)
                {
                    this.SelectObjectsChanged(page.Text, selectedCount, totalCount);
                }
            };
            tabControl.TabPages.Add(page);
        }

        private void OnSelectedTabPageChanged()
        {
            if (this.CurrentPage != null && this.SelectedTabPageChanged != null)
            {
                this.SelectedTabPageChanged(this.CurrentPage.PageType, this.CurrentPage.PageGridView.ObjectDetailType);
            }
        }
    }
}
