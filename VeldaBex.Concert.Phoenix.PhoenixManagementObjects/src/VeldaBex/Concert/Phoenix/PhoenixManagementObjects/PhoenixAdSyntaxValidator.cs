/*
 * Checks the text and URL properties of a PhoenixAd and reports each failure as validation errors.
 * The whole-ad TryValidate passes seven properties in turn to the per-property TryValidate and
 * gathers every error it returns. The per-property overload runs its checks in a fixed order and
 * keeps only the first failure, so it returns at most one error of its own, or whatever the
 * special-expression check returns. The two mobile URLs are checked against each other through the
 * values stored on the ad. In both overloads a null result means success.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using System.Web;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Phoenix广告语法格式验证类，验证phoenix广告各属性的语法格式问题，返回不合法的提示信息.
    /// </summary>
    public class PhoenixAdSyntaxValidator : VeldaBex.Concert.SEMObjects.SEMObjectBaseValidator
    {
        /// <summary>
        /// 验证Phoenix广告对象内容语法合法性
        /// </summary>
        public override bool TryValidate(VeldaBex.Concert.SEMObjects.SEMObjectComponent semComponent, out IEnumerable<VeldaBex.Concert.SEMObjects.SEMObjectValidationResult> result)
        {

            // Validates every field of a non-deleted ad and returns false with all collected
            // errors; deleted ads always pass.
            result = null;
            // A non-PhoenixAd component makes ad null and throws on the LocalStatus read below.
            PhoenixAd ad = semComponent as PhoenixAd;
            // Reused as the out target for each property call; it is read only when that call
            // returns false.
            IEnumerable<VeldaBex.Concert.SEMObjects.SEMObjectValidationResult> validationResult;
            // The capacity of 10 is only the starting size; the list grows if more errors are
            // added.
            List<VeldaBex.Concert.SEMObjects.SEMObjectValidationResult> validationResults = new List<VeldaBex.Concert.SEMObjects.SEMObjectValidationResult>(10);

            // A deleted ad skips every check, so it returns true with result left null.
            if (ad.LocalStatus != SEMObjectStatus.Deleted)
            {
                // All seven properties are always checked, so one call can report errors on
                // several properties at once.
                if (!TryValidate(ad, "Title", ad.Title, out validationResult))
                    validationResults.AddRange(validationResult);
                if (!TryValidate(ad, "Description1", ad.Description1, out validationResult))
                    validationResults.AddRange(validationResult);
                if (!TryValidate(ad, "Description2", ad.Description2, out validationResult))
                    validationResults.AddRange(validationResult);
                if (!TryValidate(ad, "PcShowUrl", ad.PcShowUrl, out validationResult))
                    validationResults.AddRange(validationResult);
                if (!TryValidate(ad, "PcLinkUrl", ad.PcLinkUrl, out validationResult))
                    validationResults.AddRange(validationResult);
                if (!TryValidate(ad, "MobileShowUrl", ad.MobileShowUrl, out validationResult))
                    validationResults.AddRange(validationResult);
                if (!TryValidate(ad, "MobileLinkUrl", ad.MobileLinkUrl, out validationResult))
                    validationResults.AddRange(validationResult);
            }

            #region 合并结果并返回

            // result stays null on success and is set to the gathered list only when at least one
            // error was added.
            if (validationResults.Count > 0)
            {
                result = validationResults;
                return false;
            }

            return true;
            #endregion
        }

        /// <summary>
        /// 对广告元素属性进行判断，并将结果
        /// 以SEMObjectValidationResult对象的结果返回
        /// </summary>
        public override bool TryValidate(VeldaBex.Concert.SEMObjects.SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<VeldaBex.Concert.SEMObjects.SEMObjectValidationResult> result)
        {
            // result stays null unless a check fails; the null test at the end turns that into the
            // return value.
            result = null;
            PhoenixAd ad = semComponent as PhoenixAd;
            // Both a null component and a component of another type reach this throw, which
            // carries no message.
            if (ad == null) //没有Phoenix下载对象时
                throw new ArgumentException();

            // propertyName is matched case-sensitively against the exact property names; any other
            // name falls through to default and passes.
            switch (propertyName)
            {
                #region 标题字段
                case "Title":
                    {
                        // The "as string" cast gives null for a non-string value, which the empty
                        // check then reports as an empty title.
                        string titleValue = propertyValue as string;
                        // Each check runs only while result is still null, so only the first
                        // failure is reported, in this order: empty, length, bad characters, empty
                        // keyword, special expression.
                        if (string.IsNullOrEmpty(titleValue))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdTitleEmptyString) };

                        // Title length must fall between 9 and 50 units.
                        if (result == null && !PhoenixObjectValidationUtility.CheckTextFieldLengthCNTrimWildcardAndEnter(titleValue, 9, 50))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdTitleLengthIllegal) };

                        // The title may not contain any of the characters @ $ * ￥ 【 】.
                        if (result == null && !SEMObjectValidationUtility.CheckContainBadChar(titleValue, "@$*￥【】"))
                        {
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdTitleEmptyContainBadChar) };
                        }

                        // A title for which PhoenixUtility.IsAdEmptyKeyword returns true is
                        // rejected even though it passed the length and character checks.
                        if (result == null && PhoenixUtility.IsAdEmptyKeyword(titleValue))
                        {
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdTitleEmptyLengthIllegal) };
                        }

                        // Reached only when every earlier check has passed, so propertyValue is
                        // non-null here.
                        if (result == null)
                            result = PhoenixObjectValidationUtility.ValidationEnterChar(semComponent, (int)ad.ObjectDetailType, propertyName, propertyValue.ToString(), (int)SEMObjectModeType.特殊表情);

                        // Because the final test checks only for null, any non-null result
                        // returned by ValidationEnterChar counts as a failure, even an empty
                        // collection.
                        break;
                    }
                #endregion

                #region 描述行1字段
                // Same check order as Title, but with a maximum length of 80 and a smaller set of
                // forbidden characters.
                case "Description1":
                    {
                        string description1Value = propertyValue as string;
                        // A missing Description1 is an error, while a missing Description2 further
                        // down is not.
                        if (string.IsNullOrEmpty(description1Value))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription1EmptyString) };


                        // Description1 length must be between 9 and 80 units.
                        if (result == null && !PhoenixObjectValidationUtility.CheckTextFieldLengthCNTrimWildcardAndEnter(description1Value, 9, 80))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription1LengthIllegal) };

                        // Only 【 and 】 are forbidden here; the @ $ * ￥ characters rejected in a
                        // title are allowed.
                        if (result == null && !SEMObjectValidationUtility.CheckContainBadChar(description1Value, "【】"))
                        {
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription1ContainBadChar) };
                        }

                        if (result == null && PhoenixUtility.IsAdEmptyKeyword(description1Value))
                        {
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription1EmptyLengthIllelgal) };
                        }

                        // As with Title, this check runs only after every earlier check has
                        // passed, so propertyValue is a non-empty string here.
                        if (result == null)
                            result = PhoenixObjectValidationUtility.ValidationEnterChar(semComponent, (int)ad.ObjectDetailType, propertyName, propertyValue.ToString(), (int)SEMObjectModeType.特殊表情);

                        break;
                    }
                #endregion

                #region 描述行2字段
                // The checks run in this order: optional skip, length, forbidden characters, then
                // empty keyword.
                case "Description2":
                    {
                        string description2Value = propertyValue as string;

                        // Description2 is optional, so empty or null passes without further
                        // checks.
                        if (string.IsNullOrEmpty(description2Value))
                            break;  

                        // Unlike Description1, this length check has a minimum of 0 and does not
                        // trim line breaks, and no special-expression check follows.
                        if (result == null && !PhoenixObjectValidationUtility.CheckTextFieldLengthCNTrimWildcard(description2Value, 0, 80))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription2LengthIllegal) };

                        // The escaped string forbids 【, 】, backslash and ^.
                        if (result == null && !SEMObjectValidationUtility.CheckContainBadChar(description2Value, "【】\\^"))
                        {
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription2ContainBadChar) };
                        }

                        // propertyValue.ToString() gives the same text as description2Value here,
                        // because the empty-value break above has already handled the null and
                        // non-string cases.
                        if (result == null && PhoenixUtility.IsAdEmptyKeyword(propertyValue.ToString()))
                        {
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdDescription2EmptyElementIllegal) };
                        }
                       
                        break;
                    }
                #endregion

                #region 显示网址字段
                // The PC display URL is required; it is checked for emptiness, then length, then
                // display-URL format.
                case "PcShowUrl":
                    {
                        string showUrl = propertyValue as string;
                        if (string.IsNullOrEmpty(showUrl))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdPcShowUrlNullSubString) };
                        // The PC display URL may be at most 36 long; the PC link URL may be at
                        // most 1024.
                        if (result == null && !SEMObjectValidationUtility.CheckTextFieldLength(showUrl, 36))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdPcShowUrlLengthIllegal) };
                        // Display URLs go through CheckDisplayUrl, while the link URLs below go
                        // through CheckDestinationUrl.
                        if (result == null && !SEMObjectValidationUtility.CheckDisplayUrl(showUrl))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdPcShowUrlIllegalSubString) };
                        break;
                    }
                #endregion

                #region PC访问网址字段
                // The PC link URL is required and is checked in the same order as the display URL,
                // but with its own limit and the destination-URL check.
                case "PcLinkUrl":
                    {
                        string linkUrl = propertyValue as string;
                        if (string.IsNullOrEmpty(linkUrl))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdPcLinkUrlNullSubString) };
                        if (result == null && !SEMObjectValidationUtility.CheckTextFieldLength(linkUrl, 1024))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdPcLinkUrlLengthIllegal) };
                        if (result == null && !SEMObjectValidationUtility.CheckDestinationUrl(linkUrl))
                            result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdPcLinkUrlIllegalSubString) };
                        break;
                    }
                #endregion

                #region Mobile显示网址
                // A non-empty value is checked for length and display-URL format. An empty value
                // is an error only when the ad already has a mobile link URL.
                case "MobileShowUrl":
                    {
                        string mobileShowUrl = propertyValue as string;
                        // The mobile URLs are optional as a pair: each may be empty only if the
                        // other is empty too.
                        if (!string.IsNullOrEmpty(mobileShowUrl))
                        {
                            // result is always null on entry to this case, so for a non-empty
                            // value the length check always runs.
                            if (result == null && !SEMObjectValidationUtility.CheckTextFieldLength(mobileShowUrl, 36))
                            {
                                result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdMobileShowUrlLengthIllegal) };
                            }
                            if (result == null && !SEMObjectValidationUtility.CheckDisplayUrl(mobileShowUrl))
                            {
                                result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdMobileShowValueIllegal) };

                            }
                        }
                        else
                        {
                            // The partner URL is read from the ad, not from propertyValue. For
                            // example, an empty value with a stored MobileLinkUrl gives
                            // PhoenixAdMobileShowUrlNullSubString, while both empty passes.
                            if (!string.IsNullOrEmpty(ad.MobileLinkUrl) && result == null)
                            {
                                result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdMobileShowUrlNullSubString) };
                            }
                        }
                        break;
                    }
                #endregion
                #region Mobile连接网址
                // Mirrors MobileShowUrl, with the link-URL length limit and the destination-URL
                // check.
                case "MobileLinkUrl":
                    {
                        string mobileLinkUrl = propertyValue as string;
                        if (!string.IsNullOrEmpty(mobileLinkUrl))
                        {
                            // The mobile link URL limit is 1017, not the 1024 used for the PC
                            // link.
                            if (result == null && !SEMObjectValidationUtility.CheckTextFieldLength(mobileLinkUrl, 1017))
                            {
                                result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdMobileLinkUrlLengthIllegal) };
                            }
                            if (result == null && !SEMObjectValidationUtility.CheckDestinationUrl(mobileLinkUrl))
                            {
                                // An invalid mobile link format is reported as
                                // PhoenixAdUrlInvalidFormat.
                                result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdUrlInvalidFormat) };

                            }
                        }
                        else
                        {
                            // Symmetric to the MobileShowUrl pair check: an empty link is rejected
                            // only while the ad's stored MobileShowUrl is non-empty.
                            if (!string.IsNullOrEmpty(ad.MobileShowUrl) && result == null)
                            {
                                result = new SEMObjectValidationError[] { SEMObjectValidationUtility.GenerateValidationError(ad, propertyName, SEMObjectErrorType.PhoenixAdMobileLinkUrlNullSubString) };
        
                            }
                        }
                        break;
                    }
                #endregion
 
                // Properties without a case, such as any property not among the seven above, are
                // treated as valid.
                default:
                    {
                        break;
                    }
            }
            // Any non-null result, whether one error or a collection from ValidationEnterChar,
            // makes the property fail.
            if (result == null)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
