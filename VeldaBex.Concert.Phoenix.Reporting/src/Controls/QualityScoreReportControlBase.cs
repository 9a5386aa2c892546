using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Phoenix.Reporting.Controls
{
    /// <summary>
    /// The content control of the quality score reports; the apps listen to its load events.
    /// </summary>
    public class QualityScoreReportControlBase : UserControl
    {
        public event Action BeforeLoadControl;

        public event Action AfterLoadControl;
    }
}
