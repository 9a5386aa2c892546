/*
 * Builds the DevExpress criteria nodes the text filter control writes: property-versus-constant
 * functions, Not wrappers and property-versus-constant comparisons, each in the operand order that
 * control's parser reads back.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    static class FilterHelper
    {
        #region Methods

        /// <summary>
        /// 根据指定的运算类型和条件创建函数表达式。
        /// </summary>
        /// <param name="oprType">指定表达式中运算类型的枚举值。</param>
        /// <param name="property">指定函数运算中要运算的属性名。</param>
        /// <param name="value">指定函数运算中要使用的常量。</param>
        public static FunctionOperator CreateFunctionOperator(FunctionOperatorType oprType, string property, object value)
        {
            var result = new FunctionOperator();
            // Operand order matters: the property goes first and the constant second, since the
            // text filter control reads them back by index 0 and 1.
            result.Operands.Add(new OperandProperty(property));
            result.Operands.Add(new ConstantValue(value));
            result.OperatorType = oprType;
            return result;
        }

        /// <summary>
        /// 根据指定的运算类型和条件创建一元运算表达式。
        /// </summary>
        /// <param name="oprType">指定表达式中运算类型的枚举值。</param>
        /// <param name="innerOperator">指定一元条件运算中要运算的表达式。</param>
        public static UnaryOperator CreateUnaryOperator(UnaryOperatorType oprType, CriteriaOperator innerOperator)
        {
            return new UnaryOperator(oprType, innerOperator);
        }

        /// <summary>
        /// 根据指定的运算类型和条件创建二元运算表达式。
        /// </summary>
        /// <param name="oprType">指定表达式中运算类型的枚举值。</param>
        /// <param name="property">指定二元条件运算中要运算的属性名。</param>
        /// <param name="value">指定二元条件运算中要使用的常量。</param>
        public static BinaryOperator CreateBinaryOperator(BinaryOperatorType oprType, string property, object value)
        {
            // The property is the left operand and the constant the right, the order the text
            // filter control casts them back in.
            return new BinaryOperator(new OperandProperty(property), new ConstantValue(value), oprType);
        }

        #endregion
    }
}
