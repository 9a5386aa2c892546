/*
 * Two source types, with Sheet as 0 and Range as 1. This is the reverse of ExportType, so never
 * cast between the two.
 */
using System;

namespace VeldaBex.SEMObjects.Design
{
    public enum SourceType
    {
        Sheet,
        Range
    }
}
