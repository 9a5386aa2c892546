using System;

namespace VeldaBex.Concert.Conversions.Controls.ConversionEditors
{
    /// <summary>
    /// Input from the calculator.
    /// </summary>
    public class CalculatorInputEventArgs : EventArgs
    {
    }
}
