/*
 * Four modes with values 0 to 3. Each older alias equals a base member, for example Mix equals
 * All.
 */
using System;

namespace VeldaBex.SEMObjects.Design
{
    public enum SourceMode
    {
        None,
        Single,
        Multiple,
        All,

        // Older names of the same modes.
        NoneMode = None,
        SingleMode = Single,
        MultiMode = Multiple,
        MultiSameType = Multiple,
        AllMode = All,
        Mix = All
    }
}
