/*
 * Shows either a date or a null text in a combo-box-style control; a left click opens a month
 * calendar in a ToolStripDropDown instead of a native list. The cleared flag is the shared state:
 * when it is set, Text shows NullText, and otherwise Text is the calendar's selected date in
 * FormatString. Picking a date or pressing the calendar's clear button sets cleared, closes the
 * drop-down (whose Closed handler refreshes Text through ShowText) and raises OnValueChanged, then
 * ValueChanged. The Datetime setter applies the same rules without the drop-down.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Concert.Design.Properties;
using VeldaBex.Concert.Design.Date;

namespace VeldaBex.Concert.Design
{

    public class NullableCalendar : VeldaBex.Search.Presentation.Controls.CComboBox
    {
        /// <summary>
        /// Win32 message numbers for a left-button press and a left-button double-click; WndProc
        /// intercepts both.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;

        private const int WM_LBUTTONDBLCLK = 0x203;

        /// <summary>
        /// Handlers receive only the event args, with no sender.
        /// </summary>
        public delegate void ValueChangedEventHandler(EventArgs e);

        public event ValueChangedEventHandler ValueChanged;

        public delegate void OnValueChangedEventHandler(EventArgs e);

        /// <summary>
        /// An empty hook for subclasses. It runs before ValueChanged on each change path, and in
        /// the Datetime setter it runs before the new date is stored.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {

        }

        private Bitmap _arrowClickImage = VeldaBex.Concert.Design.Properties.Resources.arrow;
        private Bitmap _arrowLivedImage = VeldaBex.Concert.Design.Properties.Resources.arrow;
        private Bitmap _arrowHowerImage = VeldaBex.Concert.Design.Properties.Resources.arrow;
        private int _buttonWidth = 33;

        private string nullText = "None";
        private string formatString = "MM/dd/yyyy";
        /// <summary>
        /// When the null button is shown, any date later than this one counts as no date; see the
        /// Datetime setter and DateSelected.
        /// </summary>
        private DateTime noEndDate = new DateTime(2037, 12, 30);

        private MouseStyle _mouseStyle = MouseStyle.MouseLived;

        private System.ComponentModel.IContainer components;

        [Description("显示空按钮")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public bool ShowNullControl
        {
            get { return monthCalendarNullable.ShowNullControl; }
            set { monthCalendarNullable.ShowNullControl = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Appearance")]
        public Bitmap ArrowClickImage
        {
            get { return _arrowClickImage; }
            set { _arrowClickImage = value; }
        }

        [Description("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Bitmap ArrowLivedImage
        {
            get { return _arrowLivedImage; }
            set { _arrowLivedImage = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Appearance")]
        public Bitmap ArrowHowerImage
        {
            get { return _arrowHowerImage; }
            set { _arrowHowerImage = value; }
        }

        [Description("按钮宽度")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set { _buttonWidth = value; }
        }

        /// <summary>
        /// Checked is the inverse of cleared. Setting it rewrites Text at once, to NullText when
        /// false or to the calendar's current date in FormatString when true, without raising
        /// ValueChanged.
        /// </summary>
        public bool Checked
        {
            get { return !cleared; }
            set
            {
                cleared = !value;
                if (cleared)
                {
                    Text = nullText;
                }
                else
                {
                    Text = Datetime.ToString(FormatString);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("点击null后显示的文本")]
        public string NullText
        {
            get { return nullText; }
            set { nullText = value; }
        }

        public string FormatString
        {
            get
            {
                return formatString;
            }
            set { formatString = value; }
        }

        /// <summary>
        /// Assigned text is shown as it is and marks the control cleared, so Checked reads false.
        /// Closing the drop-down later replaces that text with NullText.
        /// </summary>
        public string CustomFormat
        {
            get { return Text; }
            set
            {
                Text = value;
                cleared = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("选中的日期")]
        public DateTime Datetime
        {
            // While the control is cleared, this may return today, because ShowText and
            // ShowDropDown reset the calendar to the current date.
            get { return monthCalendarNullable.monthCalendar1.SelectionStart; }
            set
            {
                OnValueChanged(EventArgs.Empty);
                if (ShowNullControl)
                {
                    // Only the date parts are compared, and the test is strictly greater. For
                    // example, assigning the NoEndDate day itself keeps the control checked, while
                    // the following day clears it and shows NullText.
                    cleared = value.Date > this.NoEndDate.Date;
                }
                else
                {
                    cleared = false;
                }
                monthCalendarNullable.monthCalendar1.SetDate(value);
                ShowText();
                // ShowText resets a cleared calendar to today, so the stored date is set again.
                monthCalendarNullable.monthCalendar1.SetDate(value);
                if (ValueChanged != null)
                {
                    ValueChanged(EventArgs.Empty);
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Keeps the base class's DefaultText in step with the displayed text.
                this.DefaultText = value;
            }
        }

        public DateTime NoEndDate
        {
            get { return noEndDate; }
            set { noEndDate = value; }
        }

        /// <summary>
        /// True when the control holds no date; ShowText, ShowDropDown and Checked all read it.
        /// </summary>
        private bool cleared;

        [DllImport("user32.dll ")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll ")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// The values mirror the Win32 button state flags returned in COMBOBOXINFO.
        /// </summary>
        private enum ComboBoxButtonState
        {
            STATE_SYSTEM_NONE = 0,
            STATE_SYSTEM_INVISIBLE = 0x00008000,
            STATE_SYSTEM_PRESSED = 0x00000008,
        }

        /// <summary>
        /// The layout matches the Win32 RECT (left, top, right, bottom), so it can be marshaled
        /// inside ComboBoxInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(int left, int top, int right, int bottom)
            {
                this.Left = left;
                this.Top = top;
                this.Right = right;
                this.Bottom = bottom;
            }

            public RECT(Rectangle rect)
            {
                this.Left = rect.Left;
                this.Top = rect.Top;
                this.Right = rect.Right;
                this.Bottom = rect.Bottom;
            }

            public Rectangle Rect
            {
                get
                {
                    // For example, Left 10 and Right 30 give a width of 20.
                    return new Rectangle(this.Left, this.Top, this.Right - this.Left, this.Bottom - this.Top);
                }
            }

            public Size Size
            {
                get
                {
                    return new Size(this.Right - this.Left, this.Bottom - this.Top);
                }
            }

            public static RECT FromXYWH(int x, int y, int width, int height)
            {
                return new RECT(x, y, x + width, y + height);
            }

            public static RECT FromRectangle(Rectangle rect)
            {
                return new RECT(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }

        /// <summary>
        /// The field order and types mirror Win32 COMBOBOXINFO so that GetComboBoxInfo can fill the
        /// structure in place.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ComboBoxInfo
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public ComboBoxButtonState stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }

        [DllImport("user32.dll")]
        private static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

        protected MonthCalendarNullable monthCalendarNullable = null;
        private ToolStripDropDown dropDown = null;
        private ToolStripControlHost calendarHost = null;

        private ComboBoxInfo GetComboBoxInfo()
        {
            ComboBoxInfo info = new ComboBoxInfo();
            // Win32 requires cbSize to be set to the structure's size before the call.
            info.cbSize = Marshal.SizeOf(info);
            GetComboBoxInfo(this.Handle, ref info);
            return info;
        }

        private Rectangle GetDropDownButtonRect()
        {
            ComboBoxInfo info = this.GetComboBoxInfo();
            // The mouse handlers compare rcButton with points in client coordinates.
            return info.rcButton.Rect;
        }

        public NullableCalendar()
        {
            this.InitializeComponent();
            monthCalendarNullable = new MonthCalendarNullable();
            dropDown = new ToolStripDropDown();
            // The host wraps the calendar so a ToolStripDropDown can show it as an item; with
            // AutoSize off, the host stays at the calendar's size.
            calendarHost = new ToolStripControlHost(monthCalendarNullable);
            calendarHost.AutoSize = false;
            calendarHost.Size = new Size(monthCalendarNullable.Width, monthCalendarNullable.Height);
            dropDown.Items.Add(calendarHost);

            // Closing the drop-down by any route refreshes Text; a picked date closes it through
            // DateSelected.
            dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
            monthCalendarNullable.monthCalendar1.DateSelected += new DateRangeEventHandler(DateSelected);

            this.ShowNullControl = true;
            this.monthCalendarNullable.ShowNullControl = true;
            this.monthCalendarNullable.CleanBtn.Click += new System.EventHandler(this.CleanBtn_Click);


            this.MouseDown += new MouseEventHandler(NullableCalendar_MouseDown);
            this.MouseMove += new MouseEventHandler(NullableCalendar_MouseMove);
            this.MouseHover += new EventHandler(NullableCalendar_MouseHover);
        }

        void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.ShowText();
        }

        private void ShowText()
        {
            // When cleared, the calendar is also reset to today; otherwise Text becomes the
            // selected date in FormatString.
            if (!cleared)
            {
                Text = monthCalendarNullable.monthCalendar1.SelectionStart.ToString(FormatString);
            }
            else
            {
                Text = NullText;
                monthCalendarNullable.monthCalendar1.SetDate(DateTime.Now);
            }
        }

        private void DateSelected(Object sender, DateRangeEventArgs e)
        {
            if (ShowNullControl)
            {
                // Same no-end-date rule as the Datetime setter; without the null button, picking a
                // date always sets the field.
                cleared = monthCalendarNullable.monthCalendar1.SelectionStart.Date > this.NoEndDate.Date;
            }
            else
            {
                cleared = false;
            }
            OnValueChanged(EventArgs.Empty);
            // Closing raises dropDown_Closed, which rewrites Text before any ValueChanged handler
            // runs.
            dropDown.Close();
            if (ValueChanged != null)
            {
                ValueChanged(EventArgs.Empty);
            }
        }

        private void ShowDropDown()
        {
            if (dropDown != null)
            {
                // A click while the drop-down is open closes it, so each click toggles the
                // drop-down.
                if (dropDown.Visible)
                {
                    dropDown.Close();
                }
                else
                {
                    DateTime d = DateTime.Now;
                    // Seeds the calendar from the displayed text when it parses as a date;
                    // NullText or any other text that fails to parse leaves the calendar's
                    // selection unchanged.
                    if (DateTime.TryParse(this.Text, out d))
                        monthCalendarNullable.monthCalendar1.SetDate(d);
                    // A cleared control opens on today even if its text parsed.
                    if (this.cleared)
                        monthCalendarNullable.monthCalendar1.SetDate(DateTime.Now);
                    this.monthCalendarNullable.ShowNullControl = this.ShowNullControl;
                    this.monthCalendarNullable.CleanBtn.IsChecked = this.cleared;

                    Point p = new Point(0, this.Height);
                    // Opens above the control when the space below it on the primary screen's
                    // working area is smaller than the drop-down. For example, with a working area
                    // 1040 high, the control's bottom at screen Y 1000 and a drop-down 200 high,
                    // 40 < 200, so it shows 200 pixels above the control's top.
                    if (Screen.PrimaryScreen.WorkingArea.Height - this.PointToScreen(p).Y < dropDown.Height)
                    {
                        dropDown.Show(this, 0, -(dropDown.Height));
                    }
                    else
                    {
                        dropDown.Show(this, 0, this.Height);
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Left presses and double-clicks are consumed here and never reach base.WndProc, so
            // the native list never opens and the calendar drop-down toggles instead.
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                ShowDropDown();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.calendarHost.Dispose();
                this.dropDown.Dispose();
                // Handlers are removed using new delegate instances; this works because delegate
                // removal compares target and method.
                this.dropDown.Closed -= new ToolStripDropDownClosedEventHandler(dropDown_Closed);
                this.monthCalendarNullable.monthCalendar1.DateSelected -= new DateRangeEventHandler(DateSelected);
                this.monthCalendarNullable.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Each item is measured as tall as the calendar host.
            e.ItemHeight = this.calendarHost.Height;
        }

        private void CleanBtn_Click(object sender, EventArgs e)
        {
            // Closing after setting cleared makes ShowText show NullText and reset the calendar to
            // today, and then both change notifications run.
            cleared = true;
            dropDown.Close();
            OnValueChanged(EventArgs.Empty);
            if (ValueChanged != null)
                this.ValueChanged(EventArgs.Empty);
        }

        #region 重绘控件

        private void NullableCalendar_MouseHover(object sender, EventArgs e)
        {
            Rectangle rect = GetDropDownButtonRect();
            // Control.MousePosition is in screen coordinates, so it is converted to client
            // coordinates before the bounds test against the button rectangle.
            Point point = Control.MousePosition;
            point = this.PointToClient(point);
            if (rect.Location.X < point.X)
                if (rect.Location.X + rect.Width > point.X)
                    if (rect.Location.Y < point.Y)
                        if (rect.Location.Y + rect.Height > point.Y)
                        {
                            _mouseStyle = MouseStyle.MouseHower;
                            return;
                        }

            _mouseStyle = MouseStyle.MouseLived;
        }

        private void NullableCalendar_MouseMove(object sender, MouseEventArgs e)
        {

            // e.Location is already in client coordinates, which matches the button rectangle.
            if (GetDropDownButtonRect().Contains(e.Location))
            {
                _mouseStyle = MouseStyle.MouseHower;
            }
            else
            {
                _mouseStyle = MouseStyle.MouseLived;
            }
        }

        private void NullableCalendar_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press sets the click style, whether or not it lands on the button.
            _mouseStyle = MouseStyle.MouseClick;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marking every key press as handled blocks typed characters, so the text changes only
            // through the calendar or the properties.
            e.Handled = true;
        }

        #endregion

        /// <summary>
        /// Creates the component container; nothing is added to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private enum MouseStyle
        {
            MouseClick, MouseLived, MouseHower
        }


    }

}
