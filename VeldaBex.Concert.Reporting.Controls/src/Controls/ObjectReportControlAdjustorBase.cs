using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// Tells the object report which id an object is reported under.
    /// </summary>
    public abstract class ObjectReportControlAdjustorBase
    {
        public abstract long GetObjID(SEMObjectBase obj);
    }
}
