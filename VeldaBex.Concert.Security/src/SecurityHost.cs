using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Search.Presentation;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.Security
{
    /// <summary>
    /// Represents the host pane of security module.
    /// </summary>
    public class SecurityHost : ISecurityHost
    {
        /// <summary>
        /// One advertiser entry in the ribbon application menu. Clicking it selects that
        /// advertiser, and the selected one is shown in bold orange with a [√] suffix.
        /// </summary>
        private class AdvertiserInfo : ISecurityItem
        {
            /// <summary>
            /// The icons are built once for the whole type. The greyed copy is drawn from the
            /// default icon, so the two always have the same size.
            /// </summary>
            static AdvertiserInfo()
            {
                DefaultAdvertiserIcon = ThemeService.Default.Theme.GetPixel16Image("AdvertiserOwner_16");

                DefaultDisableAdvertiserIcon = new Bitmap(DefaultAdvertiserIcon.Width, DefaultAdvertiserIcon.Height);
                using (Graphics graphics = Graphics.FromImage(DefaultDisableAdvertiserIcon))
                {
                    ControlPaint.DrawImageDisabled(graphics, DefaultAdvertiserIcon, 0, 0, Color.Transparent);
                }
            }

            private static readonly Image DefaultAdvertiserIcon;
            private static readonly Image DefaultDisableAdvertiserIcon;

            public AdvertiserInfo(SecurityHost host, long id, string name, Image image, string description)
            {
                this.Owner = host;
                this.Id = id;
                this.HostItem = new BarButtonItem();

                this.Name = name;
                this.Image = image;
                if (description != null)
                {
                    SuperToolTip tip = new SuperToolTip();
                    tip.AllowHtmlText = DefaultBoolean.True;
                    ToolTipTitleItem title = new ToolTipTitleItem { Text = name };
                    ToolTipItem content = new ToolTipItem { Text = description };
                    tip.Items.Add(title);
                    tip.Items.Add(content);

                    this.HostItem.SuperTip = tip;
                }
                this.HostItem.ItemClick += new ItemClickEventHandler(this.HostItem_ItemClick);
            }

            private void HostItem_ItemClick(object sender, ItemClickEventArgs e)
            {
                // Goes through the owner's setter so the selection change event fires and the
                // highlight moves.
                Owner.SelectedAdvertiserId = this.Id;
            }

            public SecurityHost Owner { get; private set; }
            public BarButtonItem HostItem { get; private set; }

            public long Id { get; private set; }
            
            private string name = string.Empty;
            public string Name
            {
                get { return name; }
                set
                {
                    string val = value ?? string.Empty;
                    // Null is stored as empty, and an unchanged name does no work. When this item
                    // is the current one, the ribbon title is refreshed as well.
                    if (name != val)
                    {
                        name = val;

                        this.ResetCaption();
                        SecurityHost host = this.Owner;
                        if (this.IsDefault && host != null)
                        {
                            host.RefreshTitle(name);
                        }
                    }
                }
            }

            public string Description
            {
                get { return this.HostItem.Description; }
                set { this.HostItem.Description = value; }
            }

            public System.Drawing.Image Image
            {
                get 
                {
                    Image image = this.HostItem.Glyph;
                    // Returns null when the default icon is showing, so a null passed to the
                    // setter reads back as null.
                    if (image != DefaultAdvertiserIcon)
                    {
                        return image;
                    }
                    return null;
                }
                set { this.HostItem.Glyph = value ?? DefaultAdvertiserIcon; }
            }

            public bool Permissive
            {
                // Hiding the item is the only thing that records a missing permission; there is no
                // separate flag.
                get { return this.HostItem.Visibility != BarItemVisibility.Never; }
                set
                {
                    this.HostItem.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
                }
            }

            public void NotifyDefault(bool isDefault)
            {
                this.IsDefault = isDefault;
            }


            private bool isDefault;
            public bool IsDefault
            {
                get { return isDefault; }
                private set
                {
                    if (isDefault != value)
                    {
                        isDefault = value;

                        if (isDefault)
                        {
                            this.HostItem.Appearance.ForeColor = Color.FromArgb(253, 166, 70);
                            // Derives a bold copy from the current font. Setting the font back to
                            // null restores the inherited font.
                            this.HostItem.Appearance.Font = new Font(this.HostItem.Appearance.Font, FontStyle.Bold);
                        }
                        else
                        {
                            this.HostItem.Appearance.ForeColor = Color.Empty;
                            this.HostItem.Appearance.Font = null;
                        }

                        // The caption must be rebuilt because it carries the [√] marker for the
                        // default item.
                        this.ResetCaption();
                    }
                }
            }

            private void ResetCaption()
            {
                string caption = this.Name;
                if (this.IsDefault)
                {
                    // Example: an item named "Acme" reads "Acme [√]" while it is the default.
                    caption += " [√]";
                }
                this.HostItem.Caption = caption;
            }
        }

        private static readonly object EventSelectedAdvertiserIdChanged = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityHost"/> class.
        /// </summary>
        /// <param name="ribbon">The host ribbon control. </param>
        /// <exception cref="ArgumentNullException">The ribbon parameter is null.</exception>
        public SecurityHost(RibbonControl ribbon)
        {
            if (ribbon == null)
            {
                throw new ArgumentNullException("ribbon", "The host ribbon control cannot be null.");
            }

            this.RibbonControl = ribbon;
            // Keyed by advertiser id; AddAdvertiser refuses duplicates, so each id maps to at most
            // one menu item.
            this.cache = new Dictionary<long, AdvertiserInfo>();
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menu = new ApplicationMenu();
            this.menu.Ribbon = this.RibbonControl;
            this.menu.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;

            this.RibbonControl.ShowApplicationButton = DefaultBoolean.True;
            this.RibbonControl.ApplicationButtonDropDownControl = this.menu;
            this.RibbonControl.ApplicationButtonSuperTip = new SuperToolTip();
        }

        private Dictionary<long, AdvertiserInfo> cache;
        private ISecurityItem selectedItem;
        private ApplicationMenu menu;
        private EventHandler selectedAdvertiserIdChanged;

        /// <summary>
        /// Gets the host ribbon control.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public RibbonControl RibbonControl { get; private set; }

        /// <summary>
        /// Gets or sets the <see cref="System.Boolean"/> with the specified advertiser id.
        /// </summary>
        /// <param name="advertiserId">The id of the advertiser. </param>
        /// <value>true if the advertiser permissive; otherwise, false. </value>
        /// <returns>The value that represents whether the specified advertiser is permissive.</returns>
        public bool this[long advertiserId]
        {
            get
            {
                ISecurityItem item = this.GetSecurityItem(advertiserId);
                return item != null && item.Permissive;
            }
            set
            {
                ISecurityItem item = this.GetSecurityItem(advertiserId);
                if (item != null)
                {
                    item.Permissive = value;
                }
            }
        }

        /// <summary>
        /// Adds the advertiser to this instance.
        /// </summary>
        /// <param name="id">The unique identifier of the advertiser. </param>
        /// <param name="name">The name of the advertiser. </param>
        /// <param name="image">The image of the advertiser. </param>
        /// <param name="description">The description of the advertiser. </param>
        /// <returns>The newly added advertiser host pane. </returns>
        /// <exception cref="ArgumentException">The advertiser id already exists. </exception>
        public ISecurityItem AddAdvertiser(long id, string name, Image image, string description)
        {
            if (this.cache.ContainsKey(id))
            {
                throw new ArgumentException(string.Format("The advertiser with the id is {0} exists.", id), "id");
            }

            AdvertiserInfo info = new AdvertiserInfo(this, id, name, image, description);
            // An advertiser added after its id was selected still gets the highlight. This only
            // applies while the selected item is in the cache, because the selected id is read
            // from it.
            if (id == this.SelectedAdvertiserId)
            {
                info.NotifyDefault(true);
            }

            this.menu.AddItem(info.HostItem);

            this.cache.Add(id, info);
            return info;
        }
        /// <summary>
        /// Removes the item with the specified advertiser id.
        /// </summary>
        /// <param name="id">The id of the advertiser pane to remove.</param>
        public void RemoveAdvertiser(long id)
        {
            if (this.cache.ContainsKey(id))
            {
                AdvertiserInfo removed = this.cache[id];
                // Copies the links to an array first, since removing them changes the collection
                // being enumerated.
                foreach (BarItemLink link in this.cache[id].HostItem.Links.Cast<BarItemLink>().ToArray())
                {
                    menu.RemoveLink(link);
                }
                
                this.cache.Remove(id);
                if (this.selectedItem == removed)
                {
                    this.SelectedAdvertiserId = null;
                }
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // Removing the links empties the menu, and any selection is cleared with it.
            menu.ItemLinks.Clear();
            cache.Clear();
            if (this.selectedItem != null)
            {
                this.SelectedAdvertiserId = null;
            }
        }

        /// <summary>
        /// Gets or sets the selected advertiser id.
        /// </summary>
        /// <value>Null if there is no item selected; otherwise, the id of the selected item. </value>
        public long? SelectedAdvertiserId
        {
            // Reads the id from the stored item, so it is null whenever no cached item is
            // selected.
            get { return this.GetItemId(this.selectedItem); }
            set
            {
                // The value of adv is never used afterwards; the lookup only runs the
                // SupportedAdvertisers query.
                AdvertiserDefinition adv = SecurityService.Default.SupportedAdvertisers.FirstOrDefault(p => value.HasValue && p.Id == value.Value);

                ISecurityItem old = this.selectedItem;
                // An id that is not in the cache selects nothing, which clears the selection.
                ISecurityItem @new = value.HasValue ? this.GetSecurityItem(value.Value) : null;
                
                long? oldId = GetItemId(old);
                long? newId = GetItemId(@new);

                // The highlight moves before the event is raised, so handlers already see the new
                // item as the default.
                if (this.selectedItem != @new)
                {
                    this.selectedItem = @new;
                    this.NotifyDefaultItem(old, false);
                    this.NotifyDefaultItem(@new, true);
                }

                if (newId != oldId)
                {
                    try
                    {
                        this.OnSelectedAdvertiserIdChanged(EventArgs.Empty);
                    }
                    catch
                    {
                        // When a handler throws, the selection and highlight go back to the old
                        // item and the exception is swallowed. Handlers that ran before the one
                        // that threw are not undone.
                        selectedItem = old;
                        NotifyDefaultItem(@new, false);
                        NotifyDefaultItem(old, true);
                    }
                }
                // Runs on every set, even when nothing changed, so the title always matches the
                // current item.
                this.RefreshTitle();           
            }
        }

        /// <summary>
        /// Refreshes the title.
        /// </summary>
        public void RefreshTitle()
        {
            long? value = this.SelectedAdvertiserId;
            string text = null;
            if (value.HasValue)
            {
                ISecurityItem item = this.GetSecurityItem(value.Value);
                if (item != null)
                {
                    text = item.Name;
                }
            }
            this.RefreshTitle(text);
        }

        /// <summary>
        /// Refreshes the title with the specified title.
        /// </summary>
        /// <param name="title">The title. </param>
        public void RefreshTitle(string title)
        {
            // A null title clears the application button text.
            this.RibbonControl.ApplicationButtonText = title;
        }

        /// <summary>
        /// Gets the form that hosts the ribbon control.
        /// </summary>
        /// <value>The form that hosts the ribbon control.</value>
        public Form HostingForm
        {
            get { return this.RibbonControl.FindForm(); }
        }

        private long? GetItemId(ISecurityItem item)
        {
            if (item == null)
            {
                return null;
            }
            return item.Id;
        }

        private void NotifyDefaultItem(ISecurityItem item, bool isDefault)
        {
            if (item != null)
            {
                item.NotifyDefault(isDefault);
            }
        }

        /// <summary>
        /// Occurs when the SelectedAdvertiserIdChanged property value is changed.
        /// </summary>
        public event EventHandler SelectedAdvertiserIdChanged
        {
            add
            {
                // The lock object is static, so every host instance shares one lock for
                // subscribing and unsubscribing.
                lock (SecurityHost.EventSelectedAdvertiserIdChanged)
                {
                    this.selectedAdvertiserIdChanged += value;
                }
            }
            remove
            {
                lock (SecurityHost.EventSelectedAdvertiserIdChanged)
                {
                    this.selectedAdvertiserIdChanged -= value;
                }
            }
        }

        /// <summary>
        /// Raises the SelectedAdvertiserIdChanged event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected virtual void OnSelectedAdvertiserIdChanged(EventArgs e)
        {
            // Takes a local copy so that a handler removed during the call cannot cause a null
            // dereference.
            EventHandler eh = this.selectedAdvertiserIdChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        #region ISecurityHost Members

        /// <summary>
        /// Gets the security item with the specified id.
        /// </summary>
        /// <param name="id">The id of the item.</param>
        /// <returns>Null if no item related to the specified id can be found; otherwise, 
        /// the item which related to the specified id. </returns>
        public ISecurityItem GetSecurityItem(long id)
        {
            AdvertiserInfo value;
            if (this.cache.TryGetValue(id, out value))
            {
                return value;
            }
            return null;
        }
        #endregion
    }
}
