/*
 * Wraps a hosted control in a DevExpress tab page and exposes it through ITabPage. Assigning
 * Content swaps the single hosted child, sizes the scroll area and docks the control to fill the
 * page. Title and Icon are mirrored onto the page's Text and Image. Each of Title, Icon and
 * CanBeClosed raises its own change event only when the new value differs from the stored one.
 * Subscriptions to those three events go through lock-free compare-and-swap accessors, so handlers
 * can be added or removed from any thread, while the events are raised on whichever thread sets
 * the property.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTab;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ServiceModel.Security;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Common.DXTabContent
{
    public class DXTabPageControl : XtraTabPage, ITabPage
    {
        /// <summary>
        /// Floor for the scroll area: content smaller than this in either dimension still gets a
        /// 100 by 100 scroll minimum.
        /// </summary>
        private Size defaultMinSize = new Size(100, 100);

        /// <summary>
        /// The one hosted child; the Content setter keeps this field and the page's Controls
        /// collection in step.
        /// </summary>
        private Control content;

        private string title;

        private System.Drawing.Image icon;

        private System.ComponentModel.IContainer components;



        public DXTabPageControl()
        {
            InitializeComponent();
        }

        #region ITabPage 成员

        public Control Content
        {
            get
            {
                return this.content;
            }
            set
            {
                // Reassigning the same control does nothing, so it is not removed and re-added.
                if (this.content != value)
                {
                    // The previous child is detached first so the page never hosts two content
                    // controls at once.
                    if (this.content != null)
                    {
                        this.Controls.Remove(this.content);
                    }
                    this.content = value;
                    // Assigning null only removes the old child; AutoScroll and AutoScrollMinSize
                    // keep the values set for the previous content.
                    if (this.content != null)
                    {
                        // The size is read before the control is docked and added, so it is the
                        // control's own size. Example: a control 300 wide and 80 high has a height
                        // under 100, so the minimum becomes 100 by 100; a 400 by 250 control keeps
                        // 400 by 250 and scrolls when the page is smaller.
                        if (content.Size.Height < defaultMinSize.Height || content.Size.Width < defaultMinSize.Width)
                        {
                            AutoScrollMinSize = defaultMinSize;
                        }
                        else
                        {
                            AutoScrollMinSize = content.Size;
                        }
                        AutoScroll = true;

                        // Fill docking makes the control follow the page's display area, which
                        // AutoScrollMinSize keeps at least as large as the minimum, so a smaller
                        // page scrolls instead of squeezing the control.
                        content.Dock = DockStyle.Fill;
                        this.Controls.Add(this.content);
                    }
                }
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                // Strings compare by value, so setting an equal title raises no event; a new title
                // also becomes the tab's caption through Text.
                if (this.title != value)
                {
                    this.title = value;
                    this.Text = this.title;
                    this.OnTitleChanged(EventArgs.Empty);
                }
            }
        }

        private EventHandler titleChanged;

        /// <summary>
        /// Fired when the value of the Title property has changed.
        /// </summary>
        public event EventHandler TitleChanged
        {
            add
            {
                EventHandler oldEventHandler;
                // Lock-free subscribe: build a combined delegate from a snapshot and publish it
                // only if the field still holds that snapshot. If another thread changed it
                // meanwhile, CompareExchange returns the newer value and the loop retries with it.
                EventHandler currentEventHandler = this.titleChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange<EventHandler>(ref this.titleChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }

            remove
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.titleChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    // Same retry loop for unsubscribing; removing a handler that is not subscribed
                    // leaves the list unchanged.
                    EventHandler newEventHandler = (EventHandler)Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange<EventHandler>(ref this.titleChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        public Image Icon
        {
            get
            {
                return icon;
            }
            set
            {
                // Images compare by reference, so a different Image object with identical pixels
                // still counts as a change and replaces the tab image.
                if (this.icon != value)
                {
                    this.icon = value;
                    this.Image = this.icon;
                    this.OnIconChanged(EventArgs.Empty);
                }
            }
        }

        private EventHandler iconChanged;

        /// <summary>
        /// Fired when the value of the Icon property has changed.
        /// </summary>
        public event EventHandler IconChanged
        {
            add
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.iconChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange<EventHandler>(ref this.iconChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }

            remove
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.iconChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange<EventHandler>(ref this.iconChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }




        /// <summary>
        /// Only stored and announced through CanBeClosedChanged; nothing in this class acts on the
        /// value, so closing behaviour is up to listeners.
        /// </summary>
        private bool canBeClosed;
        public bool CanBeClosed
        {
            get
            {
                return this.canBeClosed;
            }
            set
            {
                if (this.canBeClosed != value)
                {
                    this.canBeClosed = value;
                    this.OnCanBeClosedChanged(EventArgs.Empty);
                }
            }
        }

        private EventHandler canBeClosedChanged;

        /// <summary>
        /// Fired when the value of the CanBeClosed property has changed.
        /// </summary>
        public event EventHandler CanBeClosedChanged
        {
            add
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.canBeClosedChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)Delegate.Combine(oldEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange<EventHandler>(ref this.canBeClosedChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }

            remove
            {
                EventHandler oldEventHandler;
                EventHandler currentEventHandler = this.canBeClosedChanged;
                do
                {
                    oldEventHandler = currentEventHandler;
                    EventHandler newEventHandler = (EventHandler)Delegate.Remove(oldEventHandler, value);
                    currentEventHandler = Interlocked.CompareExchange<EventHandler>(ref this.canBeClosedChanged, newEventHandler, oldEventHandler);
                }
                while (currentEventHandler != oldEventHandler);
            }
        }

        #endregion

        /// <summary>
        /// Raises the <see cref="TitleChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> object that contains the event data.</param>
        protected virtual void OnTitleChanged(EventArgs e)
        {
            // Handlers run synchronously on the thread that set Title, after the new value and the
            // page's Text are already updated.
            if (titleChanged != null)
                titleChanged(this, e);
        }

        /// <summary>
        /// Raises the <see cref="IconChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> object that contains the event data.</param>
        protected virtual void OnIconChanged(EventArgs e)
        {
            // Raised only after Image already shows the new icon, so handlers see the page in its
            // updated state.
            if (iconChanged != null)
                iconChanged(this, e);
        }

        /// <summary>
        /// Raises the <see cref="CanBeClosedChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> object that contains the event data.</param>
        protected virtual void OnCanBeClosedChanged(EventArgs e)
        {
            if (canBeClosedChanged != null)
                canBeClosedChanged(this, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer, and before the base page releases its own resources.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region ITabPage 成员


        /// <summary>
        /// The explicit implementation forwards to the page's own Tag, so a value set through
        /// either name is seen through the other.
        /// </summary>
        object ITabPage.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        #endregion
    }
}
