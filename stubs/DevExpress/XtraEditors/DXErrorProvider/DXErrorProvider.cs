// Stand-in for DevExpress.XtraEditors.DXErrorProvider (commercial, not available): a WinForms ErrorProvider with error kinds and a replaceable icon.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public partial class GetErrorIconEventArgs : EventArgs
    {
        public GetErrorIconEventArgs(ErrorType errorType) { ErrorType = errorType; }
        public ErrorType ErrorType { get; private set; }
        public Image ErrorIcon { get; set; }
    }
    public delegate void GetErrorIconEventHandler(GetErrorIconEventArgs e);

    public partial class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : this() { if (container != null) container.Add(this); }

        public static event GetErrorIconEventHandler GetErrorIcon;

        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            var h = GetErrorIcon;
            if (h != null && !string.IsNullOrEmpty(errorText))
            {
                var args = new GetErrorIconEventArgs(errorType);
                h(args);
                var bitmap = args.ErrorIcon as Bitmap;
                if (bitmap != null) provider.Icon = Icon.FromHandle(bitmap.GetHicon());
            }
            provider.SetError(control, errorText);
        }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { provider.SetIconAlignment(control, alignment); }
        public void ClearErrors() { provider.Clear(); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}
