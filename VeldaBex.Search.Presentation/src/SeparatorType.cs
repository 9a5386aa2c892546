/*
 * Line styles for a separator: single, dashed single or double.
 */
namespace VeldaBex.Search.Presentation
{
    using System;

    public enum SeparatorType
    {
        Single,
        SingleDash,
        Double
    }
}
