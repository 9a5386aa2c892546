/*
 * Holds one process-wide SynchronizationContext and one parent Form in static fields for other
 * code to set and read; nothing here assigns them, so both stay null until set.
 */
using System.Threading;

namespace VeldaBex.Shared
{
    public class UISynchronizeContext
    {
        static SynchronizationContext context;
        static System.Windows.Forms.Form parent=null;

        public static SynchronizationContext Context
        {
            get
            {
                return context;
            }
            set
            {
                context = value;
            }
        }

        public static System.Windows.Forms.Form ParentForm
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }
    }
}
