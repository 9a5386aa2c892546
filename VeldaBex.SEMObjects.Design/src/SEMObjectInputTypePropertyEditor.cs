/*
 * Edits one property of the selected SEM objects in a Windows Forms text box, as a string, a
 * decimal, a float or a double. Callers first configure the mode, placeholder texts, property name
 * and length limit with SetControlBaseValue, then pass the selection to SetSource. SetSource reads
 * the property through a lazily resolved PropertyDescriptor and shows either its value or a grey
 * placeholder. When focus leaves, when Enter is pressed or when ReportCurrentValue is called, the
 * text is parsed, rounded to two decimals and range-checked, then compared with the last committed
 * value kept in the previous* fields. Only a real change raises ValueChanged. Background colour
 * follows read-only state, focus and the errors given to SetErrorInfo, and WndProc can cap typed
 * or pasted input by its encoded byte count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Linq;
using VeldaBex.Shared.CultureChanger;
using VeldaBex.Search.Presentation.Controls;


namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Derives from TextBox, so editing itself is the standard text box behaviour; the overrides
    /// below hook enter, text change, leave, the Enter key, enabled and read-only changes, and raw
    /// window messages.
    /// </summary>
    public class SEMObjectInputTypePropertyEditor : TextBox
    {
        /// <summary>
        /// Optional formatter for the single-selection placeholder; GetDefaultDisplayText calls it
        /// with the active object and turns a null result into an empty string.
        /// </summary>
        public delegate string DefaultSingleDisplayFunc (SEMObjectBase semObj);
        /// <summary>
        /// Multi-selection counterpart, called with the whole SEMObjects list when the selection
        /// mode is Multiple or All.
        /// </summary>
        public delegate string DefaultMultipleDisplayFunc (IList<SEMObjectBase> semObjs);

        //空正数
        private static readonly decimal DEFAULT_DECIMAL_NUMBER = 0;
        //最大正数
        private static readonly decimal MAX_LIMIT = 999999999999.99M;
        //默认小数点位数
        private const int DEFAULT_DECIMAL_DIGIT = 2;
        //空浮点数
        private const float DEFAULT_FLOAT_NUMBER = 0;
        //空双精度浮点数
        private const double DEFAULT_DOUBLE_NUMBER = 0;
        //最大双精度浮点数
        private const double MAX_DOUBLE_LIMIT = 9999999999.99;

        #region Context Menu Constant
        /// <summary>
        /// Of these message numbers, WndProc acts only on WM_CHAR and WM_PASTE, and only while
        /// MaxByteLength is non-zero.
        /// </summary>
        private const int WM_CONTEXTMENU = 0x7B;
        private const int WM_CHAR = 0x0102;
        private const int WM_CUT = 0x0300;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;
        private const int WM_CLEAR = 0x0303;
        private const int WM_UNDO = 0x0304;
        #endregion

        /// <summary>
        /// Set by GetCurrentValueNum when text fails to parse or breaks a limit, cleared at the
        /// start of OnLeave, and read first by IsInvalidInput so a rejected entry is never passed
        /// to ValueChanged.
        /// </summary>
        private bool isTypeError = false;
        /// <summary>
        /// True while the control writes Text itself, so OnTextChanged does not treat that write as
        /// user typing.
        /// </summary>
        private bool ignoreEvent = false;
        /// <summary>
        /// Selects the parse branch in GetCurrentValueNum, the comparison in IsInvalidInput and
        /// whether OnTextChanged tracks every keystroke.
        /// </summary>
        private EditorMode controlEditorMode;
        /// <summary>
        /// Selection being edited; SetSource replaces null with an empty SelectedObject, so later
        /// members can read its SelectMode and ActiveObject.
        /// </summary>
        private SelectedObject sourceSEMObjects;
        /// <summary>
        /// Filled on first read of Descriptor and cleared by SetControlBaseValue when the property
        /// name changes.
        /// </summary>
        private PropertyDescriptor descriptor;

        /// <summary>
        /// Encoding used to count bytes against MaxByteLength; when null, GetByteLength falls back
        /// to GB2312.
        /// </summary>
        private System.Text.Encoding encoding;

        /// <summary>
        /// Public hooks read by GetDefaultDisplayText; either may be left null, and the matching
        /// fixed display text is then used.
        /// </summary>
        public DefaultSingleDisplayFunc DefaultSingleDisplayFunction;
        public DefaultMultipleDisplayFunc DefaultMultipleDisplayFunction;

        #region [public]public method
        private System.Text.Encoding Encoding
        {
            get { return this.encoding; }
            set { this.encoding = value; }
        }
        #endregion

        #region [private]private member

        #region 验证控件相关
        /// <summary>
        /// Last list given to SetErrorInfo, kept so CultureChangedHandler can rebuild the tooltip
        /// in the new culture.
        /// </summary>
        private SEMObjectPropertyErrorResultList errorCollection;
        private ToolTip toolTip;
        #endregion

        /// <summary>
        /// 焦点引入之前输入的值
        /// </summary>
        private string previousString;
        /// <summary>
        /// The last committed value in each numeric form, all written together by
        /// UpdatePreviousValue; only the one matching the editor mode carries the value, and the
        /// others hold the zero defaults.
        /// </summary>
        private decimal previousNumber;
        private float previousFloatNumber;
        private double previousDoubleNumber;

        #endregion

        #region [public]public member

        #region BackColor

        /// <summary>
        /// Background palette used by the SetBackColor methods: grey for read-only or disabled,
        /// light blue while focused, pink with a validation error, and a stronger pink when focused
        /// with an error.
        /// </summary>
        readonly Color ENTER_COLOR = Color.FromArgb(230, 244, 249);
        readonly Color DEFAULT_BACK_COLOR = Color.FromArgb(255, 255, 255);
        readonly Color READONLY_BACK_COLOR = Color.FromArgb(240, 240, 240);
        readonly Color ENTER_DEFAULT_BACK_COLOR = Color.FromArgb(230, 244, 249);
        readonly Color WITH_ERROR_BACK_COLOR = Color.FromArgb(255, 221, 224);
        readonly Color ENTER_WITH_ERROR_BACK_COLOR = Color.FromArgb(255, 185, 185);


        #endregion

        // Property descriptor of this editor target.
        public PropertyDescriptor Descriptor
        {
            // Resolved from the active object and PropertyName on first use, so
            // SetControlBaseValue and SetSource must run before the first read.
            get
            {
                if (descriptor == null)
                {
                    descriptor = SEMObjectComponent.GetPropertyThreadSafe(
                        this.sourceSEMObjects.ActiveObject,
                        this.PropertyName);
                }

                return descriptor;
            }
        }
        // Property name of this editor target.
        public string PropertyName { get; private set; }
        //Editor or TextBox's default text when Single select mode
        public string DefaultSingleDisplayText { get; set; }
        //Editor or TextBox's default text when Multiple select mode
        public string DefaultMultiDisplayText { get; set; }
        /// <summary>
        /// Current string.
        /// </summary>
        public string CurrentString
        {
            get
            {
                // A null value or one with empty text gives an empty string; any other value gives
                // its text with surrounding spaces trimmed.
                if (this.currentValue == null || string.IsNullOrEmpty(this.currentValue.ToString()))
                {
                    return string.Empty;
                }
                else
                {
                    return this.currentValue.ToString().Trim();
                }
            }
        }
        /// <summary>
        /// Holds a string after SetSource, UpdateSource or typing in String mode; after OnLeave in
        /// a numeric mode it holds a decimal, float, double or null.
        /// </summary>
        object currentValue;
        public object CurrentValue
        {
            get
            {
                return this.currentValue;
            }
        }

        /// <summary>
        /// When true, a numeric value of zero or less is reported as null, and IsInvalidInput
        /// compares formatted text rather than numbers.
        /// </summary>
        public bool AllowNullValue { get; set; }

        /// <summary>
        ///  自定义TextBox的初始化默认值方法，Func<SEMObjectBase, string>
        /// </summary>
        public Func<SEMObjectBase, string> GetSignDefaultValueFunc { get; set; }

        /// <summary>
        /// Raised by OnValueChanged with this control, PropertyName and the new value, and only
        /// after IsInvalidInput found a change worth committing.
        /// </summary>
        public event Action<object, string, object> ValueChanged;

        /// <summary>
        /// Both callbacks receive PropertyName: FocusedCallback after base.OnEnter, LeavedCallback
        /// after base.OnLeave.
        /// </summary>
        public event Action<string> FocusedCallback;

        public event Action<string> LeavedCallback;

        //this var use at float editor.
        public float? MaxFloat { get; set; }
        /// <summary>
        /// Bounds checked by IsAllowableFloat after rounding to two places; a value outside them is
        /// rejected and the previous float is kept.
        /// </summary>
        public float? MinFloat { get; set; }

        /// <summary>
        /// Set by SetErrorInfo; decides the error background colours and whether the tooltip is
        /// shown.
        /// </summary>
        [DefaultValue(false)]
        public bool HasValidationError { get; set; }

        [DefaultValue(null)]
        public string[] ErrorMessages { get; set; }
        #endregion

        #region ]public method[
        /// <summary>
        /// The culture subscription made here is removed again in Dispose.
        /// </summary>
        public SEMObjectInputTypePropertyEditor()
        {
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.SubscribeCultureChangedEvent();
        }

        /// <summary>
        /// Overloads without an editor mode use EditorMode.String; overloads without a length pass
        /// 0, which switches the byte limit off in WndProc and RealText.
        /// </summary>
        public void SetControlBaseValue(string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength)
        {
            this.SetControlBaseValue(EditorMode.String, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength);
        }

        public void SetControlBaseValue(string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength, System.Text.Encoding encoding)
        {
            this.SetControlBaseValue(EditorMode.String, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength, encoding);
        }

        public void SetControlBaseValue(EditorMode editorMode, string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName)
        {
            this.SetControlBaseValue(editorMode, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, 0);
        }

        public void SetControlBaseValue(EditorMode editorMode, string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength)
        {
            this.SetControlBaseValue(editorMode, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength, null);
        }

        public void SetControlBaseValue(EditorMode editorMode, string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength, System.Text.Encoding enCoding)
        {
            // The cached descriptor is dropped only when a different, non-empty property name was
            // set before, so Descriptor then resolves the new property on its next read.
            if (!String.IsNullOrEmpty(this.PropertyName) && this.PropertyName != propertyName)
            {
                this.descriptor = null;
            }

            this.controlEditorMode = editorMode;
            this.DefaultSingleDisplayText = defaultSingleDisplayText;
            this.DefaultMultiDisplayText = defaultMultiDisplayText;
            this.PropertyName = propertyName;
            // The same number serves as the byte limit checked in WndProc and as the TextBox
            // character limit.
            this.MaxByteLength = maxLength;
            this.MaxLength = maxLength;
            this.Encoding = enCoding;
        }

        /// <summary>
        /// Must follow SetControlBaseValue, because GetEditorText reads through Descriptor and
        /// formats by the editor mode.
        /// </summary>
        public void SetSource(SelectedObject source)
        {
            this.sourceSEMObjects = source ?? new SelectedObject();

            this.currentValue = this.GetEditorText();
            this.InitializeControl();
        }

        /// <summary>
        /// Shows the given text as the current value without reading the source object;
        /// InitializeControl still parses it in numeric modes and stores it as the previous value.
        /// </summary>
        public void UpdateSource(string displayText)
        {
            this.currentValue = displayText;
            this.InitializeControl();
        }

        /// <summary>
        /// Commits the current text as if focus had left: ValueChanged fires when the value
        /// changed, and Leave handlers and LeavedCallback still run, with null as the event data.
        /// </summary>
        public void ReportCurrentValue()
        {
            this.OnLeave(null);
        }

        /// <summary>
        /// Chooses the colour from the current state only: read-only or disabled first, then focus,
        /// then whether a validation error is present.
        /// </summary>
        private void SetBackColor()
        {
            Action action = () =>
                            {
                                if (this.ReadOnly || !this.Enabled)
                                {
                                    this.BackColor = READONLY_BACK_COLOR;
                                }
                                else if (this.Focused)
                                {
                                    if (this.HasValidationError)
                                        this.BackColor = ENTER_WITH_ERROR_BACK_COLOR;
                                    else
                                        this.BackColor = ENTER_DEFAULT_BACK_COLOR;
                                }
                                else
                                {
                                    if (this.HasValidationError)
                                        this.BackColor = WITH_ERROR_BACK_COLOR;
                                    else
                                        this.BackColor = DEFAULT_BACK_COLOR;
                                }
                            };

            // From another thread the colour is posted with BeginInvoke, so it is applied later on
            // the UI thread rather than before this method returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Used by OnEnter, where Focused may not yet be true, so isEntering stands in for focus;
        /// entering while unfocused gives the strong error pink with an error and plain white
        /// without one.
        /// </summary>
        private void SetBackColorWithEntering(bool isEntering)
        {
            Action action = () =>
                            {
                                if (this.ReadOnly || !this.Enabled)
                                {
                                    this.BackColor = READONLY_BACK_COLOR;
                                }
                                else if (this.Focused || isEntering)
                                {
                                    if (this.HasValidationError)
                                        this.BackColor = ENTER_WITH_ERROR_BACK_COLOR;
                                    else if (this.Focused)
                                        this.BackColor = ENTER_DEFAULT_BACK_COLOR;
                                    else
                                        this.BackColor = DEFAULT_BACK_COLOR;
                                }
                                else if (!this.Focused && !isEntering)
                                {
                                    if (this.HasValidationError)
                                        this.BackColor = WITH_ERROR_BACK_COLOR;
                                    else
                                        this.BackColor = DEFAULT_BACK_COLOR;
                                }
                                else
                                {
                                    this.BackColor = DEFAULT_BACK_COLOR;
                                }
                            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Used by OnLeave, where the control can still report Focused; isLeaving forces the
        /// resting colours, pink with an error and white without.
        /// </summary>
        private void SetBackColor(bool isLeaving)
        {
            Action action = () =>
                {
                    if (this.ReadOnly || !this.Enabled)
                    {
                        this.BackColor = READONLY_BACK_COLOR;
                    }
                    else if (this.Focused && this.HasValidationError && !isLeaving)
                    {
                        this.BackColor = ENTER_WITH_ERROR_BACK_COLOR;
                    }
                    else if (!this.Focused || isLeaving)
                    {
                        if (this.HasValidationError)
                            this.BackColor = WITH_ERROR_BACK_COLOR;
                        else
                            this.BackColor = DEFAULT_BACK_COLOR;
                    }
                    else if (this.Focused && !isLeaving)
                    {
                        this.BackColor = ENTER_DEFAULT_BACK_COLOR;
                    }
                    else
                    {
                        this.BackColor = DEFAULT_BACK_COLOR;
                    }
                };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Both overrides keep the grey read-only colour in step with the Enabled and ReadOnly
        /// properties.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.SetBackColor();
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            this.SetBackColor();
        }
        #endregion

        #region ]Private method[
        /// <summary>
        /// Marshals with Invoke rather than BeginInvoke, so text, colour and Enabled are set before
        /// the calling method continues.
        /// </summary>
        private void InitializeControl()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.InitializeControl));
                return;
            }

            this.ignoreEvent = true;

            // Re-parses the current value into the previous* fields; in a numeric mode, text that
            // does not parse shows an error message box here as well.
            this.UpdatePreviousValue(this.currentValue.ToString());

            // An empty value shows the grey placeholder only while the control is unfocused, so a
            // user who is editing never finds placeholder text in the box.
            if (string.IsNullOrEmpty(this.previousString) && !this.Focused)
            {
                this.Text = this.GetDefaultText();
                this.ForeColor = Color.Gray;
            }
            else
            {
                this.Text = this.previousString;
                this.ForeColor = Color.Black;
            }

            // A selection mode of None disables the editor; every other mode enables it.
            this.Enabled = sourceSEMObjects.SelectMode == SourceMode.None ? false : true;

            this.ignoreEvent = false;
        }

        /// <summary>
        /// Null becomes empty text; in Float mode the value is unboxed as a float and formatted to
        /// two places first, so 3.5f becomes "3.50", which means the value must be a float or null
        /// in that mode.
        /// </summary>
        private void UpdatePreviousValue(object processValue)
        {
            if (processValue == null)
            {
                UpdatePreviousValue(string.Empty);
                return;
            }

            if (this.controlEditorMode == EditorMode.Float)
            {
                this.UpdatePreviousValue(((float)processValue).ToString("0.00"));
            }
            else
            {
                this.UpdatePreviousValue(processValue.ToString());
            }
        }

        /// <summary>
        /// Parses the text through GetCurrentValueNum and stores all four results as the last
        /// committed value that later edits are compared with.
        /// </summary>
        public void UpdatePreviousValue(string processString)
        {
            this.GetCurrentValueNum(processString,
                out this.previousString,
                out this.previousNumber,
                out this.previousFloatNumber,
                out this.previousDoubleNumber);
        }

        /// <summary>
        /// Returns the property text, or the placeholder text when the property is empty.
        /// </summary>
        private string GetDisplayText()
        {
            var result = this.GetEditorText();

            if (string.IsNullOrEmpty(result))
            {
                result = this.GetDefaultText();
            }

            return result;
        }

        /// <summary>
        /// Only a single selection reads the property; multiple, all or none give empty text, so
        /// the placeholder is shown instead.
        /// </summary>
        private string GetEditorText()
        {
            string result = null;

            if (this.sourceSEMObjects.SelectMode == SourceMode.Single)
            {
                var value = this.Descriptor.GetValue(this.sourceSEMObjects.ActiveObject);

                result = value == null ? string.Empty
                    : this.controlEditorMode == EditorMode.Float ? ((float)value).ToString("0.00") : value.ToString();

                // Without AllowNullValue a stored zero is shown as empty, but only text exactly
                // equal to "0" is cleared; a Float value is formatted to "0.00" first and so is
                // never cleared here.
                if (!this.AllowNullValue && this.controlEditorMode != EditorMode.String)
                {
                    if (result == DEFAULT_DECIMAL_NUMBER.ToString())
                    {
                        result = string.Empty;
                    }
                }
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Single uses GetSignDefaultValueFunc when it is set and DefaultSingleDisplayText
        /// otherwise; Multiple and All use DefaultMultiDisplayText; None or no source gives empty
        /// text.
        /// </summary>
        public virtual string GetDefaultText()
        {
            if (this.sourceSEMObjects == null)
            {
                return string.Empty;
            }

            switch (this.sourceSEMObjects.SelectMode)
            {
                case SourceMode.Single:
                    if (this.GetSignDefaultValueFunc != null)
                        return this.GetSignDefaultValueFunc(this.sourceSEMObjects.ActiveObject);
                    return this.DefaultSingleDisplayText;
                case SourceMode.Multiple:
                case SourceMode.All:
                    return this.DefaultMultiDisplayText;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Second placeholder source, built from the display delegates; GetCurrentValueNum removes
        /// text equal to either this or GetDefaultText, so both kinds of placeholder read as empty
        /// input.
        /// </summary>
        protected virtual string GetDefaultDisplayText()
        {
            if (this.sourceSEMObjects == null)
            {
                return string.Empty;
            }

            switch (this.sourceSEMObjects.SelectMode)
            {
                case SourceMode.Single:
                    if (this.DefaultSingleDisplayFunction != null && this.sourceSEMObjects != null)
                    {
                        var result = this.DefaultSingleDisplayFunction(this.sourceSEMObjects.ActiveObject);

                        return result == null ? string.Empty : result;
                    }
                    else
                        return this.DefaultSingleDisplayText;
                case SourceMode.Multiple:
                case SourceMode.All:
                    if (this.DefaultMultipleDisplayFunction != null && this.sourceSEMObjects != null)
                    {
                        var result = this.DefaultMultipleDisplayFunction(this.sourceSEMObjects.SEMObjects);

                        return result == null ? string.Empty : result;
                    }
                    else
                        return this.DefaultMultiDisplayText;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Parses the box text and decides what OnLeave and OnTextChanged store as the current
        /// value.
        /// </summary>
        private object GetCurrentValueNum()
        {

            string currentStr;
            decimal currentNumber;
            float currentFloatNumber;
            double currentDoubleNumber;

            this.GetCurrentValueNum(this.Text,
                out currentStr,
                out currentNumber,
                out currentFloatNumber,
                out currentDoubleNumber);
            // Example in Number mode with empty text: the parse yields 0, so with AllowNullValue
            // the result is null, and without it the result is 0m; in multi-edit empty text is
            // null, and any other text gives its value whatever its sign.
            Func<bool, object, object> getValue = (leZero, actualValue) =>
            {
                if (this.IsMultiEdit())
                {
                    if (string.IsNullOrEmpty(currentStr))
                    {
                        return null;
                    }
                    else
                    {
                        return actualValue;
                    }
                }

                if (this.AllowNullValue)
                {
                    if (leZero)
                    {
                        return null;
                    }
                }

                return actualValue;
            };
            switch (this.controlEditorMode)
            {
                case EditorMode.Number:
                    return getValue(currentNumber <= 0, currentNumber);
                case EditorMode.Float:
                    return getValue(currentFloatNumber <= 0, currentFloatNumber);
                case EditorMode.Double:
                    return getValue(currentDoubleNumber <= 0, currentDoubleNumber);
                default:
                    // String mode returns the trimmed text with placeholder text removed, never
                    // null.
                    return currentStr;
            }
        }


        /// <summary>
        /// Trims the text, removes placeholder text, then fills the output for the editor mode and
        /// sets the others to zero; in numeric modes currentString is the two-decimal text of the
        /// parsed number.
        /// </summary>
        protected virtual void GetCurrentValueNum(string processString,
            out string currentString,
            out decimal currentNumber,
            out float currentFloatNumber,
            out double currentDoubleNumber)
        {
            processString = processString.Trim();

            // Without this, placeholder text would be parsed as a number and could be reported as
            // a value.
            if (processString == this.GetDefaultDisplayText() || processString == this.GetDefaultText())
            {
                processString = string.Empty;
            }

            decimal tempCurrentNumber;
            if (this.controlEditorMode == EditorMode.Number && !string.IsNullOrEmpty(processString))
            {
                // When TryParse fails it leaves 0, so after the message box the value becomes
                // 0.00; above MAX_LIMIT the previous number is kept instead, and only this upper
                // bound is checked.
                if (!decimal.TryParse(processString, out tempCurrentNumber))
                {
                    this.isTypeError = true;
                    SageMessageBox.Show(SR.InputEditor_Validation_Currency(processString),
                        SR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (tempCurrentNumber > MAX_LIMIT)
                {
                    this.isTypeError = true;
                    SageMessageBox.Show(SR.InputEditor_Validation_Currency(processString),
                        SR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    tempCurrentNumber = this.previousNumber;
                }

                // Rounds half away from zero to two places, so 1.005 becomes 1.01 and
                // currentString becomes "1.01".
                currentNumber = Math.Round(tempCurrentNumber,
                    DEFAULT_DECIMAL_DIGIT,
                    MidpointRounding.AwayFromZero);
                currentString = currentNumber.ToString("0.00");
                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;
            }
            else if (this.controlEditorMode == EditorMode.Float && !string.IsNullOrEmpty(processString))
            {
                float value = 0f;

                // A float that fails to parse, or falls outside MinFloat and MaxFloat, keeps
                // previousFloatNumber after the message box.
                if (!IsAllowableFloat(processString, out value))
                {
                    this.isTypeError = true;

                    SageMessageBox.Show(SR.InputEditor_Validation_Currency(processString),
                        SR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    currentFloatNumber = this.previousFloatNumber;
                }
                else
                {
                    currentFloatNumber = value;
                }

                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;

                // The float is widened to double before formatting, so the text shows the
                // two-decimal rounding of the stored float.
                currentString = ((double)currentFloatNumber).ToString("0.00");
            }
            else if (this.controlEditorMode == EditorMode.Double && !string.IsNullOrEmpty(processString))
            {
                double tempDoubleNumber;

                // Follows the Number pattern: a parse failure leaves 0, and a value above
                // MAX_DOUBLE_LIMIT reverts to previousDoubleNumber.
                if (!double.TryParse(processString, out tempDoubleNumber))
                {
                    this.isTypeError = true;

                    SageMessageBox.Show(SR.InputEditor_Validation_Currency(processString),
                        SR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (tempDoubleNumber > MAX_DOUBLE_LIMIT)
                {
                    this.isTypeError = true;

                    SageMessageBox.Show(SR.InputEditor_Validation_Currency(processString),
                        SR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    tempDoubleNumber = this.previousDoubleNumber;
                }
                // Rounds half away from zero to two places, then converts back to double through
                // its string form.
                currentDoubleNumber = double.Parse(Math.Round(tempDoubleNumber,
                    DEFAULT_DECIMAL_DIGIT,
                    MidpointRounding.AwayFromZero).ToString());
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentString = currentDoubleNumber.ToString("0.00");
                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
            }
            else
            {
                // Reached in String mode and by empty input in any numeric mode; all numbers are
                // zero and the text passes through as is.
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;
                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                currentString = processString;
                currentNumber = DEFAULT_DECIMAL_NUMBER;
            }
        }

        /// <summary>
        /// Example: "3.456" parses, is rounded through the "0.00" string to 3.46, and is then
        /// rejected when MaxFloat is 3.4; a text that does not parse returns false with a result of
        /// 0.
        /// </summary>
        private bool IsAllowableFloat(string value, out float result)
        {
            result = 0f;

            if (!float.TryParse(value, out result))
            {
                result = 0f;

                return false;
            }
            //round
            result = float.Parse(result.ToString("0.00"));

            if ((this.MaxFloat.HasValue && result > this.MaxFloat.Value)
                || this.MinFloat.HasValue && result < this.MinFloat.Value)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// From another thread the text is posted with BeginInvoke, so it changes after this method
        /// returns.
        /// </summary>
        private void UpdateControlText(string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(this.UpdateControlText), text);
            }
            else
            {
                this.Text = text;
            }
        }

        /// <summary>
        /// Any mode other than Single, including None, counts as multi-edit; a missing source
        /// counts as single.
        /// </summary>
        private bool IsMultiEdit()
        {
            if (this.sourceSEMObjects == null)
            {
                return false;
            }

            return this.sourceSEMObjects.SelectMode != SourceMode.Single;
        }

        /// <summary>
        /// Returns true when the value must not be committed: a parse error was flagged, the value
        /// equals the previous one, or, without AllowNullValue, it is null or empty.
        /// </summary>
        private bool IsInvalidInput(object currentValue)
        {
            bool result = this.isTypeError;

            if (!result)
            {
                string currentStr = currentValue == null ? null : currentValue.ToString();
                // Values may be null here, so they are compared as two-decimal text; e.g. with
                // previousString "12.50", typing "12.5" gives "12.50" and counts as unchanged.
                if (this.AllowNullValue)
                {
                    switch (this.controlEditorMode)
                    {
                        case EditorMode.Number:
                            currentStr = currentValue == null ? null : decimal.Parse(currentValue.ToString()).ToString("0.00");
                            break;
                        case EditorMode.Float:
                        case EditorMode.Double:
                            currentStr = currentValue == null ? null : double.Parse(currentValue.ToString()).ToString("0.00");
                            break;
                        default:
                            break;
                    }

                    result = (string.IsNullOrEmpty(this.previousString) && string.IsNullOrEmpty(currentStr))
                        || this.previousString == currentStr;
                }
                else
                {
                    // Compares the value cast to the mode's type with the stored previous number;
                    // empty or null input is never committed in this branch.
                    switch (this.controlEditorMode)
                    {
                        case EditorMode.Number:
                            result = string.IsNullOrEmpty(currentStr) || this.previousNumber == (decimal)currentValue;
                            break;
                        case EditorMode.Float:
                            result = string.IsNullOrEmpty(currentStr) || this.previousFloatNumber == (float)currentValue;
                            break;
                        case EditorMode.Double:
                            result = string.IsNullOrEmpty(currentStr) || this.previousDoubleNumber == (double)currentValue;
                            break;
                        default:
                            result = (string.IsNullOrEmpty(this.previousString) && string.IsNullOrEmpty(currentStr))
                                || this.previousString == currentStr;
                            break;
                    }
                }
            }
            return result;
        }
        #endregion

        #region ]Event Handler[

        /// <summary>
        /// ignoreEvent stays set while the placeholder is cleared, so the clearing is not taken as
        /// typing.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            this.ignoreEvent = true;

            // The placeholder is cleared only when nothing has been committed, so a stored value
            // whose text happens to match the placeholder is kept.
            if (string.IsNullOrEmpty(this.previousString) && this.Text == this.GetDefaultText())
            {
                this.UpdateControlText(string.Empty);
            }

            if (!this.ReadOnly)
            {
                SetBackColorWithEntering(true);
            }

            base.OnEnter(e);

            if (this.FocusedCallback != null)
            {
                this.FocusedCallback(this.PropertyName);
            }

            this.ignoreEvent = false;
        }

        /// <summary>
        /// Only String mode updates currentValue on every keystroke; numeric text is parsed in
        /// OnLeave, so parse error message boxes appear on leaving rather than while typing.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                this.ForeColor = Color.Black;
                if (this.controlEditorMode == EditorMode.String)
                {
                    this.currentValue = this.GetCurrentValueNum();
                }
            }

            base.OnTextChanged(e);
        }

        /// <summary>
        /// Marshals to the UI thread with Invoke, then parses, commits when changed, rewrites the
        /// text, recolours and finally raises Leave and LeavedCallback.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<EventArgs>(this.OnLeave), e);
                return;
            }

            // Cleared first so an error from an earlier attempt does not block this commit.
            this.isTypeError = false;
            this.currentValue = this.GetCurrentValueNum();

            // The text rewrite below must not run OnTextChanged's typing logic.
            this.ignoreEvent = true;

            if (!this.IsInvalidInput(this.currentValue))
            {
                this.UpdatePreviousValue(this.currentValue);
                this.OnValueChanged();
            }

            // The box is refilled from previousString, so rejected or unchanged input shows the
            // last committed value in normal form; for example "7" committed in Number mode is
            // shown again as "7.00".
            if (string.IsNullOrEmpty(this.previousString))
            {
                this.Text = this.GetDefaultText();
                this.ForeColor = Color.DimGray;
            }
            else
            {
                this.Text = this.previousString.Trim();
                this.ForeColor = Color.Black;
            }

            this.SetBackColor(true);

            this.ignoreEvent = false;

            base.OnLeave(e);

            if (this.LeavedCallback != null)
            {
                this.LeavedCallback(this.PropertyName);
            }
        }

        /// <summary>
        /// Enter commits through OnLeave and then re-enters through OnEnter, so the control stays
        /// highlighted and both callbacks fire once each.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.OnLeave(e);
                this.OnEnter(e);
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Passes the current value stored by OnLeave, not the raw text.
        /// </summary>
        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, this.PropertyName, this.currentValue);
            }
        }
        #endregion

        #region UTF8字符个数控制

        /// <summary>
        /// 0 switches the byte limit off; any other value is the most bytes the text may take in
        /// the chosen encoding.
        /// </summary>
        private int m_MaxByteLength = 0;
        public int MaxByteLength
        {
            get { return this.m_MaxByteLength; }
            set { this.m_MaxByteLength = value; }
        }
        /// <summary>
        /// Typed characters and pastes are checked against the byte limit before the base TextBox
        /// sees them; every other message is passed on unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.m_MaxByteLength == 0)
            {
                //初始值为0,不启用该功能
                base.WndProc(ref m);
                return;
            }
            switch (m.Msg)
            {
                case WM_CHAR:
                    int keyCode = (int)m.WParam;
                    // Character code 8 and the codes listed in hasCopy pass unchecked; any other
                    // character is measured, and the message is dropped when it would push the
                    // text over the limit.
                    bool isDel = (keyCode == 8) && m.WParam == (IntPtr)8;
                    bool hasCopy = (keyCode == 24 || keyCode == 22 || keyCode == 26 || keyCode == 3);
                    if (!isDel && !hasCopy)
                    {
                        char ch = (char)keyCode;
                        if (this.CheckByteLengthFlow(ch.ToString()))
                        {
                            //超过字节数，不处理该键值
                            return;
                        }
                    }
                    base.WndProc(ref m);
                    break;
                case WM_PASTE:
                    // Pasted text is measured whole, so a paste that is too long is discarded
                    // entirely rather than cut down.
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string str = (string)iData.GetData(DataFormats.Text);
                        if (this.CheckByteLengthFlow(str))
                        {
                            //超过字节数，不处理粘贴
                            m.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Counts bytes after the edit as current text minus the replaced selection plus the new
        /// text; with a limit of 10, "abcdefgh" with "ab" selected and "xyz" pasted gives 8 − 2 + 3
        /// = 9, which is allowed.
        /// </summary>
        private bool CheckByteLengthFlow(string text)
        {
            int txtByteLength = this.GetByteLength(text, this.Encoding);
            int showByteLength = this.GetByteLength(this.Text, this.Encoding);
            int showSelectedByteLength = this.GetByteLength(this.SelectedText, this.Encoding);
            return (this.m_MaxByteLength < (showByteLength - showSelectedByteLength + txtByteLength));
        }
        /// <summary>
        /// GB2312 is the fallback used when no encoding has been set.
        /// </summary>
        private int GetByteLength(string text)
        {
            return System.Text.Encoding.GetEncoding("GB2312").GetByteCount(text);
        }

        private int GetByteLength(string text, System.Text.Encoding Cencoding)
        {
            if (Cencoding == null)
            {
                return this.GetByteLength(text);
            }

            return Cencoding.GetByteCount(text);
        }

        /// <summary>
        ///检测字节数并截取
        /// </summary>
        public string RealText
        {
            // Returns Text cut to the byte limit; with a limit of 4 and GB2312, "ab中c" counts 1,
            // 2, 4, 5 bytes, so "ab中" is returned.
            get
            {
                if (this.m_MaxByteLength == 0)
                {
                    return this.Text;
                }

                if (this.m_MaxByteLength >= this.GetByteLength(this.Text, this.Encoding))
                {
                    return this.Text;
                }

                string strOld = this.Text;

                if (string.IsNullOrEmpty(strOld))
                {
                    return strOld;
                }

                char[] sub = strOld.ToCharArray();
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int tmplen = 0;
                // Characters are kept while the running total fits; the total only grows, so once
                // it exceeds the limit every later character is dropped.
                for (int i = 0; i < sub.Length; i++)
                {
                    tmplen += this.GetByteLength(sub[i].ToString(), this.Encoding);
                    if (this.m_MaxByteLength >= tmplen)
                    {
                        sb.Append(sub[i]);
                    }
                }
                return sb.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Stores the list, sets HasValidationError when it holds indices for PropertyName, then
        /// refreshes the tooltip and colour; a null list clears the error state. Always returns 0.
        /// </summary>
        public int SetErrorInfo(SEMObjectPropertyErrorResultList error)
        {
            this.errorCollection = error;
            this.HasValidationError = false;
            int[] errortoolTip = null;
            if (error != null)
            {
                errortoolTip = error.GetErrorResultIndices(this.PropertyName);
                if (errortoolTip != null && 0 < errortoolTip.Length)
                    this.HasValidationError = true;
            }
            this.SetErrorTooltip(errortoolTip);
            SetBackColor();
            return 0;
        }

        /// <summary>
        /// Returns 0 when a tooltip was set and 1 otherwise; indices are shown one-based, so {0, 2}
        /// gives the error prefix, "1", the comma resource and "3".
        /// </summary>
        public int SetErrorTooltip(int[] errorIndices)
        {
            if (!this.HasValidationError)
            {
                this.toolTip.Active = false;
            }
            else
            {
                string toolTipText = string.Empty;
                if (errorIndices != null && 0 < errorIndices.Length)
                {
                    for (int i = 0; i < errorIndices.Length; i++)
                    {
                        if (i == 0)
                        {
                            toolTipText += SR.Editor_TextBox_Error_ToolTip;
                        }
                        else
                        {
                            toolTipText += SR.Editor_TextBox_Error_ToolTip_Comma;
                        }
                        toolTipText += (errorIndices[i] + 1).ToString();
                    }
                }

                if (!String.IsNullOrEmpty(toolTipText))
                {
                    Action action = delegate ()
                    {
                        this.toolTip.SetToolTip(this, toolTipText);
                        this.toolTip.Active = true;
                    };
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(action);
                    }
                    else
                    {
                        action();
                    }
                    return 0;
                }
            }
            return 1;
        }
        #region Culture Changed Events

        /// <summary>
        /// Dispose calls this, so the shared CultureChanger instance stops holding a reference to
        /// the disposed control and no longer calls its handler.
        /// </summary>
        private void UnsubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged -= this.CultureChangedHandler;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnsubscribeCultureChangedEvent();
            }

            base.Dispose(disposing);
        }

        private void SubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged += this.CultureChangedHandler;
        }
        /// <summary>
        /// Rebuilds the tooltip from the stored error list, so it uses the resource strings of the
        /// new culture.
        /// </summary>
        private void CultureChangedHandler(object sender, CultureChangeEvent e)
        {
            this.SetErrorInfo(this.errorCollection);
        }
        #endregion
    }
}
