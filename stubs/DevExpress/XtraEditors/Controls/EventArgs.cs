// Stand-in for DevExpress.XtraEditors.Controls event arguments (commercial, not available): plain event data.
using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; private set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public partial class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) { ErrorText = errorText; Exception = exception; Value = value; ExceptionMode = ExceptionMode.DisplayError; }
        public string ErrorText { get; set; }
        public Exception Exception { get; private set; }
        public object Value { get; private set; }
        public ExceptionMode ExceptionMode { get; set; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}
