/*
 * Two export scopes. Range is 0 here but 1 in SourceType, so never cast between the two enums.
 */
using System;

namespace VeldaBex.SEMObjects.Design
{
    public enum ExportType
    {
        Range,
        Sheet
    }
}
