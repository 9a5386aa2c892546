/*
 * Adds an active files drop-down button to a skinned DevExpress tab control header and passes its
 * clicks up to the control. The control swaps in its own view info registrator, which builds the
 * custom control and header view infos. The header view info uses a button panel that can create
 * the active files button. A click goes from the control view info's OnHeaderButtonClick to its
 * ActiveFilesButtonClick event, then to the control, then to the public ActiveFilesButtonClick
 * delegate.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraBars;

namespace VeldaBex.Concert.Common.DXTabContent
{
    public class MyXtraTabControl : XtraTabControl
    {
        bool headerShowActiveFilesButton;
        /// <summary>
        /// A plain delegate field, not an event; its sender is the view info that raised the click,
        /// not this control.
        /// </summary>
        public Action<object, ActiveFilesButtonClickEventArgs> ActiveFilesButtonClick;

        public MyXtraTabControl()
        {
        }

        protected override void CheckInfo()
        {
            // Needs the base class to have a private instance field named view; otherwise GetField
            // returns null and SetValue throws.
            FieldInfo f = typeof(XtraTabControl).GetField("view", BindingFlags.NonPublic | BindingFlags.Instance);
            f.SetValue(this, new MySkinViewInfoRegistrator());
            if (ViewInfo != null) ViewInfo.ResetDefaultAppearances();
            // The registrator has to be in place before CreateView, so the new view info is a
            // MySkinTabControlViewInfo.
            CreateView();
        }

        protected override void CreateView()
        {
            if (ViewInfo != null)
            {
                // Unhooking first means that calling CreateView again never leaves the same view
                // info with two subscriptions.
                ViewInfo.ActiveFilesButtonClick -= OnActiveFilesButtonClick;
            }
            base.CreateView();
            // The cast ViewInfo is null unless the registrator built a MySkinTabControlViewInfo,
            // so this line relies on the swap in CheckInfo.
            ViewInfo.ActiveFilesButtonClick += OnActiveFilesButtonClick;
        }

        protected virtual BarCheckItem CreateMenuItem(XtraTabPage page)
        {
            BarCheckItem item = new BarCheckItem();
            item.Caption = page.Text;
            // The page itself is kept in Tag, so code handling the item can get back to the page.
            item.Tag = page;
            return item;
        }

        public PopupMenu ActiveFilesPopupMenu
        {
            get
            {
                if (activeFilesPopupMenu == null)
                {
                    // Reading PopupBarManager here creates the bar manager on first use, so the
                    // menu and manager are built together and reused afterward.
                    activeFilesPopupMenu = new PopupMenu() { Manager = PopupBarManager };
                }
                return activeFilesPopupMenu;
            }
        }
        PopupMenu activeFilesPopupMenu;

        public BarManager PopupBarManager
        {
            get
            {
                if (popupBarManager == null)
                {
                    popupBarManager = new BarManager() { Form = this };
                }
                return popupBarManager;
            }
        }
        BarManager popupBarManager;

        protected virtual void OnActiveFilesButtonClick(object sender, ActiveFilesButtonClickEventArgs e)
        {
            if (ActiveFilesButtonClick != null) ActiveFilesButtonClick(sender, e);
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new MySkinTabControlViewInfo ViewInfo
        {
            get { return base.ViewInfo as MySkinTabControlViewInfo; }
        }
    }

    public class MySkinViewInfoRegistrator : SkinViewInfoRegistrator
    {
        public MySkinViewInfoRegistrator()
            : base()
        {
        }

        public override DevExpress.XtraTab.ViewInfo.BaseTabHeaderViewInfo CreateHeaderViewInfo(DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo viewInfo)
        {
            return new MySkinTabHeaderViewInfo(viewInfo);
        }

        public override DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo CreateViewInfo(DevExpress.XtraTab.IXtraTab tabControl)
        {
            return new MySkinTabControlViewInfo(tabControl);
        }
    }

    public class MySkinTabControlViewInfo : DevExpress.XtraTab.ViewInfo.SkinTabControlViewInfo
    {
        public MySkinTabControlViewInfo(DevExpress.XtraTab.IXtraTab tabControl) : base(tabControl) { }

        protected override void OnHeaderButtonClick(DevExpress.XtraTab.Buttons.TabButtonInfo button)
        {
            base.OnHeaderButtonClick(button);
            // The base handling runs first; the event is raised only for the active files button
            // type.
            if (button.ButtonType == TabButtonType.ActiveFiles)
            {
                OnActiveFilesButtonClick(new ActiveFilesButtonClickEventArgs(button));
            }
        }

        public event EventHandler<ActiveFilesButtonClickEventArgs> ActiveFilesButtonClick;
        
        protected virtual void OnActiveFilesButtonClick(ActiveFilesButtonClickEventArgs ea)
        {
            if (ActiveFilesButtonClick != null)
                ActiveFilesButtonClick(this, ea);
        }

    }

    public class MySkinTabHeaderViewInfo : DevExpress.XtraTab.ViewInfo.SkinTabHeaderViewInfo
    {
        public MySkinTabHeaderViewInfo(DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo viewInfo)
            : base(viewInfo)
        {
        }

        protected override TabButtonsPanel CreateHeaderButtons()
        {
            return new MyTabButtonsPanel(this.ViewInfo);
        }

        protected override System.Drawing.Size CalcButtonsSize(TabButtons btns)
        {
            System.Drawing.Size res = base.CalcButtonsSize(btns);
            // When the base returns an empty size, the buttons are measured directly with the
            // current graphics.
            if (res == System.Drawing.Size.Empty)
            {
                res = this.Buttons.CalcSize(this.GraphicsInfo.Graphics);
            }

            return res;
        }

    }

    public class MyTabButtonsPanel : TabButtonsPanel
    {
        public MyTabButtonsPanel(DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo tabViewInfo)
            : base(tabViewInfo)
        {

        }

        public override void CreateButtons(TabButtons buttons)
        {
            // While the inherited keepButtons counter is positive, the current buttons stay as
            // they are and the requested flags are ignored.
            if (keepButtons > 0) return;
            Buttons.Clear();
            // Next, Prev, ActiveFiles and Close are created here, in that order.
            if ((buttons & TabButtons.Next) != 0) Buttons.Add(CreateButton(TabButtonType.Next));
            if ((buttons & TabButtons.Prev) != 0) Buttons.Add(CreateButton(TabButtonType.Prev));
            if ((buttons & TabButtons.ActiveFiles) != 0) Buttons.Add(CreateButton(TabButtonType.ActiveFiles));
            if ((buttons & TabButtons.Close) != 0) Buttons.Add(CreateButton(TabButtonType.Close));
        }


        protected override TabButtonInfo CreateButton(TabButtonType button)
        {
            if (button == TabButtonType.ActiveFiles)
            {
                // A horizontal header gets a DropDown glyph and any other orientation gets Down.
                DevExpress.XtraEditors.Controls.ButtonPredefines res = Orientation == TabOrientation.Horizontal ?
                    DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown :
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Down;
                 // Only the active files button is built here; every other button type comes from
                 // the base panel.
                 TabButtonInfo info =  new TabButtonInfo(new DevExpress.XtraEditors.Controls.EditorButton(res), 
                     button);

                return info;
            }
            return base.CreateButton(button);
        }

        public MyXtraTabControl TabControl
        {
            get
            {
                // Null when the panel belongs to a tab control that is not a MyXtraTabControl.
                return TabViewInfo.TabControl as MyXtraTabControl;
            }
        }
    }

    public class ActiveFilesButtonClickEventArgs : EventArgs
    {
        TabButtonInfo clickedButtonInfo;
        /// <summary>
        /// The event args only carry the clicked button's info.
        /// </summary>
        public ActiveFilesButtonClickEventArgs(TabButtonInfo button)
        {
            clickedButtonInfo = button;
        }

        public TabButtonInfo ButtonInfo
        {
            get { return clickedButtonInfo; }
        }
    }

}
