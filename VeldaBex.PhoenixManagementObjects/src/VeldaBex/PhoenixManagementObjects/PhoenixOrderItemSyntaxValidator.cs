/*
 * Checks an order item's keyword text, link URL and price. Whole-object TryValidate skips locally
 * deleted items, runs the per-property overload for Text, LinkUrl and Price, and merges their
 * errors. The per-property overload returns false exactly when it produced a result.
 */
using System;
using System.Collections.Generic;
using VeldaBex.SEMObjects;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixOrderItemSyntaxValidator : SEMObjectBaseValidator
    {
        /// <summary>
        /// Bounds are inclusive: 0.01 and 999.99 pass, while 0.001 and 1000 fail.
        /// </summary>
        public const float MaxPrice = 999.99f;
        public const float MinPrice = 0.01f;
        public PhoenixOrderItemSyntaxValidator()
        {
        }
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            PhoenixOrderItem keywordObj = semComponent as PhoenixOrderItem;
            IEnumerable<SEMObjectValidationResult> subresult;
            var results = new List<SEMObjectValidationResult>(10);
            if (keywordObj.LocalStatus != SEMObjectStatus.Deleted)
            {
                // The names passed here must match the case labels of the per-property overload,
                // or the value goes unchecked.
                if (!TryValidate(keywordObj, "Text", keywordObj.Keyword, out subresult))
                {
                    results.AddRange(subresult);
                }
                
                if (!TryValidate(keywordObj, "LinkUrl", keywordObj.LinkUrl, out subresult))
                {
                    results.AddRange(subresult);
                }

                if (!TryValidate(keywordObj, "Price", keywordObj.Price, out subresult))
                {
                    results.AddRange(subresult);
                }
            }
            if (results.Count > 0)
            {
                result = results;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Throws ArgumentException for anything that is not a PhoenixOrderItem. Property names
        /// without a case pass.
        /// </summary>
        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            PhoenixOrderItem orderItem = semComponent as PhoenixOrderItem;
            if (orderItem == null)
                throw new ArgumentException();

            switch (propertyName)
            {
                case "Text":
                    // Text goes to the shared utility with bounds 1 and 40, and LinkUrl below with
                    // bounds 0 and 1024.
                    result = SEMObjectValidationUtility.SimpleValidateTextFieldContainsCN(semComponent, propertyName, propertyValue, 1,40);
                    break;
                case "LinkUrl":
                    result = SEMObjectValidationUtility.SimpleValidateTextFieldExcludHTTP(semComponent, propertyName, propertyValue, 0, 1024);
                    break;
                case "Price":
                    // The cast expects a boxed float, which Price supplies. A missing price is
                    // rejected only for newly added items that may not inherit a price.
                    if (propertyValue != null)
                    {
                        if ((float)propertyValue > MaxPrice || (float)propertyValue < MinPrice)
                            result = new SEMObjectValidationResult[] { new SEMObjectValidationError(SR.KeywordPriceError3(MinPrice.ToString(), MaxPrice.ToString())) };
                    }

                    else if (orderItem.LocalStatus == SEMObjectStatus.Added && !orderItem.AllowInheritPrice)
                    {
                        result = new SEMObjectValidationError[] { new SEMObjectValidationError(SR.KeywordPriceError2, orderItem, propertyName) };
                    }
                    break;
          
            }

            if (result == null)
            {
                return true;
            }
            return false;
        }
    }
}
