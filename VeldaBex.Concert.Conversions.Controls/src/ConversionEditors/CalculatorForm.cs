/*
 * Declares the handler signature for calculator input events, which carry
 * CalculatorInputEventArgs.
 */
using DevExpress.XtraEditors;

namespace VeldaBex.Concert.Conversions.Controls.ConversionEditors
{
    public delegate void CalculatorInputEventHandler(object sender, CalculatorInputEventArgs e);
}
