/*
 * Builds three fixed lists of filter operators, each entry pairing a localized display string with
 * the integer value of a QueryOperator member. The lists are grouped by the kind of property being
 * filtered: list-valued, text and numeric. The constructor fills all three once. The setters are
 * private, so callers cannot swap a list out, but the List objects themselves can still be changed
 * by whoever holds them.
 */
using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public class PhoenixOperatorType
    {
        /// <summary>
        /// Operators offered for list-valued properties; the constructor gives it only Equal and
        /// NotEqual.
        /// </summary>
        public List<ObjectBase> ListProperty { get; private set; }

        public List<ObjectBase> TextProperty { get; private set; }

        public List<ObjectBase> NumericProperty { get; private set; }

        public PhoenixOperatorType()
        {
            ListProperty = new List<ObjectBase>();
            TextProperty = new List<ObjectBase>();
            NumericProperty = new List<ObjectBase>();

            #region ListProperty

            ListProperty.Add(new ObjectBase(SR.Filter_OperatorObject_Equal, (int)QueryOperator.Equal));
            ListProperty.Add(new ObjectBase(SR.Filter_OperatorObject_NotEqual, (int)QueryOperator.NotEqual));

            #endregion

            #region TextProperty

            // Entries keep insertion order, so MiddleLike is the first text operator in the list,
            // ahead of Equal.
            TextProperty.Add(new ObjectBase(SR.Filter_OperatorObject_MiddleLike, (int)QueryOperator.MiddleLike));
            TextProperty.Add(new ObjectBase(SR.Filter_OperatorObject_Equal, (int)QueryOperator.Equal));
            TextProperty.Add(new ObjectBase(SR.Filter_OperatorObject_NotEqual, (int)QueryOperator.NotEqual));
            TextProperty.Add(new ObjectBase(SR.Filter_OperatorObject_LeftLike, (int)QueryOperator.LeftLike));
            TextProperty.Add(new ObjectBase(SR.Filter_OperatorObject_RightLike, (int)QueryOperator.RightLike));

            #endregion

            #region NumericProperty

            NumericProperty.Add(new ObjectBase(SR.Filter_OperatorObject_Equal, (int)QueryOperator.Equal));
            NumericProperty.Add(new ObjectBase(SR.Filter_OperatorObject_NotEqual, (int)QueryOperator.NotEqual));
            // Numeric properties additionally get the four ordering comparisons, which the text
            // and list groups do not have.
            NumericProperty.Add(new ObjectBase(SR.Filter_OperatorObject_Bigger, (int)QueryOperator.Bigger));
            NumericProperty.Add(new ObjectBase(SR.Filter_OperatorObject_BiggerEqual, (int)QueryOperator.BiggerEqual));
            NumericProperty.Add(new ObjectBase(SR.Filter_OperatorObject_Less, (int)QueryOperator.Less));
            NumericProperty.Add(new ObjectBase(SR.Filter_OperatorObject_LessEqual, (int)QueryOperator.LessEqual));

            #endregion
        }
    }
}
