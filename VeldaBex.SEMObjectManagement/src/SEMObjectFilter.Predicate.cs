using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A filter may also carry a predicate that the objects it returns must meet.
    /// </summary>
    public partial class SEMObjectFilter
    {
        public SEMObjectFilter(string filterCondition, string orderBy, SEMObjectDetailType objectDetailType, Expression<Func<SEMObjectBase, bool>> searchPredicate)
            : this(filterCondition, orderBy, objectDetailType)
        {
            SearchPredicate = searchPredicate;
        }

        public Expression<Func<SEMObjectBase, bool>> SearchPredicate
        {
            get;
            set;
        }
    }

    public partial class FilterExpression
    {
        /// <summary>
        /// The predicate the expression stands for, where one was given; joined with the
        /// expression's logical operator.
        /// </summary>
        public Expression<Func<SEMObjectBase, bool>> SearchPredicate
        {
            get;
            set;
        }

        public List<FilterExpression> SubExpressions
        {
            get { return this.subExpressions; }
        }
    }

    /// <summary>
    /// Joins predicates with And and Or, starting from one that is always true or always false.
    /// </summary>
    public static class PredicateExtensions
    {
        public static Expression<Func<T, bool>> True<T>()
        {
            return item => true;
        }

        public static Expression<Func<T, bool>> False<T>()
        {
            return item => false;
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            if (right == null)
            {
                return left;
            }
            InvocationExpression invokedRight = Expression.Invoke(right, left.Parameters);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, invokedRight), left.Parameters);
        }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            if (right == null)
            {
                return left;
            }
            InvocationExpression invokedRight = Expression.Invoke(right, left.Parameters);
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(left.Body, invokedRight), left.Parameters);
        }
    }
}
