/*
 * Holds a single DateTime value in a settable time property.
 */
using System;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    public class TimeReflect
    {
        public DateTime time { get; set; }
    }
}
