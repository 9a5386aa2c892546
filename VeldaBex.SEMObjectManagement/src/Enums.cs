using System;
using System.Collections.Generic;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Kind of change reported for an object; the numeric values are explicit and should stay
    /// fixed.
    /// </summary>
    public enum ChangedType : int
    {
        /// <summary>
        /// Added
        /// </summary>
        Added = 0,        

        /// <summary>
        /// Updated
        /// </summary>
        Updated = 1,

        /// <summary>
        /// Deleted
        /// </summary>
        Deleted = 2
    }

    /// <summary>
    /// Represents the logical operator.
    /// </summary>
    public enum FilterLogicalOperator : int
    {
        /// <summary>
        /// Logical And
        /// </summary>
        And = 0,

        /// <summary>
        /// Logical Or
        /// </summary>
        Or
    }

    /// <summary>
    /// Represents the compare method.
    /// </summary>
    public enum FilterComparer : int
    {
        /// <summary>
        /// The value of property equals to the filter value
        /// </summary>
        Equal = 0,

        /// <summary>
        /// The value of property is greater than to the filter value
        /// </summary>
        Bigger,

        /// <summary>
        /// The value of property is greater than or equals to the filter value        
        /// </summary>
        BiggerEqual,

        /// <summary>
        /// The value of property is less than to the filter value
        /// </summary>
        Less,

        /// <summary>
        /// The value of property is less than or equals to the filter value
        /// </summary>
        LessEqual,

        /// <summary>
        /// The value of property is not equal to the filter value
        /// </summary>
        NotEqual,

        /// <summary>
        /// The value of property starts with the filter value
        /// </summary>
        LeftLike,

        /// <summary>
        /// The value of property end with the filter value
        /// </summary>
        RightLike,

        /// <summary>
        /// The value of property contains the filter value
        /// </summary>
        MiddleLike,

        /// <summary>
        /// The value of property equals to filter value if the DataType is Boolean
        /// </summary>
        Is,

        /// <summary>
        /// The value of property is not equal to the filter value if the DataType is Boolean
        /// </summary>
        IsNot,

        /// <summary>
        /// Test the value of property is contained by the filter value, which should be an IEnumerable&lt;&gt; object
        /// </summary>
        In
    }
}
