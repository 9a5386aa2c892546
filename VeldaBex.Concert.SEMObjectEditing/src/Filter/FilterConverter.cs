/*
 * Turns a list of filter conditions into one FilterExpression tree whose top level ANDs one
 * sub-expression per condition. Each condition is matched case-insensitively by property name
 * against the supplied FilterObject descriptors, and the matched OperatorType decides whether the
 * condition expands into several ORed elements or stays a single element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjectManagement;

namespace VeldaBex.Concert.SEMObjectEditing.Filter
{
    public static class FilterConverter
    {        
        internal static FilterExpression ConvertFilterExpression(
            IEnumerable<FilterCondition> conditions,
            FilterObject[] filters)
        {
            FilterExpression e =
               BuildFilterExpression(FilterLogicalOperator.And);

            // Each AnalyzeCondition result is added as it is, including null when no branch
            // applies.
            foreach (FilterCondition condition in conditions)
            {
                e.AddFilterExpression(
                    AnalyzeCondition(condition, filters));
            }

            return e;
        }

        #region Internal

        static FilterExpression AnalyzeCondition(
            FilterCondition condition,
            FilterObject[] filters)
        {
            FilterExpression expression = null;

            // Only the first descriptor with a matching name is used; a null filters array makes
            // FirstOrDefault throw ArgumentNullException.
            FilterObject f = filters.FirstOrDefault(
                x => x.PropertyName.Equals(condition.Property,
                StringComparison.OrdinalIgnoreCase));

            // str numbers
            if (f != null && f.OperatorType == OperatorType.NumberListProperty)
            {
                // Value must be non-null because ToString is called on it. Parts that do not parse
                // as int are skipped, so "3,x,7" yields elements 3 and 7 joined by Or; if no part
                // parses, the Or expression has no elements.
                var numbers = condition.Value.ToString().Split(',');
                if (numbers.Length > 0)
                {
                    expression = BuildFilterExpression(FilterLogicalOperator.Or);
                    int number = 0;
                    foreach (var item in numbers)
                        if (int.TryParse(item, out number))
                            expression.AddFilterElement(
                                new FilterElement(condition.Property, number, condition.Operater));
                }
                
            }
            // list test
            else if (f != null && f.OperatorType == OperatorType.ListProperty)
            {
                // Parts are used as raw strings without trimming, so "a, b" gives the ORed
                // elements "a" and " b".
                var values = condition.Value.ToString().Split(',');
                if (values.Length > 0)
                {
                    expression = 
                        BuildFilterExpression(FilterLogicalOperator.Or);

                    foreach (var item in values)
                    {
                        expression.AddFilterElement(
                            new FilterElement(condition.Property,
                                item, condition.Operater));
                    }
                }
            }
            // text test
            else if (condition.Property.Equals(
                "AnyTextField", StringComparison.OrdinalIgnoreCase))
            {
                // The pseudo-property AnyTextField applies the same value and operator to every
                // TextProperty descriptor, ORed; with no such descriptor the result stays null.
                var textFields = filters.Where(
                    x => x.OperatorType == OperatorType.TextProperty);
                if (textFields.Any())
                {
                    expression =
                        BuildFilterExpression(FilterLogicalOperator.Or);

                    foreach (FilterObject textFilter in textFields)
                    {
                        expression.AddFilterElement(
                            new FilterElement(textFilter.PropertyName,
                                condition.Value, condition.Operater));
                    }
                }
            }
            // Standard: ID, a numeric property or a named text property
            else if (condition.Property.Equals(
                "ID", StringComparison.OrdinalIgnoreCase)
                || (f != null && (f.OperatorType == OperatorType.NumericProperty
                    || f.OperatorType == OperatorType.TextProperty)))
            {
                // ID is accepted without a matching descriptor; other properties need a
                // NumericProperty or TextProperty descriptor, and anything else falls through to a
                // null result.
                expression =
                    BuildFilterExpression(FilterLogicalOperator.And);
                expression.AddFilterElement(
                    new FilterElement(condition.Property, condition.Value,
                        condition.Operater));
            }

            return expression;
        }

        static FilterExpression BuildFilterExpression(
            FilterLogicalOperator logicOperatoer)
        {
            // Every expression built here passes And as the second constructor argument; only the
            // first argument varies.
            return new FilterExpression(logicOperatoer,
                FilterLogicalOperator.And);
        }      

        #endregion
    }
}
