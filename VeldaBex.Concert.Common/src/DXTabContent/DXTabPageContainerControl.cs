/*
 * Wraps a tab control in a user control and keeps three things in step: its own list of tab pages,
 * the tab control's pages, and a drop-down popup menu with one check item per page. CreateTabPage
 * builds a page from content and places it after a given page or at the end. RemoveTabPage unhooks
 * the page, drops its menu link and selects a neighbouring page. Selection changes reported by the
 * tab control pass through xtraTabControl_SelectedPageChanged, which updates activePage and the
 * menu check marks and raises ActivePageChanged unless suppressed. BeginUpdate and EndUpdate pause
 * redraw and hold back auto-selection of new pages, so they must be paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTab.Buttons;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using VeldaBex.Concert.Core;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.Common.DXTabContent {
	public class DXTabPageContainerControl : UserControl {
		#region Fields
		private MyXtraTabControl myxtraTabControl;
		private List<DXTabPageControl> tabPages = new List<DXTabPageControl>();
		private BarManager myBarManager;
		/// <summary>
		/// Set only inside AddTabPage, so that selection changes caused by inserting a page do not
		/// raise ActivePageChanged when fireEvent is false.
		/// </summary>
		private bool supressEvent;
		/// <summary>
		/// Icons are appended here and removed only by Clear, so each menu item's ImageIndex keeps
		/// pointing at its own icon.
		/// </summary>
		private ImageList list = new ImageList();
		private ITabPage activePage;
		/// <summary>
		/// Nesting depth of BeginUpdate; while above zero, CreateTabPage neither selects nor
		/// refreshes.
		/// </summary>
		private int updateCounter = 0;
		private IContainer components;
		#endregion

		public DXTabPageContainerControl() {
			this.InitializeComponent();
			this.myxtraTabControl = new MyXtraTabControl();
			this.myxtraTabControl.TabPages.Clear();
			this.Controls.Clear();
			this.Controls.Add(myxtraTabControl);
			this.myxtraTabControl.Dock = DockStyle.Fill;
			this.myxtraTabControl.CustomHeaderButtons.Clear();
			CustomHeaderButton btn = new CustomHeaderButton();
			btn.Kind = ButtonPredefines.DropDown;
			myxtraTabControl.CustomHeaderButtons.Add(btn);
			this.myxtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl_SelectedPageChanged);
			myxtraTabControl.ActiveFilesButtonClick = this.OnActiveFilesButtonClick;
		}

		protected void OnActiveFilesButtonClick(object sender, ActiveFilesButtonClickEventArgs e) {
			Point p;
			Rectangle r = e.ButtonInfo.Bounds;
			// Opens the menu at the bottom-left corner of the drop-down button, converted to
			// screen coordinates.
			p = new Point(r.X, e.ButtonInfo.Bounds.Bottom);
			myxtraTabControl.ActiveFilesPopupMenu.ShowPopup(myxtraTabControl.PointToScreen(p));
		}

		public event EventHandler ActivePageChanged;
		private void OnActivePageChanged(EventArgs e) {
			if(this.ActivePageChanged != null) {
				this.ActivePageChanged(this, e);
			}
		}

		public ITabPage ActivePage {
			get { return this.activePage; }
			set {
				// After assignment, the tab control's SelectedPageChanged handler writes
				// activePage back from the real selection. Setting null clears only the field and
				// leaves the tab control's selection as it was.
				if (this.activePage != value) {
					this.activePage = value;
					if (this.activePage != null) {
						// A value that is not an XtraTabPage becomes null here.
						this.myxtraTabControl.SelectedTabPage = this.activePage as DevExpress.XtraTab.XtraTabPage;
					}
				}
			}
		}

		public List<DXTabPageControl> TabPages {
			get { return tabPages; }
		}

		public DXTabPageControl CreateTabPage(ICustomContent content, bool canBeClosed, Control pageContent, DXTabPageControl afterPage, bool fireEvent) {
			DXTabPageControl newTab = new DXTabPageControl();
			newTab.Content = pageContent;
			newTab.Title = content.Title;
			newTab.CanBeClosed = canBeClosed;
			newTab.Dock = DockStyle.Fill;
			newTab.Icon = content.SmallImage;
#pragma warning disable 612,618
			newTab.Tag = ((IApp)content).AppId;
#pragma warning restore 612,618
			DXTabPageControl page = newTab;
			// If afterPage sits at position 2, the new page is inserted at 3; a null afterPage, or
			// one not in the list, gives -1, which means append.
			int index = afterPage == null || !this.tabPages.Contains(afterPage) ? -1 : this.tabPages.IndexOf(afterPage) + 1;
			AddTabPage(index, page, fireEvent);
			if (this.updateCounter == 0) {
				if (this.ActivePage == null) {
					this.ActivePage = page;
				} else {
					this.Refresh();
				}
			}
			return page;
		}

		private void AddTabPage(int pageIndex, DXTabPageControl page, bool fireEvent) {
			// Inserting the first page can make the tab control raise SelectedPageChanged, which
			// reads this flag; it is reset once the insertion is done.
			this.supressEvent = !fireEvent;
			HookTabPageEvents(page);
			BarCheckItem item = new BarCheckItem();
			item.Tag = page;
			item.Caption = page.Title;
			item.ItemClick += new ItemClickEventHandler(item_ItemClick);
			if (page.Icon != null) {
				this.list.Images.Add(page.Icon);
				// The icon just added is the last image, so its index is Count - 1.
				item.ImageIndex = this.list.Images.Count - 1;
			}
			myxtraTabControl.PopupBarManager.Images = list;
			this.myxtraTabControl.ActiveFilesPopupMenu.AddItem(item);
			// The same index is used for both collections so that positions in tabPages match the
			// tab control's pages.
			if (pageIndex == -1) {
				this.myxtraTabControl.TabPages.Add(page);
				this.tabPages.Add(page);
			} else {
				this.myxtraTabControl.TabPages.Insert(pageIndex, page);
				this.tabPages.Insert(pageIndex, page);
			}
			this.supressEvent = false;
		}

		public void RemoveTabPage(DXTabPageControl page) {
			if (page != null) {
				int index = this.tabPages.IndexOf(page);
				if (index >= 0) {
					UnhookTabPageEvents(page);
					this.tabPages.RemoveAt(index);
					this.myxtraTabControl.TabPages.Remove(page);
					// Only the first link tagged with the page is removed; the loop stops right
					// after, so it does not keep iterating the changed collection.
					foreach (BarCheckItemLink link in myxtraTabControl.ActiveFilesPopupMenu.ItemLinks) {
						if (link.Item.Tag as DXTabPageControl == page) {
							myxtraTabControl.ActiveFilesPopupMenu.RemoveLink(link);
							break;
						}
					}
					// With 3 pages, removing index 2 leaves Count 2, so index 1 is selected;
					// removing index 0 selects the page that moved to 0; removing the only page
					// gives -1 and null.
					if (this.tabPages.Count == index) {
						index--;
					}
					this.ActivePage = (index >= 0 ? this.tabPages[index] : null);
				}
			}
		}

		public void Clear() {
			// Detached so that emptying the tab pages does not run the selection handler; it is
			// attached again at the end.
			this.myxtraTabControl.SelectedPageChanged -=xtraTabControl_SelectedPageChanged;
			foreach (DXTabPageControl p in this.tabPages) {
				UnhookTabPageEvents(p);
				p.Content = null;
			}
			this.myxtraTabControl.TabPages.Clear();
			this.myxtraTabControl.ActiveFilesPopupMenu.ItemLinks.Clear();
			this.list.Images.Clear();
			this.tabPages.Clear();
			this.ActivePage = null;
			this.myxtraTabControl.SelectedPageChanged += xtraTabControl_SelectedPageChanged;
		}


		void HookTabPageEvents(DXTabPageControl page) {
			page.TitleChanged += page_TitleChanged;
			page.IconChanged += page_Changed;
			page.CanBeClosedChanged += page_Changed;
		}

		void page_TitleChanged(object sender, EventArgs e) {
			DXTabPageControl page = (DXTabPageControl)sender;
			foreach (BarItem item in myxtraTabControl.PopupBarManager.Items) {
				if (item.Tag as DXTabPageControl == page) {
					item.Caption = page.Title;
					break;
				}
			}
			this.Refresh();
		}

		void UnhookTabPageEvents(DXTabPageControl page) {
			page.TitleChanged -= page_TitleChanged;
			page.IconChanged -= page_Changed;
			page.CanBeClosedChanged -= page_Changed;
		}

		void page_Changed(object sender, EventArgs e) {
			DXTabPageControl page = (DXTabPageControl)sender;
			foreach (BarItem item in myxtraTabControl.PopupBarManager.Items) {
				// Only clears the image when the icon became null; a new icon is not added to the
				// image list.
				if (item.Tag as DXTabPageControl == page && page.Icon == null) {
					item.ImageIndex = -1;
					break;
				}
			}
			this.Refresh();
		}

		public void BeginUpdate() {
			if (this.IsHandleCreated) {
				if (this.updateCounter == 0) {
					// wParam 0 stops painting, and only the outermost call sends it. Without a
					// handle the counter is not changed either.
					Win32.SendMessage(this.Handle, Win32.WM_SETREDRAW, 0, 0);
				}
				this.updateCounter++;
			}
		}

		public void EndUpdate() {
			if (this.IsHandleCreated) {
				if (this.updateCounter > 0) {
					this.updateCounter--;
				}
				if (this.updateCounter == 0) {
					// A nonzero wParam turns painting back on, and Invalidate(true) repaints child
					// controls too.
					Win32.SendMessage(this.Handle, Win32.WM_SETREDRAW, -1, 0);
					this.Invalidate(true);
				}
			}
		}

		void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
			this.activePage = this.myxtraTabControl.SelectedTabPage as DXTabPageControl;
			foreach (BarCheckItemLink link in myxtraTabControl.ActiveFilesPopupMenu.ItemLinks) {
				// Every link added by AddTabPage wraps a BarCheckItem.
				var item = link.Item as BarCheckItem;
				item.Checked = link.Item.Tag == this.activePage;
			}
			// The menu check marks are updated even when the event is suppressed; only the event
			// and the refresh are skipped.
			if (!this.supressEvent) {
				this.OnActivePageChanged(EventArgs.Empty);
				this.Refresh();
			}
		}

		void xtraTabControl_MouseClick(object sender, MouseEventArgs e) {
		}

		void item_ItemClick(object sender, ItemClickEventArgs e) {
			// Menu item tags hold their pages, so clicking an item selects that page.
			this.ActivePage = e.Item.Tag as DXTabPageControl;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DXTabPageContainerControl));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "DXTabPageContainerControl";
			this.ResumeLayout(false);
		}
	}
}
