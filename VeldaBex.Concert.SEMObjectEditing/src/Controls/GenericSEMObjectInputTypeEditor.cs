/*
 * Edits one named property of the selected SEM objects as text, in one of several modes: string,
 * decimal, nullable decimal, float, double or Int64. SetControlBaseValue stores the mode, the
 * placeholder texts, the property name and the byte limit. SetSource or UpdateSource then loads a
 * value, which InitializeControl parses into the previous* fields and shows, as a gray placeholder
 * when empty. On leave or Return, GetCurrentValue parses and range-checks the text and
 * IsInvalidInput compares it with the previous value; only a valid, changed value becomes the new
 * baseline and is raised through ValueChanged. WndProc separately filters typed and pasted
 * characters against a byte budget measured in the configured Encoding.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common.UI;
using ErrorMessageSR = VeldaBex.Concert.StringManagement.ErrorMessage.SR;
using StaticSR = VeldaBex.Concert.Common.Static.SR;
#endregion

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// GenericSEMObjectInputTypeEditor.
    /// </summary>
    public class GenericSEMObjectInputTypeEditor : TextBox
    {
        #region fields

        public const string FormatDecimal = "0.00";
        public const string FormatDouble = "0.00";

        /// <summary>
        /// Number, NullableNumber, Float and Double input is rounded to this many places with
        /// MidpointRounding.AwayFromZero, so for example a decimal 12.345 becomes 12.35.
        /// </summary>
        private const int DEFAULT_DECIMAL_DIGIT = 2;
        /// <summary>
        /// These -1 values fill every out value of GetCurrentValue that the current mode does not
        /// use. They are also what an empty entry yields in Number, Float, Double and Int64 modes,
        /// because empty text in those modes falls through to the parser's final branch.
        /// </summary>
        private static readonly decimal DEFAULT_DECIMAL_NUMBER = -1;
        private const float DEFAULT_FLOAT_NUMBER = -1.0f;
        private const double DEFAULT_DOUBLE_NUMBER = -1.0d;
        private const Int64 DEFAULT_INT64_NUMBER = -1;
        /// <summary>
        /// Upper bound for Number and NullableNumber input; a larger entry shows an error box and
        /// is replaced by the last accepted number. No lower bound is checked.
        /// </summary>
        private static readonly decimal MAX_LIMIT = 999999999999.99m;

        /// <summary>
        /// MAX_DOUBLE_LIMIT and MAX_FLOAT_LIMIT bound Double and Float input the same way MAX_LIMIT
        /// bounds decimals: an entry above them shows an error box and reverts to the previous
        /// number of that type.
        /// </summary>
        private const double MAX_DOUBLE_LIMIT = 9999999999.99d;
        private const Int64 Max_INT64_LIMIT = Int64.MaxValue;
        private const float MAX_FLOAT_LIMIT = 100000.0f;

        private const int WM_CONTEXTMENU = 123;
        /// <summary>
        /// Window message ids compared in WndProc; only WM_CHAR and WM_PASTE get special handling
        /// there.
        /// </summary>
        private const int WM_CHAR = 258;
        private const int WM_CUT = 768;
        private const int WM_COPY = 769;
        private const int WM_PASTE = 770;
        private const int WM_CLEAR = 771;
        private const int WM_UNDO = 772;


        /// <summary>
        /// Background while the control has focus; OnLeave sets it back to white.
        /// </summary>
        private readonly Color ENTER_COLOR = Color.AliceBlue;


        /// <summary>
        /// Set by GetCurrentValue when parsing fails or a limit is exceeded, cleared at the start
        /// of OnLeave, and read by IsInvalidInput so that a rejected entry never raises
        /// ValueChanged.
        /// </summary>
        private bool isTypeError;
        /// <summary>
        /// True while the control assigns Text itself, so OnTextChanged does not treat a
        /// placeholder or restored string as typing and does not recompute currentValue from it.
        /// </summary>
        private bool ignoreEvent;
        /// <summary>
        /// Chooses which parse branch GetCurrentValue takes and how values are formatted for
        /// display.
        /// </summary>
        private EditorMode controlEditorMode;

        /// <summary>
        /// SetSource replaces a null argument with an empty SelectedObject; GetDefaultText also
        /// copes with this field still being null.
        /// </summary>
        private SelectedObject sourceSEMObjects;
        private PropertyDescriptor descriptor;

        /// <summary>
        /// Holds either the raw display text loaded by SetSource or UpdateSource, or the typed
        /// value built by GetCurrentValue on leave (and on every edit in String mode). ValueChanged
        /// passes this value on.
        /// </summary>
        private object currentValue;

        /// <summary>
        /// Encoding for byte counts in WndProc, CheckByteLengthFlow and RealText; when it is null,
        /// CustomEncoding.Instance is used instead.
        /// </summary>
        private Encoding encoding;
        private Encoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public string PropertyName { get; private set; }

        #endregion

        /// <summary>
        /// Gets or sets the default single display text.
        /// </summary>
        /// <value>The default single display text.</value>
        public string DefaultSingleDisplayText { get; set; }

        /// <summary>
        /// Gets or sets the default multi display text.
        /// </summary>
        /// <value>The default multi display text.</value>
        public string DefaultMultiDisplayText { get; set; }

        /// <summary>
        /// Gets the current string.
        /// </summary>
        /// <value>The current string.</value>
        public string CurrentString
        {
            get
            {
                if (currentValue == null || string.IsNullOrEmpty(currentValue.ToString()))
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
        /// Gets or sets whether an empty or zero value is passed on as null.
        /// </summary>
        public bool AllowNullValue { get; set; }

        /// <summary>
        /// Invoke event
        /// </summary>
        private Action<object, string, object> valueChanged;
        /// <summary>
        /// Add and remove swap the delegate field with Interlocked.CompareExchange in a loop. If
        /// another thread changed valueChanged between the read and the swap, the exchange returns
        /// the newer delegate and the combine or remove is retried on it, so no concurrent
        /// subscription is lost.
        /// </summary>
        public event Action<object, string, object> ValueChanged
        {
            add
            {
                Action<object, string, object> handler = valueChanged;
                Action<object, string, object> comparand;
                do
                {
                    comparand = handler;
                    Action<object, string, object> combined = (Action<object, string, object>)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref valueChanged, combined, comparand);
                } while (handler != comparand);
            }
            remove
            {
                Action<object, string, object> handler = valueChanged;
                Action<object, string, object> comparand;
                do
                {
                    comparand = handler;
                    Action<object, string, object> reduced = (Action<object, string, object>)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref valueChanged, reduced, comparand);
                } while (handler != comparand);
            }
        }

        /// <summary>
        /// Reset to false by every GetEditorText call and set true only when a Multiple or All
        /// selection shows one common text. GetDefaultText reads it to choose the single or the
        /// multi placeholder.
        /// </summary>
        private bool isAllSame;

        /// <summary>
        /// Init.
        /// </summary>
        public GenericSEMObjectInputTypeEditor()
        {
        }

        /// <summary>
        /// normal init
        /// </summary>
        /// <param name="defaultSingleDisplayText">default single text</param>
        /// <param name="defaultMultiDisplayText">default multi text</param>
        /// <param name="propertyName">property</param>
        /// <param name="maxLength">max length</param>
        public void SetControlBaseValue(string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength)
        {
            // Uses String mode and a null Encoding, so byte counts fall back to
            // CustomEncoding.Instance.
            SetControlBaseValue(EditorMode.String, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength);
        }

        public void SetControlBaseValue(string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength, Encoding encoding)
        {
            SetControlBaseValue(EditorMode.String, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength, encoding);
        }

        /// <summary>
        /// set editorMode init
        ///  </summary>
        /// <param name="editorMode">this control do what</param>
        /// <param name="defaultSingleDisplayText">default single text</param>
        /// <param name="defaultMultiDisplayText">default multi text</param>
        /// <param name="propertyName">property</param>
        public void SetControlBaseValue(EditorMode editorMode, string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName)
        {
            SetControlBaseValue(editorMode, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, 0);
        }

        /// <summary>
        /// Main overload that the others forward to. It only stores settings and does not refresh
        /// the display, so SetSource or UpdateSource must follow before the new mode and texts
        /// show.
        /// </summary>
        public void SetControlBaseValue(EditorMode editorMode, string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength, Encoding enCoding)
        {
            // Only a change from one non-empty name to a different one clears descriptor; the
            // first call, while PropertyName is still empty, leaves it as it is.
            if (!string.IsNullOrEmpty(PropertyName)
                && (PropertyName != propertyName))
            {
                descriptor = null;
            }

            controlEditorMode = editorMode;

            DefaultSingleDisplayText = defaultSingleDisplayText;
            DefaultMultiDisplayText = defaultMultiDisplayText;
            PropertyName = propertyName;
            // maxLength feeds both limits; a value of 0 leaves WndProc and RealText without any
            // byte limit.
            MaxByteLength = maxLength;
            MaxLength = maxLength;
            Encoding = enCoding;
        }

        public void SetControlBaseValue(EditorMode editorMode, string defaultSingleDisplayText, string defaultMultiDisplayText, string propertyName, int maxLength)
        {
            SetControlBaseValue(editorMode, defaultSingleDisplayText, defaultMultiDisplayText, propertyName, maxLength, (Encoding)null);
        }

        /// <summary>
        /// Sets the source.
        /// </summary>
        /// <param name="source">The source.</param>
        public void SetSource(SelectedObject source)
        {
            // A null source becomes an empty SelectedObject so later SelectMode reads cannot
            // throw. GetEditorText must run before InitializeControl because it sets isAllSame,
            // which GetDefaultText reads when choosing the placeholder.
            sourceSEMObjects = source ?? new SelectedObject();
            currentValue = GetEditorText();
            InitializeControl();
        }

        /// <summary>
        /// Updates the source.
        /// </summary>
        /// <param name="displayText">The display text.</param>
        public void UpdateSource(string displayText)
        {
            // Takes the display text as given and skips the per-object read, so isAllSame keeps
            // whatever the last GetEditorText call set.
            currentValue = displayText;
            InitializeControl();
        }

        private void SetColor()
        {
            // Runs on every Enabled change, including the one InitializeControl makes from the
            // selection mode.
            BackColor = Enabled ? Color.White : SystemColors.Control;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            SetColor();
        }

        /// <summary>
        /// Initialize the editor.
        /// </summary>
        private void InitializeControl()
        {
            // Calls from a worker thread are marshalled synchronously to the UI thread before Text
            // or colors are touched.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(InitializeControl));
                return;
            }

            // ignoreEvent keeps OnTextChanged from treating the Text assignments below as user
            // edits.
            ignoreEvent = true;
            // Parses currentValue into the previous* fields. In numeric modes an unparsable or
            // over-limit source value shows the same error box as typed input.
            UpdatePreviousValue(currentValue);
            // An empty value shows the gray placeholder only when the box is unfocused. While it
            // is focused the field stays blank, which matches OnEnter clearing the placeholder.
            if (string.IsNullOrEmpty(previousString) && !Focused)
            {
                Text = GetDefaultText();
                ForeColor = Color.Gray;
            }
            else
            {
                Text = previousString;
                ForeColor = Color.Black;
            }
            // SourceMode.None disables the control, and through OnEnabledChanged the background
            // turns to the system control color.
            Enabled = sourceSEMObjects.SelectMode != SourceMode.None;
            ignoreEvent = false;
        }

        /// <summary>
        /// Last accepted value, stored in parsed form for each type. Only the field that matches
        /// controlEditorMode carries meaning; the rest hold the -1 values. IsInvalidInput compares
        /// against these fields, and GetCurrentValue falls back to them on over-limit input.
        /// </summary>
        private string previousString;
        private decimal previousNumber;
        private decimal? previousNullableNumber;
        private float previousFloatNumber;
        private double previousDoubleNumber;
        private Int64 previousInt64Number;

        /// <summary>
        /// A null value is treated as empty text.
        /// </summary>
        private void UpdatePreviousValue(object processValue)
        {
            if (processValue == null)
            {
                UpdatePreviousValue(string.Empty);
                return;
            }

            UpdatePreviousValue(processValue.ToString());
        }

        /// <summary>
        /// Runs the same parse as typed input, so previousString is stored normalized; for example
        /// "5" in Number mode is stored as "5.00".
        /// </summary>
        private void UpdatePreviousValue(string processString)
        {
            GetCurrentValue(
                processString,
                out previousString,
                out previousNumber, 
                out previousNullableNumber,
                out previousFloatNumber,
                out previousDoubleNumber,
                out previousInt64Number);
        }

        /// <summary>
        /// Falls back to the placeholder text when the selection gives no common value.
        /// </summary>
        private string GetDisplayText()
        {
            string displayText = GetEditorText();
            if (string.IsNullOrEmpty(displayText))
            {
                displayText = GetDefaultText();
            }
            return displayText;
        }

        /// <summary>
        /// Reads PropertyName from one object and formats it by mode: plain ToString for String, no
        /// decimals for Int64 and two decimals for the other modes. GetDisplayTextForNumber then
        /// blanks zero where its mode is handled.
        /// </summary>
        private string GetDisplayText(SEMObjectBase obj)
        {
            string displayText = string.Empty;
            object currentObjectValue = obj.GetPropertyValue(PropertyName);
            if (currentObjectValue == null)
            {
                return string.Empty;
            }

            displayText = controlEditorMode == EditorMode.String
                              ? currentObjectValue.ToString()
                              : controlEditorMode == EditorMode.Int64 ? GetDisplayTextForNumber(string.Format("{0:0}", currentObjectValue)) : GetDisplayTextForNumber(string.Format("{0:0.00}", currentObjectValue));
            // Unless AllowNullValue is set, a numeric text equal to the string form of
            // DEFAULT_DECIMAL_NUMBER is shown as empty; in Int64 mode, for example, -1 formats as
            // "-1" and is blanked.
            if (!AllowNullValue && controlEditorMode != EditorMode.String)
            {
                if (displayText == DEFAULT_DECIMAL_NUMBER.ToString())
                    displayText = string.Empty;
            }

            return displayText;
        }

        /// <summary>
        /// Returns empty for a zero value, so zero displays as the placeholder. For example, Number
        /// mode formats 0 as "0.00", which parses back to 0 and becomes "". NullableNumber has no
        /// branch here, so a NullableNumber zero stays "0.00".
        /// </summary>
        private string GetDisplayTextForNumber(string value)
        {
            if (controlEditorMode == EditorMode.Number)
            {
                decimal oldValue;
                if (decimal.TryParse(value, out oldValue)
                    && oldValue == 0)
                    return string.Empty;
            }else if (controlEditorMode == EditorMode.Float)
            {
                float oldValue;
                if (float.TryParse(value, out oldValue)
                    && oldValue == 0.0f)
                    return string.Empty;
            }
            else if (controlEditorMode == EditorMode.Double)
            {
                double oldValue;
                if (double.TryParse(value, out oldValue)
                    && oldValue == 0.0d)
                    return string.Empty;
            }
            else if (controlEditorMode == EditorMode.Int64)
            {
                Int64 oldValue;
                if (Int64.TryParse(value, out oldValue)
                    && oldValue == 0)
                    return string.Empty;
            }

            return value;
        }

        /// <summary>
        /// Gets the editor text.
        /// This function will decide what to show in the text box
        /// given the selected object(s). If all  the same,
        /// we will show its property, otherwise we will show nothing.
        /// </summary>
        /// <returns></returns>
        private string GetEditorText()
        {
            // Reset first so that a single or empty selection never keeps a true left over from an
            // earlier multi selection.
            isAllSame = false;
            string displayText;

            if (sourceSEMObjects.SelectMode == SourceMode.Single)
            {
                displayText = GetDisplayText(sourceSEMObjects.ActiveObject);
            }
            else if (sourceSEMObjects.SelectMode != SourceMode.None)
            {
                //multiple selected, if text equal to each object, we use this text, otherwise empty
                string current = null;
                bool differs = false;
                // current stays null until the first object is read, so the first value is taken
                // without a comparison, and the loop stops at the first mismatch. Example: "3.00",
                // "3.00" gives "3.00" with isAllSame true, while "3.00", "4.00" gives empty text.
                foreach (SEMObjectBase obj in sourceSEMObjects.SelectedObjects)
                {
                    string innerDisplay = GetDisplayText(obj);
                    // A null is folded into empty, so a missing value and an empty one compare as
                    // equal.
                    if (innerDisplay == null)
                        innerDisplay = string.Empty;
                    
                    if (current != null && !innerDisplay.Equals(current))
                    {
                        differs = true;
                        break;
                    }
                    current = innerDisplay;
                }
                // With no selected objects current is still null, so displayText is null and
                // isAllSame is true; UpdatePreviousValue later treats that null as empty text.
                if (!differs)
                {
                    isAllSame = true;
                    displayText = current;
                }
                else
                {
                    displayText = string.Empty;
                }
            }
            else //none
            {
                displayText = string.Empty;
            }
            return displayText;
        }

        /// <summary>
        /// A single selection and an all-equal Multiple or All selection use the single
        /// placeholder, and a mixed one uses the multi placeholder. None, or a source that is not
        /// yet set, gives empty.
        /// </summary>
        public string GetDefaultText()
        {
            if (sourceSEMObjects == null)
            {
                return string.Empty;
            }

            switch (sourceSEMObjects.SelectMode)
            {
                case SourceMode.Single:
                    return DefaultSingleDisplayText;
                case SourceMode.Multiple:
                case SourceMode.All:
                    return isAllSame ? DefaultSingleDisplayText : DefaultMultiDisplayText;
                default:
                    return string.Empty;
            }
        }

        #region value set/get

        /// <summary>
        /// Converts the current Text into the value that ValueChanged raises, returning null where
        /// the mode and AllowNullValue allow it. Empty numeric input falls through to the parser's
        /// fallback branch, so an empty field yields -1 whenever null is not returned. For example,
        /// Number mode with a single selection, AllowNullValue off and Text "" returns -1m.
        /// </summary>
        private object GetCurrentValue()
        {
            string currentString;
            decimal currentNumber; 
            decimal? currentNullableNumber;
            float currentFloatNumber;
            double currentDoubleNumber;
            Int64 currentInt64Number;

            GetCurrentValue(this.Text, 
                out currentString, out currentNumber, out currentNullableNumber,
                out currentFloatNumber, out currentDoubleNumber, out currentInt64Number);

            switch (controlEditorMode)
            {
                case EditorMode.Number:
                    // Returns null for empty or zero input when AllowNullValue is set, and for
                    // empty input whenever the selection is not Single (IsMultiEdit).
                    if (((currentString == string.Empty || currentNumber == 0) && AllowNullValue) ||
                        (string.IsNullOrEmpty(currentString) && IsMultiEdit()))
                    {
                        return null;
                    }
                    return currentNumber;
                case EditorMode.NullableNumber:
                    // An empty entry leaves currentNullableNumber null, and that null is what
                    // comes back from this case.
                    if (currentString == string.Empty)
                    {
                        return null;
                    }
                    return currentNullableNumber;
                case EditorMode.Float:
                    // Zero maps to null only when AllowNullValue is set. An empty field arrives
                    // here as -1, not 0, and is returned as -1.
                    if (currentFloatNumber == 0 && AllowNullValue)
                    {
                        return null;
                    }
                    return currentFloatNumber;
                case EditorMode.Double:
                    // Double tests for empty text rather than zero, so with AllowNullValue an
                    // empty field gives null and an entered 0 gives 0d.
                    if (string.IsNullOrEmpty(currentString) && AllowNullValue)
                    {
                        return null;
                    }
                    return currentDoubleNumber;
                case EditorMode.Int64:
                    // Int64 maps an entered 0 to null when AllowNullValue is set; an empty field
                    // arrives as -1.
                    if (currentInt64Number == 0 && AllowNullValue)
                    {
                        return null;
                    }
                    return currentInt64Number;
                default:
                    // String mode returns the trimmed text, with any placeholder text turned into
                    // empty.
                    return currentString;
            }
        }

        /// <summary>
        /// Parses the text for the current mode and fills all six out values, as C# requires; the
        /// ones the mode does not use get the -1 values. Invalid or over-limit input shows an error
        /// box and sets isTypeError. Unparsable input gives 0 in Number, Double and Int64 modes
        /// (TryParse's failure value), -1 in Float and null in NullableNumber.
        /// </summary>
        private void GetCurrentValue(string processString,
            out string currentString, out decimal currentNumber, out decimal? currentNullableNumber,
            out float currentFloatNumber, out double currentDoubleNumber, out Int64 currentInt64Number)
        {
            processString = processString.Trim();

            // Placeholder text counts as empty, so a gray placeholder is never parsed or reported
            // as a value. The comparison uses the placeholder for the current selection mode.
            if (processString == GetDefaultText())
            {
                processString = string.Empty;
            }
            // Number mode with text: for example "12.345" parses, rounds to 12.35 and is stored as
            // "12.35". "abc" fails to parse, which leaves checkNumber at 0, so the result is 0.00.
            if (controlEditorMode == EditorMode.Number && !string.IsNullOrEmpty(processString))
            {
                decimal checkNumber;

                if (!decimal.TryParse(processString, out checkNumber))
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (checkNumber > MAX_LIMIT)
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Over-limit input is replaced by the last accepted number; for example
                    // 1000000000000 with a previous 5.00 results in 5.00.
                    checkNumber = previousNumber;
                }
                currentNumber = Math.Round(checkNumber, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero);
                currentNullableNumber = DEFAULT_DECIMAL_NUMBER;
                currentString = currentNumber.ToString("0.00");

                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;
                currentInt64Number = DEFAULT_INT64_NUMBER;
            }
            else if (controlEditorMode == EditorMode.NullableNumber)
            {
                // NullableNumber handles empty text itself by leaving checkNumber null, so this
                // branch needs no emptiness guard like the others have.
                decimal? checkNumber = null;

                if (!string.IsNullOrEmpty(processString))
                {
                    decimal result;
                    var convertResult = decimal.TryParse(processString, out result);
                    if (!convertResult)
                    {
                        isTypeError = true;
                        SimpleMessageBox.Show(
                            ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                            StaticSR.MessageBox_Caption_Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // The rounded value is kept unless the parsed value exceeds MAX_LIMIT, in
                        // which case previousNullableNumber, which may be null, takes its place.
                        checkNumber = Math.Round(result, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero);        
                        if (result > MAX_LIMIT)
                        {
                            isTypeError = true;
                            SimpleMessageBox.Show(
                                ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                                StaticSR.MessageBox_Caption_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            checkNumber = previousNullableNumber;
                        }
                    }
                }
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentNullableNumber = checkNumber;
                // No value gives a null currentString, which InitializeControl and OnLeave treat
                // like empty when they choose the placeholder.
                currentString = currentNullableNumber.HasValue ? currentNullableNumber.Value.ToString("0.00") : null;

                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;
                currentInt64Number = DEFAULT_INT64_NUMBER;
            }
            else if (controlEditorMode == EditorMode.Float && !string.IsNullOrEmpty(processString))
            {
                // Float input is checked against MAX_FLOAT_LIMIT, then rounded. Unparsable input
                // sets -1 here instead of keeping TryParse's 0.
                float checkNumber;

                bool isValidDataType = float.TryParse(processString, out checkNumber);
                //检验数据类型
                if (isValidDataType)
                {
                    if (checkNumber > MAX_FLOAT_LIMIT)
                    {
                        isTypeError = true;
                        SimpleMessageBox.Show(
                            ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                            StaticSR.MessageBox_Caption_Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        checkNumber = previousFloatNumber;
                    }
                    // Rounding is done on the value widened to double, and the result goes through
                    // ToString and float.Parse to get back to float.
                    currentFloatNumber = float.Parse(Math.Round((double)checkNumber, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero).ToString());
                }
                else
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                }

                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentNullableNumber = DEFAULT_DECIMAL_NUMBER;
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;

                currentString = currentFloatNumber.ToString("0.00");
                currentInt64Number = DEFAULT_INT64_NUMBER;
            }
            else if (controlEditorMode == EditorMode.Double && !string.IsNullOrEmpty(processString))
            {
                // Double mode follows Number mode: unparsable input keeps TryParse's 0, and
                // over-limit input reverts to previousDoubleNumber. The result is rounded to two
                // places and round-tripped through a string.
                double checkNumber;
                //检验数据类型
                bool isValidDataType = double.TryParse(processString, out checkNumber);
                if (!isValidDataType)
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                } // 0.00 ~ MAX_DOUBLE_LIMIT.
                else if (checkNumber > MAX_DOUBLE_LIMIT)
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    checkNumber = previousDoubleNumber;
                }

                currentDoubleNumber = double.Parse(Math.Round(checkNumber, DEFAULT_DECIMAL_DIGIT, MidpointRounding.AwayFromZero).ToString());

                currentNullableNumber = DEFAULT_DECIMAL_NUMBER;
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentString = currentDoubleNumber.ToString("0.00");

                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                currentInt64Number = DEFAULT_INT64_NUMBER;
            }
            else if (controlEditorMode == EditorMode.Int64 && !string.IsNullOrEmpty(processString))
            {
                // Int64 input is not rounded. Unparsable input, including any fraction such as
                // "1.5", leaves checkNumber at 0 and shows the Int64-specific message.
                Int64 checkNumber;
                //检验数据类型
                bool isValidDataType = Int64.TryParse(processString, out checkNumber);
                if (!isValidDataType)
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Int64_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (checkNumber > Max_INT64_LIMIT)
                {
                    isTypeError = true;
                    SimpleMessageBox.Show(
                        ErrorMessageSR.GetString("InputEditor_Validation_Currency", processString),
                        StaticSR.MessageBox_Caption_Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    checkNumber = previousInt64Number;
                }

                currentInt64Number = checkNumber;
                currentNullableNumber = DEFAULT_DECIMAL_NUMBER;
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentString = currentInt64Number.ToString();

                currentFloatNumber = DEFAULT_FLOAT_NUMBER;
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;
            }
            else
            {
                // Reached in String mode, and whenever a mode other than NullableNumber receives
                // empty text; currentString is then the trimmed text, which may be empty.
                currentDoubleNumber = DEFAULT_DOUBLE_NUMBER;
                currentNullableNumber = DEFAULT_DECIMAL_NUMBER;
                currentFloatNumber = DEFAULT_FLOAT_NUMBER;

                currentString = processString;
                currentNumber = DEFAULT_DECIMAL_NUMBER;
                currentInt64Number = DEFAULT_INT64_NUMBER;
            }
        }
        #endregion

        #region private functions

        /// <summary>
        /// Off the UI thread it queues itself with BeginInvoke and returns at once, so the
        /// assignment happens later rather than before the caller continues.
        /// </summary>
        private void UpdateControlText(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateControlText), text);
                return;
            }
            Text = text;
        }

        /// <summary>
        /// Multiple, All and None all count as multi edit here.
        /// </summary>
        private bool IsMultiEdit()
        {
            return sourceSEMObjects.SelectMode != SourceMode.Single;
        }

        /// <summary>
        /// Returns true when there is nothing to commit: either a parse or range error was flagged,
        /// or the value equals the previous one. OnLeave raises ValueChanged only when this returns
        /// false.
        /// </summary>
        private bool IsInvalidInput(object currentValue)
        {
            bool returnValue = isTypeError;
            if (!returnValue)
            {
                string current = currentValue == null ? null : currentValue.ToString();

                // With AllowNullValue both sides are compared as text, and decimal and double
                // values are reformatted to two places first. For example, previousString "5.00"
                // and a current 5m compare as equal, so no event fires; null and empty also match.
                if (AllowNullValue) //allow null value even though this control is not a NullableControl
                {
                    //previous / current   should always contain 2 digits after decimal
                    switch (controlEditorMode)
                    {
                        case EditorMode.Number:
                        case EditorMode.NullableNumber:
                            current = currentValue == null ? null : decimal.Parse(currentValue.ToString()).ToString("0.00");
                            break;
                        case EditorMode.Double:
                            current = currentValue == null ? null : double.Parse(currentValue.ToString()).ToString("0.00");
                            break;
                    }
                    returnValue = ((string.IsNullOrEmpty(previousString) && string.IsNullOrEmpty(current)) || (previousString == current));
                    return returnValue;
                }


                // Without AllowNullValue, a null or empty current value counts as unchanged, and
                // numbers are compared as values. The IsNullOrEmpty test runs first, so a null
                // currentValue is never cast. Int64 and String use the string comparison of the
                // default case.
                switch (controlEditorMode)
                {
                    case EditorMode.Number:
                    case EditorMode.NullableNumber:
                        returnValue = string.IsNullOrEmpty(current) || (previousNumber == (decimal)currentValue);
                        break;

                    case EditorMode.Float:
                        returnValue = string.IsNullOrEmpty(current) || (previousFloatNumber == (float)currentValue);
                        break;

                    case EditorMode.Double:
                        returnValue = string.IsNullOrEmpty(current) || (previousDoubleNumber == (double)currentValue);
                        break;

                    default:
                        returnValue = ((string.IsNullOrEmpty(previousString) && string.IsNullOrEmpty(current)) ||
                                       (previousString == current));
                        break;
                }
            }
            return returnValue;
        }


        #endregion

        #region events

        protected override void OnEnter(EventArgs e)
        {
            // ignoreEvent covers the clearing below, and only a gray placeholder is cleared; an
            // existing value stays in the box for editing.
            ignoreEvent = true;
            if (string.IsNullOrEmpty(previousString) && this.Text == GetDefaultText())
            {
                UpdateControlText(string.Empty);
            }
            BackColor = ENTER_COLOR;
            base.OnEnter(e);
            ignoreEvent = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Typing turns any gray text black. Only String mode updates currentValue on each
            // edit; numeric modes parse only in OnLeave, so their error boxes appear only then.
            if (!ignoreEvent)
            {
                ForeColor = Color.Black;
                //如果是文本框,需要实时的获得当前的字符值
                if (controlEditorMode == EditorMode.String)
                {
                    currentValue = GetCurrentValue();
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Marshals synchronously to the UI thread, as InitializeControl does.
            if (InvokeRequired)
            {
                Invoke(new Action<EventArgs>(OnLeave), e);
                return;
            }
            // isTypeError must be cleared before GetCurrentValue, which may set it, and
            // IsInvalidInput reads it right after. Example: "abc" in Number mode shows an error
            // and yields 0 with isTypeError set, so no event fires and the text below reverts to
            // previousString.
            isTypeError = false;
            currentValue = GetCurrentValue();

            ignoreEvent = true;
            if (!IsInvalidInput(currentValue))
            {
                // The accepted value becomes the new baseline for later comparisons before
                // ValueChanged is raised with currentValue.
                UpdatePreviousValue(currentValue);
                OnValueChanged();
            }

            // The text is always rebuilt from previousString: an entry like "5" shows as "5.00", a
            // rejected entry is replaced by the last accepted text, and empty shows the gray
            // placeholder.
            if (string.IsNullOrEmpty(previousString))
            {
                Text = GetDefaultText();
                ForeColor = Color.Gray;
            }
            else
            {
                Text = previousString.Trim();
                ForeColor = Color.Black;
            }

            BackColor = Color.White;
            ignoreEvent = false;
            base.OnLeave(e);
        }

        private void OnValueChanged()
        {
            // Sends this control, PropertyName and the committed currentValue to subscribers.
            if (valueChanged != null)
                valueChanged(this, PropertyName, currentValue);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Return commits the value as losing focus would, then runs OnEnter again so the
            // placeholder is cleared and the enter color comes back, while focus stays in the box.
            // The base Leave and Enter events are raised along the way.
            if (e.KeyCode == Keys.Return)
            {
                OnLeave(e);
                OnEnter(e);
            }
            base.OnKeyUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
            }
            base.OnKeyDown(e);
        }

        #endregion

        #region Text Zone

        /// <summary>
        /// Byte budget for the text, measured in Encoding; 0 turns off WndProc filtering and makes
        /// RealText return Text unchanged.
        /// </summary>
        private int m_MaxByteLength;

        public int MaxByteLength
        {
            get { return m_MaxByteLength; }
            set { m_MaxByteLength = value; }
        }

        protected override void WndProc(ref Message m)
        {
            // With no byte limit every message, WM_CHAR included, goes to the base TextBox, so the
            // numeric character filter below applies only when MaxByteLength is nonzero.
            if (MaxByteLength == 0)
            {
                base.WndProc(ref m);
                return;
            }
            switch (m.Msg)
            {
                // Returning without calling base.WndProc drops the typed character. Backspace and
                // the listed control codes always pass. Outside String mode, any other code must
                // lie in 48 to 57 or be 46; 46 is refused in Int64 mode and once Text already has
                // a '.'. In every mode the character must also fit the remaining byte budget.
                case WM_CHAR:
                    {
                        //Get key value
                        int kye = (int)m.WParam;
                        //press Backspace
                        bool press_Backspace = kye == 8;
                        //press Ctrl + X;Ctrl + C;Ctrl + V; Ctrl + A
                        bool press_X_C_V_A = kye == 24 || kye == 22 || kye == 26 || kye == 3;
                        if (!press_Backspace && !press_X_C_V_A)
                        {
                            //check binding type is Int64 or not
                            if (controlEditorMode == EditorMode.Int64 && kye == 46)
                            {
                                return;
                            }

                            if (controlEditorMode != EditorMode.String)
                            {
                                if (!((kye >= 48 && kye <= 57) || kye == 46))
                                {
                                    return;
                                }
                                if (kye == 46 && Text.Contains('.'))
                                {
                                    return;
                                }
                            }
                            char text = (char) kye;
                            if (CheckByteLengthFlow(text.ToString()))
                            {
                                return;
                            }
                        }
                        base.WndProc(ref m);
                        return;
                    }
                    // If the clipboard text fits, the paste is left to the base control. If it
                    // does not, only as much as fits replaces the selection, and the original
                    // message is swallowed.
                    case WM_PASTE:
                    {
                        IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
                        if (iData.GetDataPresent(DataFormats.Text))
                        {
                            //Paste text
                            string text = (string)iData.GetData(DataFormats.Text);
                            if (CheckByteLengthFlow(text))
                            {
                                Encoding encoding = Encoding ?? CustomEncoding.Instance;
                                int startIndex = SelectionStart;
                                string pre = Text.Substring(0, SelectionStart);
                                string last = Text.Substring(SelectionStart + SelectedText.Length,
                                    Text.Length - SelectionStart - SelectedText.Length);
                                // Budget left once the text before and after the selection is
                                // counted; for example, a limit of 10 with 4 bytes before and 2
                                // after leaves 4 bytes for the pasted text. A budget of 0 or less
                                // inserts nothing, yet the message is still swallowed.
                                int realLen = m_MaxByteLength - encoding.GetByteCount(pre) - encoding.GetByteCount(last);
                                if (realLen > 0)
                                {
                                    // The inserted piece comes from SEMEditingUtils.ProcessText
                                    // given realLen and the encoding; when it returns empty, Text
                                    // is left as it was.
                                    string realStr = SEMEditingUtils.ProcessText(text, realLen, encoding);
                                    if (!string.IsNullOrEmpty(realStr))
                                    {
                                        Text = pre + realStr + last;
                                        //Because text contains controller text,need reset SelectionStart
                                        SelectionStart = startIndex;
                                    }
                                }
                                m.Result = IntPtr.Zero;
                                return;
                            }
                        }
                        base.WndProc(ref m);
                        return;
                    }
                default:
                    base.WndProc(ref m);
                    return;
            }
        }

        /// <summary>
        /// True when inserting text in place of the selection would go over the limit. Example: a
        /// limit of 10, Text of 8 bytes, 2 bytes selected and 3 new bytes gives 8 - 2 + 3 = 9, so
        /// the result is false and the input is allowed.
        /// </summary>
        private bool CheckByteLengthFlow(string text)
        {
            int strLength = GetByteLength(text, Encoding);
            int totalLength = GetByteLength(Text, Encoding);
            int selectLength = GetByteLength(SelectedText, Encoding);
            return (m_MaxByteLength < totalLength - selectLength + strLength);
        }

        private int GetByteLength(string text)
        {
            return CustomEncoding.Instance.GetByteCount(text);
        }

        /// <summary>
        /// A null encoding falls back to CustomEncoding.Instance through the one-argument overload.
        /// </summary>
        private int GetByteLength(string text, Encoding Cencoding)
        {
            if (Cencoding == null)
            {
                return GetByteLength(text);
            }
            return Cencoding.GetByteCount(text);
        }

        /// <summary>
        /// Returns Text when it fits in MaxByteLength. Otherwise it keeps leading characters while
        /// the running byte total stays within the limit; for example, with a limit of 5 and
        /// characters of 2 bytes each, the third character brings the total to 6, so only the first
        /// two are kept. Since the total only grows, nothing after that point is appended.
        /// </summary>
        public string RealText
        {
            get
            {
                if (m_MaxByteLength == 0)
                {
                    return Text;
                }
                if (m_MaxByteLength >= GetByteLength(Text, Encoding))
                {
                    return Text;
                }
                string text = Text;
                if (string.IsNullOrEmpty(text))
                {
                    return text;
                }
                char[] tmpChars = text.ToCharArray();
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                int length = 0;
                for (int i = 0; i < tmpChars.Length; i++)
                {
                    length += GetByteLength(tmpChars[i].ToString(), Encoding);
                    if (m_MaxByteLength >= length)
                    {
                        stringBuilder.Append(tmpChars[i]);
                    }
                }

                return stringBuilder.ToString();
            }
        }

        #endregion


    }
}
