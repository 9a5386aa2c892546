/*
 * Edits one named property across a selection of SEM objects through a DevExpress ButtonEdit whose
 * text is read as a string or as one of four numeric modes. SetControlBaseValue sets the mode,
 * property name, placeholder texts and byte limit, and must run before SetSource. SetSource reads
 * the property from every selected object, shows the shared value or a gray placeholder, and
 * records it in the previous* fields. On leaving the control or pressing Enter, the text is parsed
 * and range-checked, then compared with the previous value; only a changed, error-free value is
 * stored and raised through ValueChanged with the property name. When a byte limit is set, WndProc
 * enforces it on typed and pasted text and, in numeric modes, lets only digits and a single point
 * be typed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using VeldaBex.Concert.StringManagement.ErrorMessage;
using ErrorMessage = VeldaBex.Concert.StringManagement.ErrorMessage;
using VeldaBex.Concert.Common;
using SEMDes = VeldaBex.Concert.SEMObjectEditing.Controls;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common.UI;
using Common = VeldaBex.Concert.Common;
using System.Drawing;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Common.Static;
namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// The last accepted value lives in the previous* fields and the pending one in currentValue;
    /// after each commit, the displayed Text is rebuilt from previousString.
    /// </summary>
    public class GenericSEMObjectTrackingInputEditor : ButtonEdit
    {
        /// <summary>
        /// Set when GetCurrentValue rejects the text because it cannot be parsed or is over the
        /// limit. OnLeave clears it first, and IsInvalidInput reads it to block ValueChanged.
        /// </summary>
        private bool isTypeError;
        /// <summary>
        /// True while the control sets its own Text, so OnTextChanged does not treat those changes
        /// as user typing.
        /// </summary>
        private bool ignoreEvent;
        /// <summary>
        /// Decides how text is parsed, formatted and filtered; String mode skips all number
        /// handling.
        /// </summary>
        private SEMDes.EditorMode controlEditorMode;
        /// <summary>
        /// Its SelectMode picks one of three paths: single-object display, a common value across
        /// SelectedObjects, or the disabled state.
        /// </summary>
        private SelectedObject sourceSEMObjects;
        private PropertyDescriptor descriptor;

        public const string FormatDecimal = "0.00";
        public const string FormatDouble = "0.00";
        /// <summary>
        /// Every numeric mode rounds to this many places, midpoint away from zero, so 2.345 becomes
        /// 2.35.
        /// </summary>
        private const int DEFAULT_DECIMAL_DIGIT = 2;
        private static readonly decimal DEFAULT_DECIMAL_NUMBER = decimal.Zero;
        private const float DEFAULT_FLOAT_NUMBER = 0.0F;
        private const double DEFAULT_DOUBLE_NUMBER = 0.0d;
        /// <summary>
        /// These are upper bounds checked after parsing. A larger value shows the error box and
        /// falls back to the previous value; only the upper side is compared.
        /// </summary>
        private const double MAX_DOUBLE_LIMIT = 9.99999999999e9;
        private const float MAX_FLOAT_LIMIT = 100000;
        private static readonly decimal MAX_LIMIT = 999999999999.99M;

        /// <summary>
        /// Null means byte counts fall back to CustomEncoding.Instance, both in GetByteLength and
        /// in the paste handling.
        /// </summary>
        private Encoding encoding;
        private Encoding Encoding
        {
            get
            {
                return this.encoding;
            }
            set
            {
                this.encoding = value;
            }
        }

        /// <summary>
        /// Name passed to GetPropertyValue on each selected object and reported with ValueChanged;
        /// only SetControlBaseValue sets it.
        /// </summary>
        public String PropertyName
        {
            get;
            private set;
        }

        /// <summary>
        /// Placeholder shown as NullText when the value is empty and either the selection is single
        /// or all selected objects agree.
        /// </summary>
        public String DefaultSingleDisplayText
        {
            get;
            set;
        }

        /// <summary>
        /// Placeholder shown when several objects are selected and their texts differ.
        /// </summary>
        public String DefaultMultiDisplayText
        {
            get;
            set;
        }

        /// <summary>
        /// Last accepted value, held in every representation at once by UpdatePreviousValue. Only
        /// the one matching controlEditorMode carries data; the rest hold zeros or null.
        /// previousString drives what is shown after each commit.
        /// </summary>
        String previousString;
        decimal previousNumber;
        decimal? previousNullableNumber;
        float previousFloatNumber;
        double previousDoubleNumber;

        /// <summary>
        /// After SetSource or UpdateSource this holds the display string. After a commit it holds
        /// the result of GetCurrentValue: a string in String mode, otherwise a boxed number or
        /// null.
        /// </summary>
        object currentValue;
        public String CurrentString
        {
            get
            {
                // A null or empty value gives an empty string; anything else gives its trimmed
                // ToString form.
                if (currentValue == null || String.IsNullOrEmpty(currentValue.ToString()))
                {
                    return string.Empty;
                }
                else
                {
                    return currentValue.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// When true, numeric modes may commit null (Number also commits null for zero), and change
        /// detection compares formatted strings instead of numbers.
        /// </summary>
        public bool AllowNullValue
        {
            get;
            set;
        }

        /// <summary>
        /// Whether all selected objects show the same text
        /// </summary>
        private bool isAllSame;

        /// <summary>
        /// Raised with the editor, PropertyName and the committed value, and only after OnLeave
        /// accepts a changed value; in numeric modes the value may be null.
        /// </summary>
        public event Action<Object, String, Object> ValueChanged;
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, this.PropertyName, currentValue);
            }
        }
        /// <summary>
        /// Enter backcolor
        /// </summary>
        private readonly Color ENTER_COLOR = Color.AliceBlue;

        public GenericSEMObjectTrackingInputEditor()
        {
        }

        /// <summary>
        /// Initialize the editor with widget default value.
        /// </summary>
        /// <param name="defaultSingleDisplayText">Default text to show when the source is a single object</param>
        /// <param name="defaultMultiDisplayText">Default text to show when the source holds multiple objects</param>
        /// <param name="propertyName">Property name to get value from source effectively</param>
        public void SetControlBaseValue(String defaultSingleDisplayText, String defaultMultiDisplayText,
            String propertyName, int maxLength)
        {
            // Plain-text overload: String mode with the given byte limit and the fallback
            // encoding.
            this.SetControlBaseValue(SEMDes.EditorMode.String, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength);
        }

        public void SetControlBaseValue(string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength, Encoding encoding)
        {
            this.SetControlBaseValue(SEMDes.EditorMode.String, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength, encoding);
        }

        public void SetControlBaseValue(SEMDes.EditorMode editorMode, String defaultSingleDisplayText, String defaultMultiDisplayText,
            String propertyName)
        {
            // Passes a limit of 0, which turns off the byte limit and, with it, the numeric key
            // filter in WndProc.
            this.SetControlBaseValue(editorMode, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, 0);
        }

        public void SetControlBaseValue(SEMDes.EditorMode editorMode, String defaultSingleDisplayText, String defaultMultiDisplayText,
            String propertyName, int maxLength, Encoding enCoding)
        {
            // Switching to a different property drops the descriptor; setting the same name again
            // keeps it.
            if (!String.IsNullOrEmpty(this.PropertyName) && this.PropertyName != propertyName)
            {
                this.descriptor = null;
            }
            this.controlEditorMode = editorMode;
            this.DefaultSingleDisplayText = defaultSingleDisplayText;
            this.DefaultMultiDisplayText = defaultMultiDisplayText;
            this.PropertyName = propertyName;
            // The same number caps the byte count (in WndProc and RealText) and the editor's own
            // MaxLength.
            this.MaxByteLength = maxLength;
            this.Properties.MaxLength = maxLength;
            this.Encoding = enCoding;
        }

        public void SetControlBaseValue(SEMDes.EditorMode editorMode, String defaultSingleDisplayText, String defaultMultiDisplayText,
            String propertyName, int maxLength)
        {
            this.SetControlBaseValue(editorMode, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength, null);
        }

        /// <summary>
        /// Initialize the editor with SEM objects.
        /// </summary>
        /// <param name="source">SEM object to bind to this editor.</param>
        public void SetSource(SelectedObject source)
        {
            // A null source becomes an empty SelectedObject, so InitializeControl and the other
            // readers of SelectMode still have an object to read.
            this.sourceSEMObjects = source == null ? new SelectedObject() : source;
            // Reads and merges the property across the selection, which also sets isAllSame before
            // InitializeControl picks the placeholder.
            this.currentValue = this.GetEditorText();
            this.InitializeControl();
        }


        /// <summary>
        /// Update the editor with the given text.
        /// </summary>
        /// <param name="displayText">Text to show in this editor.</param>
        public void UpdateSource(string displayText)
        {
            // Replaces only the shown value and keeps the selection from the last SetSource. That
            // selection must exist, because InitializeControl reads its SelectMode.
            this.currentValue = displayText;
            this.InitializeControl();
        }
        /// <summary>
        /// set the color when enable
        /// </summary>
        private void SetColor()
        {
            // White when enabled, the system control colour when disabled.
            this.BackColor = this.Enabled ? Color.White : SystemColors.Control;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.SetColor();
        }
        /// <summary>
        /// Initialize control to show what modes
        /// </summary>
        private void InitializeControl()
        {
            // Marshals to the UI thread synchronously, so the caller returns only after the
            // display is updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.InitializeControl));
                return;
            }

            // Suppresses OnTextChanged while the text is set below.
            this.ignoreEvent = true;
            // Runs the shown value through the same parsing as a commit. previousString therefore
            // gets the normalised form: 12.5 in Number mode becomes "12.50", and text equal to the
            // placeholder becomes empty.
            this.UpdatePreviousValue(this.currentValue.ToString());
            // An empty value shows the placeholder in gray through NullText, but only when
            // unfocused; while focused, the text is set directly instead.
            if (string.IsNullOrEmpty(this.previousString) && !this.Focused)
            {
                this.EditValue = null;
                this.Properties.NullText = this.GetDefaultText();
                this.ForeColor = Color.Gray;
            }
            else
            {
                this.Text = this.previousString;
                this.ForeColor = Color.Black;
            }

            // A selection whose SelectMode is None disables the editor, and OnEnabledChanged then
            // applies the system back colour.
            this.Enabled = this.sourceSEMObjects.SelectMode != SourceMode.None;
            this.ignoreEvent = false;
        }

        private void UpdatePreviousValue(object processValue)
        {
            if (processValue == null)
            {
                this.UpdatePreviousValue(string.Empty);
                return;
            }
            this.UpdatePreviousValue(processValue.ToString());
        }

        private void UpdatePreviousValue(string processString)
        {
            // The out arguments are the previous* fields themselves, so all five update at once.
            // In the over-limit branches of GetCurrentValue the fallback still reads the old field
            // value, because that field is assigned later in the same branch.
            this.GetCurrentValue(processString, out this.previousString, out this.previousNumber, out this.previousNullableNumber, out this.previousFloatNumber, out this.previousDoubleNumber);
        }

        private string GetDisplayText()
        {
            // Falls back to the placeholder from GetDefaultText when the selection yields no text.
            String displayText = this.GetEditorText();
            if (String.IsNullOrEmpty(displayText))
            {
                displayText = this.GetDefaultText();
            }

            return displayText;
        }

       

        private string GetDisplayText(SEMObjectBase obj)
        {
            string displayText = string.Empty;
            // Reads the property by PropertyName; a null value shows as empty.
            object property = obj.GetPropertyValue(this.PropertyName);

            if (property == null)
            {
                displayText = string.Empty;
            }
            else
            {
                // Numeric values are first formatted with two decimals in the current culture, so
                // 3.456 becomes "3.46" and 0 becomes "0.00"; GetDisplayTextForNumber then blanks
                // the zero.
                displayText = this.controlEditorMode == SEMDes.EditorMode.String ? property.ToString() : this.GetDisplayTextForNumber(string.Format("{0:0.00}", property));
            }
            // With nulls disallowed, numeric text equal to the string form of decimal zero is also
            // treated as no value.
            if (!this.AllowNullValue && this.controlEditorMode != SEMDes.EditorMode.String)
            {
                if (displayText == DEFAULT_DECIMAL_NUMBER.ToString())
                {
                    displayText = string.Empty;
                }
            }
            return displayText;
        }

        /// <summary>
        /// Returns empty for a zero in Number, Float and Double modes, so the placeholder shows
        /// instead of 0.00. NullableNumber keeps "0.00", and text that does not parse is returned
        /// unchanged.
        /// </summary>
        private string GetDisplayTextForNumber(string value)
        {
            string result = string.Empty;
            if (this.controlEditorMode == SEMDes.EditorMode.Number)
            {
                decimal temp;
                if (decimal.TryParse(value, out temp) && temp == DEFAULT_DECIMAL_NUMBER)
                {
                    return string.Empty;
                }
            }
            else if (this.controlEditorMode == SEMDes.EditorMode.Float)
            {
                float temp;
                if (float.TryParse(value, out temp) && temp == DEFAULT_FLOAT_NUMBER)
                {
                    return string.Empty;
                }
            }
            else
            {
                double tempDouble;
                if (this.controlEditorMode == SEMDes.EditorMode.Double && double.TryParse(value, out tempDouble) && tempDouble == DEFAULT_DOUBLE_NUMBER)
                {
                    return string.Empty;
                }
            }
            return value;
        }

        private string GetEditorText()
        {
            string result;
            // Reset first, so a single or empty selection never leaves a stale true for
            // GetDefaultText.
            this.isAllSame = false;
            if (this.sourceSEMObjects.SelectMode == SourceMode.Single)
            {
                result = this.GetDisplayText(this.sourceSEMObjects.ActiveObject);
            }
            else if (this.sourceSEMObjects.SelectMode != SourceMode.None)
            {
                // Each selected object's text is collected and deduplicated; one distinct text
                // means all agree. For example, 5.00, 5.00, 5.00 shows 5.00, while 5.00 and 6.00
                // shows empty with the multi placeholder. An empty SelectedObjects also ends as
                // empty.
                IEnumerable<string> distinctStrings = (from obj in this.sourceSEMObjects.SelectedObjects
                                                       select this.GetDisplayText(obj)).Distinct<string>();
                if (distinctStrings.Count<string>() == 1)
                {
                    this.isAllSame = true;
                    result = distinctStrings.First<string>();
                }
                else
                {
                    result = string.Empty;
                }
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Multiple and All use the single-object placeholder when the last GetEditorText call set
        /// isAllSame; None and any other mode get an empty string.
        /// </summary>
        public String GetDefaultText()
        {
            if (this.sourceSEMObjects == null)
            {
                return string.Empty;
            }
            switch (this.sourceSEMObjects.SelectMode)
            {
                case SourceMode.Single:
                    return this.DefaultSingleDisplayText;
                case SourceMode.Multiple:
                case SourceMode.All:
                    return this.isAllSame ? this.DefaultSingleDisplayText : this.DefaultMultiDisplayText;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Parses the current Text and picks what a commit stores: a number, a string, or null when
        /// the mode's rules allow no value.
        /// </summary>
        private object GetCurrentValue()
        {
            string processString;
            decimal currentNumber;
            decimal? currentNullableNumber;
            float currentFloatNumber;
            double currentDoubleNumber;
            this.GetCurrentValue(this.Text, out processString, out currentNumber, out currentNullableNumber, out currentFloatNumber, out currentDoubleNumber);
            switch (this.controlEditorMode)
            {
                case SEMDes.EditorMode.Number:
                    // Number returns null for empty or zero text with nulls allowed, or for empty
                    // text on a non-single selection. Otherwise it returns the rounded decimal,
                    // which is 0 for empty text.
                    if (((string.IsNullOrEmpty(processString) || currentNumber == DEFAULT_DECIMAL_NUMBER) && this.AllowNullValue)
                        || (string.IsNullOrEmpty(processString) && this.IsMultiEdit()))
                    {
                        return null;
                    }
                    return currentNumber;
                case SEMDes.EditorMode.NullableNumber:
                    // NullableNumber commits null for any empty text, and also when parsing
                    // failed; otherwise it commits the rounded value.
                    if (string.IsNullOrEmpty(processString) || (string.IsNullOrEmpty(processString) && this.IsMultiEdit()))
                    {
                        return null;
                    }
                    return currentNullableNumber;
                case SEMDes.EditorMode.Float:
                    // Float treats zero as no value when nulls are allowed, which also covers
                    // empty text, since empty text yields zero.
                    if ((currentFloatNumber == DEFAULT_FLOAT_NUMBER && this.AllowNullValue) || (string.IsNullOrEmpty(processString) && this.IsMultiEdit()))
                    {
                        return null;
                    }
                    return currentFloatNumber;
                case SEMDes.EditorMode.Double:
                    // Double gives null only for empty text, under AllowNullValue or a non-single
                    // selection; a typed zero stays 0.
                    if ((string.IsNullOrEmpty(processString) && this.AllowNullValue) || (string.IsNullOrEmpty(processString) && this.IsMultiEdit()))
                    {
                        return null;
                    }
                    return currentDoubleNumber;
                default:
                    // String mode returns the trimmed text, or empty if it matched the
                    // placeholder.
                    return processString;
            }
        }

        /// <summary>
        /// Shared parser for typed text and for display values. It trims, treats the current
        /// placeholder as empty, then fills all five outputs; only the output matching
        /// controlEditorMode is meaningful.
        /// </summary>
        private void GetCurrentValue(string processString, out string currentString, out decimal currentNumber, out decimal? currentNullableNumber, out float currentFloatNumber, out double currentDoubleNumber)
        {
            processString = processString.Trim();
            // Because of this comparison, typing exactly the placeholder text is read as no value.
            if (processString == this.GetDefaultText())
            {
                processString = string.Empty;
            }
            if (this.controlEditorMode == SEMDes.EditorMode.Number && !String.IsNullOrEmpty(processString))
            {
                decimal temp;
                // On a parse failure TryParse leaves temp at 0, so after the error box the value
                // becomes 0.00, not the previous one.
                if (!decimal.TryParse(processString, out temp))
                {
                    this.isTypeError = true;
                    SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (temp > MAX_LIMIT)
                {
                    this.isTypeError = true;
                    SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Over MAX_LIMIT, the error box is shown and the last accepted number is kept;
                    // input of 1000000000000 reverts to the previous value.
                    temp = this.previousNumber;
                }
                // Rounded, then formatted: "7.125" gives 7.13 and currentString "7.13".
                currentNumber = Math.Round(temp, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero);
                currentNullableNumber = 0;
                currentString = currentNumber.ToString(FormatDecimal);
                currentFloatNumber = 0.0F;
                currentDoubleNumber = 0.0d;
            }
            else if (this.controlEditorMode == SEMDes.EditorMode.NullableNumber)
            {
                // NullableNumber is handled even for empty text, giving null instead of zero.
                decimal? tempNullable = null;
                if (!String.IsNullOrEmpty(processString))
                {
                    decimal temp;
                    var result = decimal.TryParse(processString, out temp);
                    if (!result)
                    {
                        this.isTypeError = true;
                        SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Rounding happens before the limit check, but the check uses the
                        // unrounded input.
                        tempNullable = Math.Round(temp, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero);
                        if (temp > MAX_LIMIT)
                        {
                            this.isTypeError = true;
                            SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Over the limit, the previous nullable value is restored.
                            tempNullable = this.previousNullableNumber;
                        }
                    }
                }
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentNullableNumber = tempNullable;
                if (currentNullableNumber.HasValue) { 
                    currentString = currentNullableNumber.Value.ToString(FormatDecimal);
                }
                else
                {
                    // A null value leaves currentString null, which later checks treat as empty.
                    currentString = null;
                }
      
                currentFloatNumber = 0.0F;
                currentDoubleNumber = 0.0d;

            }
            else if (this.controlEditorMode == SEMDes.EditorMode.Float && !String.IsNullOrEmpty(processString))
            {
                float temp;
                if (float.TryParse(processString, out temp))
                {
                    if (temp > MAX_FLOAT_LIMIT)
                    {
                        this.isTypeError = true;
                        SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        temp = this.previousFloatNumber;
                    }
                    // Rounds through double and reparses its string form in the same culture to
                    // get a two-place float.
                    currentFloatNumber = float.Parse(Math.Round((double)temp, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero).ToString());
                }
                else
                {
                    this.isTypeError = true;
                    SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // A float that fails to parse becomes 0, not the previous value.
                    currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                }
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentNullableNumber = 0;
                currentDoubleNumber = 0.0d;
                currentString = currentFloatNumber.ToString(FormatDecimal);
            }
            else if (this.controlEditorMode == SEMDes.EditorMode.Double && !String.IsNullOrEmpty(processString))
            {
                double temp;
                if (!double.TryParse(processString, out temp))
                {
                    this.isTypeError = true;
                    SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (temp > MAX_DOUBLE_LIMIT)
                {
                    this.isTypeError = true;
                    SimpleMessageBox.Show(ErrorMessage.SR.GetString("InputEditor_Validation_Currency", processString), Common.Static.SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    temp = this.previousDoubleNumber;
                }
                // A failed parse leaves temp at 0, so the result is 0; over-limit input uses
                // previousDoubleNumber.
                currentDoubleNumber = double.Parse(Math.Round(temp, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero).ToString());
                currentNullableNumber = 0;
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentString = currentDoubleNumber.ToString(FormatDecimal);
                currentFloatNumber = 0.0F;
            }
            else
            {
                // String mode lands here, and so does empty text in Number, Float or Double mode,
                // with zeros and the processed string.
                currentDoubleNumber = 0.0d;
                currentNullableNumber = 0;
                currentFloatNumber = 0.0F;
                currentString = processString;
                currentNumber = DEFAULT_DECIMAL_NUMBER;
            }
        }

        private void UpdateControlText(string text)
        {
            // Posts asynchronously when called off the UI thread, whereas InitializeControl waits.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<String>(this.UpdateControlText), text);
                return;
            }
            this.Text = text;
        }

        private bool IsMultiEdit()
        {
            // True for every mode except Single, including None.
            return this.sourceSEMObjects.SelectMode != SourceMode.Single;
        }

        /// <summary>
        /// Returns true for a recorded type error and also for a value equal to the previous one.
        /// OnLeave therefore raises ValueChanged only for an error-free change.
        /// </summary>
        private bool IsInvalidInput(object currentValue)
        {
            bool result = this.isTypeError;
            if (!result)
            {
                string originalString = currentValue == null ? null : currentValue.ToString();
                if (this.AllowNullValue)
                {
                    switch (this.controlEditorMode)
                    {
                        case SEMDes.EditorMode.Number:
                        case SEMDes.EditorMode.NullableNumber:
                            // Numbers are reformatted to two places so they compare with
                            // previousString; 12.5m and "12.50" count as equal. Float is compared
                            // through its plain ToString.
                            originalString = currentValue == null ? null : decimal.Parse(currentValue.ToString()).ToString("0.00");
                            break;
                        case SEMDes.EditorMode.Double:
                            originalString = currentValue == null ? null : double.Parse(currentValue.ToString()).ToString("0.00");
                            break;
                    }
                    // Both empty, or equal strings, means no change.
                    result = ((string.IsNullOrEmpty(this.previousString) && string.IsNullOrEmpty(originalString)) || this.previousString == originalString);
                }
                else
                {
                    switch (this.controlEditorMode)
                    {
                        case SEMDes.EditorMode.Number:
                        case SEMDes.EditorMode.NullableNumber:
                            // Without nulls, an empty or null value is never committed, and an
                            // equal number counts as no change; a non-null currentValue here is a
                            // boxed decimal.
                            result = (string.IsNullOrEmpty(originalString) || this.previousNumber == (decimal)currentValue);
                            break;
                        case SEMDes.EditorMode.Float:
                            result = (string.IsNullOrEmpty(originalString) || this.previousFloatNumber == (float)currentValue);
                            break;
                        case SEMDes.EditorMode.Double:
                            result = (string.IsNullOrEmpty(originalString) || this.previousDoubleNumber == (double)currentValue);
                            break;
                        default:
                            result = ((string.IsNullOrEmpty(this.previousString) && string.IsNullOrEmpty(originalString)) || this.previousString == originalString);
                            break;
                    }
                }
            }
            return result;
        }

        protected override void OnEnter(EventArgs e)
        {
            this.ignoreEvent = true;
            // If no value is stored and the placeholder shows, the text is cleared so typing
            // starts empty; ignoreEvent keeps this from counting as an edit.
            if (string.IsNullOrEmpty(this.previousString) && this.Text == this.GetDefaultText())
            {
                this.UpdateControlText(string.Empty);
            }
            // Marks focus with ENTER_COLOR; OnLeave restores white.
            this.BackColor = ENTER_COLOR;
            base.OnEnter(e);
            this.ignoreEvent = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Only user edits count. In String mode currentValue follows every keystroke; numeric
            // modes are parsed only on leave, because parsing them can open an error box.
            if (!this.ignoreEvent)
            {
                // Typed text switches from the gray placeholder colour to black.
                this.ForeColor = Color.Black;
                if (this.controlEditorMode == SEMDes.EditorMode.String)
                {
                    this.currentValue = this.GetCurrentValue();
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Reruns itself synchronously on the UI thread when called from another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<EventArgs>(this.OnLeave), e);
                return;
            }

            // Cleared before parsing, so only errors from this commit block the event.
            this.isTypeError = false;
            this.currentValue = this.GetCurrentValue();
            this.ignoreEvent = true;
            // A rejected or unchanged value leaves the previous* fields alone, so the display
            // below reverts to the last accepted text.
            if (!this.IsInvalidInput(this.currentValue))
            {
                this.UpdatePreviousValue(this.currentValue);
                this.OnValueChanged();
            }

            // Redisplays from previousString: empty shows the gray placeholder, otherwise the
            // normalised form appears, so typed 3.1 in Number mode shows 3.10.
            if (string.IsNullOrEmpty(this.previousString))
            {
                this.EditValue = null;
                this.Properties.NullText = this.GetDefaultText();
                this.ForeColor = Color.Gray;
            }
            else
            {
                this.Text = this.previousString.Trim();
                this.ForeColor = Color.Black;
            }
            this.BackColor = Color.White;
            this.ignoreEvent = false;
            base.OnLeave(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Enter commits without moving focus by running the leave steps and then the enter
            // steps, including their base handlers.
            if (e.KeyCode == Keys.Return)
            {
                this.OnLeave(e);
                this.OnEnter(e);
            }
            base.OnKeyUp(e);
        }

        /// <summary>
        /// 0 means no byte limit; WndProc then passes every message straight through.
        /// </summary>
        private int m_MaxByteLength;
        public int MaxByteLength
        {
            get { return m_MaxByteLength; }
            set { m_MaxByteLength = value; }
        }


        protected override void WndProc(ref Message m)
        {
            // With no limit set, the numeric key filter below does not run either.
            if (m_MaxByteLength == 0)
            {
                base.WndProc(ref m);
                return;
            }

            switch (m.Msg)
            {
                case WM_CHAR:
                    // WParam holds the typed character code.
                    int byteCode = (int)m.WParam;
                    bool isBackspace = byteCode == (int)Keys.Back;
                    // Backspace and the control codes grouped in isCutCopyPasteClear pass without
                    // any check.
                    bool isCutCopyPasteClear = byteCode == 22 || byteCode == 24 || byteCode == 26 || byteCode == 3;

                    if (!isBackspace && !isCutCopyPasteClear)
                    {
                        // Numeric modes accept only digits and one '.', judged against the whole
                        // current Text. A minus sign or a second point is dropped by returning
                        // without calling base.
                        if (this.controlEditorMode != SEMDes.EditorMode.String)
                        {
                            if ((byteCode >= '0' && byteCode <= '9') || byteCode == '.')
                            {
                                if (byteCode == '.' && this.Text.Contains('.'))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        char character = (char)byteCode;
                        // Drops the character if replacing the selection with it would exceed the
                        // byte limit.
                        if (this.CheckByteLengthFlow(character.ToString()))
                        {
                            return;
                        }
                    }
                    base.WndProc(ref m);
                    break;
                case WM_PASTE:
                    // Pasted text that fits is left to the base control; text that would overflow
                    // is cut to the remaining budget and spliced in by hand.
                    IDataObject dataObj = System.Windows.Forms.Clipboard.GetDataObject();
                    if (dataObj.GetDataPresent(DataFormats.Text))
                    {
                        string paste = (string)dataObj.GetData(DataFormats.Text);
                        if (this.CheckByteLengthFlow(paste))
                        {
                            Encoding encoding = this.Encoding ?? CustomEncoding.Instance;
                            int selectionStart = this.SelectionStart;
                            string startStr = this.Text.Substring(0, this.SelectionStart);
                            string endStr = this.Text.Substring(this.SelectionStart + this.SelectedText.Length, this.Text.Length - this.SelectionStart - this.SelectedText.Length);
                            // The remaining budget is the limit minus the bytes kept around the
                            // selection: with limit 10 and a 6-byte text with 2 bytes selected, 10
                            // - 4 = 6 bytes remain for the paste.
                            int remainByteLength = m_MaxByteLength - encoding.GetByteCount(startStr) - encoding.GetByteCount(endStr);
                            if (remainByteLength > 0)
                            {
                                // SEMEditingUtils.ProcessText receives the paste and that budget;
                                // an empty result leaves the text unchanged.
                                string newStr = SEMEditingUtils.ProcessText(paste, remainByteLength, encoding);
                                if (!string.IsNullOrEmpty(newStr))
                                {
                                    this.Text = startStr + newStr + endStr;
                                    // The caret returns to where the paste started.
                                    this.SelectionStart = selectionStart;
                                }
                            }

                            // Base is not called, so the control does not also paste the full
                            // text.
                            m.Result = new IntPtr(0);
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }
                        
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                    break;
                    default:
                    base.WndProc(ref m);
                    break;
            }

        }

        /// <summary>
        /// True when Text, minus the selected bytes, plus the new bytes exceeds the limit. With
        /// limit 10, a 9-byte Text, nothing selected and a 2-byte character, the total is 11 and
        /// the character is refused.
        /// </summary>
        private bool CheckByteLengthFlow(string text)
        {
            int addLength = GetByteLength(text, Encoding);
            int selectLength = GetByteLength(Text, Encoding);
            int minusLength = GetByteLength(SelectedText, Encoding);
            return m_MaxByteLength < (selectLength - minusLength + addLength);
        }

        private int GetByteLength(string text)
        {
            return CustomEncoding.Instance.GetByteCount(text);
        }

        private int GetByteLength(string text, Encoding Cencoding)
        {
            // A null encoding falls back to CustomEncoding.Instance.
            if (Cencoding == null) { return GetByteLength(text); }
            return Cencoding.GetByteCount(text);
        }

        private const int WM_CONTEXTMENU = 0x007B;
        private const int WM_CHAR = 0x0102;
        private const int WM_CUT = 0x0300;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;
        private const int WM_CLEAR = 0x0303;
        private const int WM_UNDO = 0x0304;

        /// <summary>
        /// Returns Text cut to the byte limit, keeping each character only while the running byte
        /// count still fits; with limit 4 and characters of 2, 2 and 2 bytes, the first two are
        /// kept.
        /// </summary>
        public string RealText
        {
            get
            {
                if (m_MaxByteLength == 0)
                {
                    return this.Text;
                }
                else if (m_MaxByteLength >= GetByteLength(this.Text, Encoding))
                {
                    return this.Text;
                }
                else
                {
                    string beforeStr = this.Text;
                    if (string.IsNullOrEmpty(beforeStr))
                    {
                        return beforeStr;
                    }
                    char[] cs = beforeStr.ToCharArray();
                    StringBuilder stringBuilder = new StringBuilder();
                    int length = 0;
                    // Once the running total passes the limit it only grows, so no later character
                    // is appended.
                    for (int i = 0; i < cs.Length; i++)
                    {
                        length += GetByteLength(cs[i].ToString(), Encoding);
                        if (m_MaxByteLength >= length)
                        {
                            stringBuilder.Append(cs[i]);
                        }
                    }
                    return stringBuilder.ToString();
                }
            }
        }

    }
}
