/*
 * Shows a date range as editable "start ~ end" text in a combo box, and lets the user change it by
 * typing or through a popup calendar form opened from the drop-down. Typed text is parsed quietly
 * on every change, and again with warnings on Enter or focus loss. A popup selection is pushed
 * back through SetSelectionRange. Both paths store the range in _startDateTime/_endDateTime,
 * rewrite the text and raise DateSelected and ValueChanged through FireEvents. Rewriting the text
 * can re-enter the parser through TextChanged, so programmatic updates park ValueChanged
 * subscribers in tmpValueChangedHandler and clear isFireDateSelectedAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
namespace VeldaBex.Search.Presentation.Controls
{
    public class DateTimerPicker : UserControl
    {
 
        #region MyRegion
        /// <summary>
        /// 半趕聞鑒軞手
        /// </summary>
        private bool keyCheck;
        /// <summary>
        /// 呤岆睿絞ParseExactㄛ夔倛腔奀潔≠匼尨腔奀潔ㄛ
        /// </summary>


        private bool isMessageBoxShow;

        #endregion

        /// <summary>
        /// Backing delegates for the custom DateSelected and ValueChanged events;
        /// tmpValueChangedHandler holds the ValueChanged subscribers while RemoveFireEvent has them
        /// parked.
        /// </summary>
        private Action dateSelectedHandler;
        private EventHandler valueChangedHandler;
        private EventHandler tmpValueChangedHandler;

        /// <summary>
        /// The popup calendar is created once in the constructor and reused for every drop-down;
        /// ShowDoday and SetLimitedDate forward to it.
        /// </summary>
        private MultiCalenderPickerForm mCalenderPicker;

 
        #region OverriedProperty
        public event Action DateSelected
        {
            add { dateSelectedHandler = (Action)Delegate.Combine(dateSelectedHandler, value); }
            remove { dateSelectedHandler = (Action)Delegate.Remove(dateSelectedHandler, value); }
        }
        #endregion

        #region Property
        private DateTime _startDateTime;
        public DateTime StartDateTime
        {
            get
            {
                // Reads are clamped as well, because the limits can change after the value
                // was stored.
                return _startDateTime > minDateTime ? _startDateTime : minDateTime;
            }
            set
            {
                // A value earlier than minDateTime is stored as minDateTime itself. Unlike
                // SetSelectionRange, the text refresh here does not park ValueChanged subscribers.
                _startDateTime = value > minDateTime ? value : minDateTime;
                ResetDateTimeText();
            }
        }

        private DateTime _endDateTime;
        public DateTime EndDateTime
        {
            get
            {
                // Only the upper bound is applied, so an end earlier than StartDateTime or
                // minDateTime is returned as stored.
                return _endDateTime > maxDateTime ? maxDateTime : _endDateTime;
            }
            set
            {
                _endDateTime = value > maxDateTime ? maxDateTime : value;
                ResetDateTimeText();
            }
        }
 
        /// <summary>
        /// Each picker has its own limits. A new instance starts with 2000-01-01 and
        /// DateTime.MaxValue.
        /// </summary>
        public DateTime minDateTime;
        public DateTime maxDateTime;  
        public bool ShowDoday
        {
            // Delegates straight to the popup form; the setting is held only there.
            get { return mCalenderPicker.ShowToday; }
            set { mCalenderPicker.ShowToday = value; }
        }
        #endregion

        #region encapsulation


        public void SetDorpType(ComboBoxStyle type)
        {
            // Decides whether ResetDateTimeText, SetDateTimeText and SetDateTime write and read
            // Text or only DefaultText; the current range is not re-rendered when the style
            // changes.
            txtDateTimer.DropDownStyle = type;
        }

        /// <summary>
        /// 扢离源筏煦腔楷冞
        /// </summary>
        public void SetSelectionRange(DateTime start, DateTime end)
        {
            // Same clamping as the property setters, but ValueChanged subscribers are parked
            // around the text refresh, so a range set from code does not reach them through the
            // TextChanged path; ResetDateTimeText itself holds back DateSelected.
            _startDateTime = start > minDateTime ? start : minDateTime;
            _endDateTime = end > maxDateTime ? maxDateTime : end;
            RemoveFireEvent();
            ResetDateTimeText();
            ResetFireEvent();
        }

        /// <summary>
        /// ヶ蹈楷冞岆瘁沭璃陔崝庰
        /// </summary>
        public void SetSelectionRange(DateTime start, DateTime end, bool onEvent)
        {
            _startDateTime = start > minDateTime ? start : minDateTime;
            _endDateTime = end > maxDateTime ? maxDateTime : end;
            // DateSelected is held back here. ValueChanged handlers are parked as well when
            // onEvent is false.
            if (!onEvent) RemoveFireEvent();
            isFireDateSelectedAction = false;
            ResetDateTimeText();
            isFireDateSelectedAction = true;
            if (!onEvent) ResetFireEvent();
        }
        /// <summary>
        /// Cleared while the control rewrites its own text, so FireEvents skips DateSelected for
        /// those updates.
        /// </summary>
        bool isFireDateSelectedAction = true;
        /// <summary>
        /// 郔隴妏蚚秪隙
        /// </summary>
        private void RemoveFireEvent()
        {
            // With no subscribers nothing is moved, so a set that is already parked is not
            // overwritten with null.
            if (valueChangedHandler != null)
            {
                tmpValueChangedHandler = valueChangedHandler;
                valueChangedHandler = null;
            }
        }
        /// <summary>
        /// 輶陔崝奻⑹璃
        /// </summary>
        private void ResetFireEvent()
        {
            // Restores only when something is parked and no handler was added to ValueChanged in
            // the meantime; otherwise the parked delegates stay in tmpValueChangedHandler.
            if (tmpValueChangedHandler != null && this.valueChangedHandler == null)
            {
                valueChangedHandler = tmpValueChangedHandler;
                tmpValueChangedHandler = null;
            }
        }
        /// <summary>
        /// 扢离笭啣狟腔楷冞
        /// </summary>
        private void ResetDateTimeText()
        {
            isFireDateSelectedAction = false;
            // ToShortDateString follows the current culture and drops the time of day; SetDateTime
            // parses the text back with that same culture. In a month/day/year culture the text
            // reads "M/d/yyyy ~ M/d/yyyy".
            string strName = _startDateTime.ToShortDateString() + RangeSeparator + _endDateTime.ToShortDateString();
            // A DropDownList combo box does not take free text, so in that mode only DefaultText
            // receives the range.
            if (txtDateTimer.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                txtDateTimer.DefaultText = strName;
            }
            else
            {
                txtDateTimer.DefaultText = txtDateTimer.Text = strName;
            }
            isFireDateSelectedAction = true;
        }

        /// <summary>
        /// 扢离諉諳睿笭啣狟腔楷冞
        /// </summary>
        public void SetDateTimeText(string text)
        {
            // Writes the text as given without parsing or parking subscribers; if this raises
            // TextChanged, SetDateTime(false) tries to parse it, and text that does not parse
            // leaves the stored range unchanged.
            if (txtDateTimer.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                txtDateTimer.DefaultText = text;
            }
            else
            {
                txtDateTimer.DefaultText = txtDateTimer.Text = text;
            }
        }
        #endregion

        #region Constructor
        public DateTimerPicker()
            : base()
        {
            InitializeComponent();
            // The default lower limit. _endDateTime is left at default(DateTime), so EndDateTime
            // reads DateTime.MinValue until a range is set.
            minDateTime = new DateTime(2000, 1, 1, 0, 0, 0);
            maxDateTime = DateTime.MaxValue;
            _startDateTime = minDateTime;
            mCalenderPicker = new MultiCalenderPickerForm();
            // Popup range changes come back through
            // mCalenderPicker_multiCalenderDateSelectChanged, and the popup's own DateSelected is
            // relayed unchanged.
            mCalenderPicker.multiCalenderDateSelectChanged += mCalenderPicker_multiCalenderDateSelectChanged;
            mCalenderPicker.DateSelected += mCalenderPicker_DateSelected;
            this.RightToLeft = RightToLeft.No;
        }

        void mCalenderPicker_DateSelected()
        {
            // Raised only when a handler is subscribed; FireEvents also calls this, guarded by
            // isFireDateSelectedAction.
            if (dateSelectedHandler != null)
                dateSelectedHandler();
        }

        /// <summary>
        /// 俴隙刲坻
        /// </summary>
        void mCalenderPicker_multiCalenderDateSelectChanged(object sender, EventArgs e)
        {
            // Arguments of any other type are ignored. The range is applied with subscribers
            // parked, then FireEvents raises DateSelected and ValueChanged with the clamped range,
            // the same path typed input takes.
            DateTimeChangeEventArgs dateTimeChangeEvent = e as DateTimeChangeEventArgs;
            if (dateTimeChangeEvent == null) return;
            SetSelectionRange(dateTimeChangeEvent.StartDateTime, dateTimeChangeEvent.EndDateTime);
            ResetFireEvent();
            FireEvents();            
        }


        #endregion


        #region Event


        #region Event Trigger



        /// <summary>
        /// 狟跪俴隙奀
        /// </summary>
        private System.Drawing.Point CalculateLocation(Size sSizeOfForm)
        {
            // PointToScreen treats Location as a client offset, so subtracting Location again
            // gives the screen position of the control's own top-left corner. Adding Height places
            // the popup directly under the control.
            System.Drawing.Point curLocation = this.PointToScreen(this.Location);
            curLocation = new System.Drawing.Point(curLocation.X - this.Location.X, curLocation.Y + this.Height - this.Location.Y);

            // Only the primary screen's working area is checked. Example: control bottom at Y 720,
            // control height 20, popup height 300, working-area height 1000; 720 + 300 = 1020 >
            // 1000, so Y becomes 720 - 20 - 300 = 400 and the popup ends at the control's top
            // edge.
            if (curLocation.Y + sSizeOfForm.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                curLocation = new Point(curLocation.X, curLocation.Y - this.Height - sSizeOfForm.Height);
            }

            // Horizontally the popup is kept between 0 and the working-area width, shifting left
            // when its right edge would pass it.
            if (curLocation.X < 0)
            {
                curLocation = new Point(0, curLocation.Y);
            }
            else if (curLocation.X + sSizeOfForm.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                curLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width - sSizeOfForm.Width, curLocation.Y);
            }
            return curLocation;
        }




        #endregion
        [Browsable(true)]
        public event EventHandler ValueChanged
        {
            // Subscriptions always go to valueChangedHandler, even while earlier subscribers are
            // parked, and a non-null value there keeps ResetFireEvent from restoring the parked
            // ones.
            add { this.valueChangedHandler = (EventHandler)Delegate.Combine(valueChangedHandler, value); }
            remove { this.valueChangedHandler = (EventHandler)Delegate.Remove(valueChangedHandler, value); }
        }
        private event EventHandler tmpValueChanged
        {
            add { this.tmpValueChangedHandler = (EventHandler)Delegate.Combine(tmpValueChangedHandler, value); }
            remove { this.tmpValueChangedHandler = (EventHandler)Delegate.Remove(tmpValueChangedHandler, value); }
        }
        private void FireEvents()
        {
            // isFireDateSelectedAction is false while ResetDateTimeText runs, so a TextChanged
            // raised by that rewrite parses the text without reporting DateSelected.
            if (isFireDateSelectedAction)
                mCalenderPicker_DateSelected();
            if (this.valueChangedHandler != null)
            {
                // The arguments carry the stored fields, which the callers have already limited to
                // minDateTime and maxDateTime.
                this.valueChangedHandler(this, new DateTimeChangeEventArgs(_startDateTime, _endDateTime));
            }
        }
        private void ShowCalenderPickerForm()
        {
            mCalenderPicker.Location = CalculateLocation(mCalenderPicker.Size);
            mCalenderPicker.Show();
            RemoveFireEvent();
            // The popup gets the clamped getter values, so it opens on the range as limited by
            // minDateTime and maxDateTime.
            mCalenderPicker.SetDateRange(StartDateTime, EndDateTime);
            ResetFireEvent();

            mCalenderPicker.BringToFront();
        }

        private void txtDateTimer_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit without warnings; partial or invalid input is ignored, and the
            // stored range stays as it was until the text parses.
            SetDateTime(false);
        }

        /// <summary>
        /// Parses the "start ~ end" text and, if it is valid and inside the limits, stores it and
        /// fires the events. With showException false every failure returns quietly; with true it
        /// warns and restores the text from the stored range. The parsed start lands in endTime and
        /// the parsed end in startTime.
        /// </summary>
        private void SetDateTime(bool showException)
        {
            string strInputText = "";
            if(txtDateTimer.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                strInputText= txtDateTimer.Text.Trim();
            }
            else
            {
                strInputText = txtDateTimer.DefaultText.Trim();
            }
            if (string.IsNullOrEmpty(strInputText))
            {
                if (showException)
                {
                    ShowWarningMessage(SR.CalendarInputDateTimeIsInvalid);
                    ResetDateTimeText();
                }
                return;
            }
            // Splits at the first '~' and trims both halves, so spacing around it is optional.
            // Text without a '~' in DropDownList mode is dropped without a warning even when
            // showException is true.
            int rangeFlagIndex = strInputText.IndexOf('~');
            string strInput = strInputText.Trim();
            if (rangeFlagIndex < 0)
            {
                if (showException && txtDateTimer.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    ShowWarningMessage(SR.CalendarInputDateTimeIsInvalid);
                    ResetDateTimeText();
                }
                return;
            }
            try
            {

                string strStart = strInput.Substring(0, rangeFlagIndex).Trim();
                string strEnd = strInput.Substring(rangeFlagIndex + 1, strInput.Length - rangeFlagIndex - 1).Trim();
                DateTime startTime;
                DateTime endTime;
                bool needChange = false;
                // A part ending in "31" that does not parse has those two characters replaced by
                // "30", so a 31st typed for a 30-day month becomes the 30th, and needChange marks
                // the text for rewriting. A part that still fails, such as a 31st of February,
                // makes DateTime.Parse throw into the catch block.
                if (strStart.EndsWith("31") && !DateTime.TryParse(strStart, out endTime))
                {
                    strStart = strStart.Substring(0, strStart.Length - 2) + "30";
                    needChange = true;
                }
                if (strEnd.EndsWith("31") && !DateTime.TryParse(strEnd, out startTime))
                {
                    strEnd = strEnd.Substring(0, strEnd.Length - 2) + "30";
                    needChange = true;
                }
                endTime = DateTime.Parse(strStart);
                startTime = DateTime.Parse(strEnd);
            
                // Checks run in this order: start after end, start before minDateTime, end after
                // maxDateTime. The first failure stops processing with the stored range unchanged.
                // Equal start and end are accepted.
                if (endTime > startTime)
                {
                    if (showException)
                    {
                        ShowWarningMessage(SR.StartDataLessThanEndDataError);
                        ResetDateTimeText();
                    }
                    return;
                }
                if (endTime < minDateTime)
                {
                    if (showException)
                    {
                        ShowWarningMessage(SR.StartDataLessThanMinDateTime(minDateTime.ToShortDateString()));
                        ResetDateTimeText();
                    }
                    return;
                }
                if (startTime > maxDateTime)
                {
                    if (showException)
                    {
                        ShowWarningMessage(SR.EndDataGreaterThanMaxDateTime(maxDateTime.ToShortDateString()));
                        ResetDateTimeText();
                    }
                    return;
                }
                // The bounds were just checked, so the parsed values are stored as they are.
                _startDateTime = endTime < minDateTime ? minDateTime : endTime;
                _endDateTime = startTime > maxDateTime ? maxDateTime : startTime;
                if (needChange)
                {
                    // Rewrites the text so the box shows the corrected day instead of the typed
                    // 31st.
                    ResetDateTimeText();
                }
                // Fires for every accepted parse, including text identical to the current range.
                FireEvents();
            }
            catch (Exception)
            {
                // Any exception in the block, including a FormatException from DateTime.Parse, is
                // handled as invalid input.
                if (showException)
                {
                    ResetDateTimeText();
                    ShowWarningMessage(SR.CalendarInputDateTimeIsInvalid);
                }
                return;
            }

        }

        private void ShowWarningMessage(string message)
        {
            // The flag stays true for the duration of the Show call, so a LostFocus reaching
            // txtDateTimer_Leave meanwhile does not validate and warn again.
            isMessageBoxShow = true;
            SageMessageBox.Show(message, SR.CommonWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            isMessageBoxShow = false;
        }

        private void txtDateTimer_Leave(object sender, EventArgs e)
        {
            // Skipped during an Enter-key validation or while a warning is up, so a focus change
            // they cause does not start a second validation.
            if (keyCheck == false && !isMessageBoxShow)
                SetDateTime(true);
        }

        private void txtDateTimer_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter validates with warnings; keyCheck keeps a LostFocus raised during that
            // validation from checking the same text again.
            if (e.KeyCode == Keys.Return)
            {
                keyCheck = true;
                SetDateTime(true);
                keyCheck = false;
            }
        }

        
        #endregion

        #region Desinger
        public void SetLimitedDate(DateTime minTime, DateTime maxTime)
        {
            // Affects only this picker. Stored values are not re-clamped, but the getters clamp on
            // read.
            minDateTime = minTime;
            maxDateTime = maxTime;
            // Forwarded so the popup calendar applies the same limits.
            mCalenderPicker.SetLimitedDate(minTime, maxTime);
        }

        /// <summary>
        /// SetDateTime splits on the '~' alone, so the spaces only affect display.
        /// </summary>
        private static string RangeSeparator = " ~ ";

        #endregion

        #region Designer 
        private System.ComponentModel.Container components = null;
        private NoListCombox txtDateTimer;

        /// <summary>
        /// Focus-out validation is driven by LostFocus, and DropDown opens the popup calendar
        /// instead of a list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimerPicker));
            this.txtDateTimer = new VeldaBex.Search.Presentation.Controls.NoListCombox();
            this.SuspendLayout();
            // 
            // txtDateTimer
            // 
            resources.ApplyResources(this.txtDateTimer, "txtDateTimer");
            this.txtDateTimer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txtDateTimer.FormattingEnabled = true;
            this.txtDateTimer.Name = "txtDateTimer";
            this.txtDateTimer.LostFocus += new System.EventHandler(this.txtDateTimer_Leave);
            this.txtDateTimer.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDateTimer_PreviewKeyDown);
            this.txtDateTimer.DropDown += new System.EventHandler(this.m_oBtnShowTimeSelector_Click);
            this.txtDateTimer.TextChanged += new System.EventHandler(this.txtDateTimer_TextChanged);
            // 
            // DateTimerPicker
            // 
            this.Controls.Add(this.txtDateTimer);
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(148, 19);
            this.Name = "DateTimerPicker";
            this.ResumeLayout(false);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void m_oPnlBackground_Click(object sender, EventArgs e)
        {
            // Opens the popup the same way the combo box's DropDown does.
            ShowCalenderPickerForm();
        }

        private void m_oPnlBackground_Paint(object sender, PaintEventArgs e)
        {
        }


        #endregion

        private void m_oBtnShowTimeSelector_Click(object sender, EventArgs e)
        {
            ShowCalenderPickerForm();
        }

        private void m_oHourForm_Deactivate(object sender, EventArgs e)
        {
           
        }
    }
}
