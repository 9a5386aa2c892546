/*
 * Builds DevExpress filter criteria that compare a named property against a constant, or that wrap
 * an existing criterion in a unary operator. Each method returns a new standalone operator, which
 * callers can combine.
 */
using DevExpress.Data.Filtering;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    static class FilterHelper
    {
        public static FunctionOperator CreateFunctionOperator(
            FunctionOperatorType oprType,
            string property,
            object value)
        {
            var opr = new FunctionOperator();
            // The operand order is fixed: the property comes first and the constant second, and
            // the function type reads its operands in that order.
            opr.Operands.Add(new OperandProperty(property));
            opr.Operands.Add(new ConstantValue(value));
            opr.OperatorType = oprType;
            return opr;
        }

        public static UnaryOperator CreateUnaryOperator(
            UnaryOperatorType oprType,
            CriteriaOperator innerOperator)
        {
            return new UnaryOperator()
            {
                OperatorType = oprType,
                Operand = innerOperator
            };
        }

        public static BinaryOperator CreateBinaryOperator(
            BinaryOperatorType oprType,
            string property,
            object value)
        {
            // The property is on the left and the constant on the right, so Greater means property
            // > value.
            return new BinaryOperator()
            {
                LeftOperand = new OperandProperty(property),
                RightOperand = new ConstantValue(value),
                OperatorType = oprType
            };
        }
    }
}
