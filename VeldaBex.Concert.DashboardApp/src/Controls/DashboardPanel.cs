/*
 * Provides the shared base for dashboard summary panels: a 30-pixel tinted title strip holding a
 * lazily built white bold title label, plus a one-pixel line docked at the top. Callers pass data
 * through InjectParam and dates through ResetDateRange, then call RefreshData, which runs the
 * subclass's BindingCore; those stored values are what BindingCore works from. CalcControlPosition
 * helps subclasses place the next control to the right of the controls already in a panel.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Reporting.Controls;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using Label = System.Windows.Forms.Label;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    internal abstract class DashboardPanel : HeadPanel<Panel, Control>, ISummaryControl
    {
        #region Private Field

        private Label titleLable;
        #endregion


        #region Init
        public DashboardPanel()
        {
        }

        /// <summary>
        /// The base setup runs first, and only then is the separator line added to this panel's
        /// controls.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            this.Controls.Add(CreateLine());
        }

        protected override Panel CreateHeadControl()
        {
            Panel titlePanel = new Panel
            {
                Height = 30,
                BackColor = System.Drawing.Color.FromArgb(142, 175, 218),
                Padding = new Padding(2)
            };
            // Reading TitleLabel here creates and styles the label on first use, so the head panel
            // always gets a styled label.
            titlePanel.Controls.Add(this.TitleLabel);
            TitleLabel.BringToFront();
            return titlePanel;
        }
        #endregion

        #region ISummaryControl
        public List<AccountSummaryDataCollection> PerformanceData { get; protected set; }
        protected DateTime StartDate { get; set; }
        protected DateTime EndDate { get; set; }
        public virtual void ResetDateRange(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }
        #endregion

        #region Common Generate Method


        protected virtual Control CreateLine()
        {
            return new Label
            {
                Dock = DockStyle.Top,
                BackColor = System.Drawing.Color.FromArgb(82, 112, 174),
                Height = 1
            };
        }

        /// <summary>
        /// Scans every child and uses the largest right edge plus a 2-pixel gap as X, while Y stays
        /// 4. With children at Left 2 Width 50 and Left 60 Width 30, X becomes max(54, 92) = 92. An
        /// empty panel gives (2, 4).
        /// </summary>
        protected static System.Drawing.Point CalcControlPosition(Panel control)
        {
            System.Drawing.Point controlStart = new System.Drawing.Point(2, 4);
            if (control.Controls.Count > 0)
            {
                int temp;
                foreach (Control childControl in control.Controls)
                {
                    temp = childControl.Left + childControl.Width + 2;
                    if (controlStart.X < temp)
                        controlStart.X = temp;
                }
            }
            return controlStart;
        }
        #endregion

        #region Public Field

        public virtual string Text
        {
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }

        public Label TitleLabel
        {
            get
            {
                // The label is created once and then reused. InitializeTitleLable is virtual, so
                // subclasses can change the styling applied when it is created.
                if (titleLable == null)
                {
                    titleLable = new Label();
                    InitializeTitleLable(titleLable);
                }
                return titleLable;
            }
        }

        protected virtual void InitializeTitleLable(Label label)
        {
            label.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            label.ForeColor = System.Drawing.Color.White;
            label.Dock = DockStyle.Left;
            label.Width = 70;
            // Only the left padding becomes 20; the other three sides keep their current values.
            label.Padding = new Padding(20, label.Padding.Top, label.Padding.Right, label.Padding.Bottom);
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
        #endregion

        public virtual void InjectParam(List<AccountSummaryDataCollection> data)
        {
            PerformanceData = data;
        }

        public virtual void RefreshData()
        {
            BindingCore();
        }

        protected abstract void BindingCore();
    }

}
