/*
 * Turns model enums, integer codes and nullable position numbers into the text shown in the UI,
 * mostly by returning localized strings from SR and in a few places Chinese literals written in
 * the code. Each method is a stateless switch or if-chain, so there is no shared state and no
 * required call order. Most unknown inputs give an empty string or a dash, but
 * GetMobileOSDisplayText throws instead. The PC and mobile position helpers are thin wrappers that
 * pass a device flag to two shared position formatters, and ValueConverter reduces a score to its
 * first digit.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 枚举类型，转换成显示的文本的静态类
    /// </summary>
    public static class EnumerationDisplayText
    {
        #region 托管方式

        /// <summary>
        /// 获取任务状态的显示文本
        /// </summary>
        /// <param name="taskStatus"></param>
        /// <returns></returns>
        public static string GetTaskStatusDisplayText(TaskStatus taskStatus)
        {
            // Only Active and Pause have text; any other TaskStatus value, including one added to
            // the enum later, gives an empty string, so a new member needs its own case here.
            switch (taskStatus)
            {
                case TaskStatus.Active:
                    return SR.EnumerationDisplayText_TaskStatus_Active;
                case TaskStatus.Pause:
                    return SR.EnumerationDisplayText_TaskStatus_Pause;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取任务运行状态的显示文本
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetTaskRunStatusDisplayText(TaskRunStatus status)
        {
            // Several run states share one label: SCHEDULED and FINDING both show the Running
            // text, and SEARCHING shows the Reading text. Anything unlisted gives an empty string.
            switch (status)
            {
                case TaskRunStatus.FAILED:
                    return SR.EnumerationDisplayText_TaskRunStatus_Failure;
                case TaskRunStatus.FINISHED:
                    return SR.EnumerationDisplayText_TaskRunStatus_Finished;
                case TaskRunStatus.SEARCHING:
                    return SR.EnumerationDisplayText_TaskRunStatus_Reading;
                case TaskRunStatus.SCHEDULED:
                case TaskRunStatus.FINDING:
                    return SR.EnumerationDisplayText_TaskRunStatus_Running;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取竞价等级
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string GetAutoBidModelDisplayText(AutoBidModel mode)
        {
            // Only AdjustmentAndReview has a label; every other AutoBidModel value gives an empty
            // string.
            switch (mode)
            {
                case AutoBidModel.AdjustmentAndReview:
                    return SR.EnumerationDisplayText_AutoBidModel_AdjustmentAndReview;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取达到位置后处理方式
        /// </summary>
        /// <param name="handlerType"></param>
        /// <returns></returns>
        public static string GetReachedPositionHandleType(ReachedPositionHandleType handlerType)
        {
            // Each of the four handling modes maps to its own resource string, and any other value
            // gives an empty string.
            switch (handlerType)
            {
                case ReachedPositionHandleType.EqualRank:
                    return SR.EnumerationDisplayText_ReachedPositionHandleType_EqualRank;
                case ReachedPositionHandleType.GreaterAndEqualRank:
                    return SR.EnumerationDisplayText_ReachedPositionHandleType_GreaterAndEqualRank;
                case ReachedPositionHandleType.GreaterRank:
                    return SR.EnumerationDisplayText_ReachedPositionHandleType_GreaterRank;
                case ReachedPositionHandleType.NoSkip:
                    return SR.EnumerationDisplayText_ReachedPositionHandleType_NoSkip;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取竞价溢出方式
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string GetSpillModelDisplayText(SpillModel mode)
        {
            // The enum names and resource keys do not match one to one: Adapter shows the Keep
            // text, BidRollBack the Rollback text and OptimalBid the Optimal text.
            switch (mode)
            {
                case SpillModel.Adapter:
                    return SR.EnumerationDisplayText_SpillModel_Keep;
                case SpillModel.BidRollBack:
                    return SR.EnumerationDisplayText_SpillModel_Rollback;
                case SpillModel.OptimalBid:
                    return SR.EnumerationDisplayText_SpillModel_Optimal;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 竞价触发方式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetTiggerTypeDisplayText(TiggerType type)
        {
            // TiggerType.Default is shown with the Automatic label; only Manual and Default are
            // handled.
            switch (type)
            {
                case TiggerType.Manual:
                    return SR.EnumerationDisplayText_TiggerType_Manual;
                case TiggerType.Default:
                    return SR.EnumerationDisplayText_TiggerType_Automatic;
                default:
                    return string.Empty;
            }
        }

        #endregion
        #region 关键词竞价
        /// <summary>
        /// 获取关键词竞价状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetAutoPositionStatusDisplayText(AutoPositionStatus status, global::BidAnalyzer.FindResult lastResult, int errorCode)
        {
            // The status picks a group of handling, and inside a group errorCode picks the
            // message. lastResult is read only in the Update/PositonFail/SetMobileBidRatioFailed
            // group, and only when errorCode matches none of that group's codes.
            string text = string.Empty;
            switch (status)
            {
                case AutoPositionStatus.NoOptimization:
                    // This one status uses a Chinese literal instead of an SR resource, so it is
                    // not localized like its neighbours.
                    text = "无健康广告位";
                    break;
                case AutoPositionStatus.AdCreate:
                // AdCreate and Create share the Create text and ignore errorCode and lastResult.
                case AutoPositionStatus.Create:
                    text = SR.EnumerationDisplayText_AutoPositionStatus_Create;
                    break;
                case AutoPositionStatus.Running:
                case AutoPositionStatus.SyncPosition:
                case AutoPositionStatus.IndexUpdate:
                    if (errorCode == Hosting.APOModel.ErrorDetailInfo.UnableExpected)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_UnableExpected;
                    }
                    // The chain is tested in order and the first matching code sets the text. If
                    // no code matches, the final else shows the Reading text, so an unknown or
                    // zero errorCode for Running, SyncPosition or IndexUpdate reads as still in
                    // progress.
                    if (errorCode == Hosting.APOModel.ErrorDetailInfo.OverTheLimited)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_OverTheLimited;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.NoImpression)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_NoImpression;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.UploadFailed)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_UploadFailed;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.UnableExpected)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_UnableExpected;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.TimeOut)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_TimeOut;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.PositionFailed)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_PositionFailed;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.UnableAccessServer)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_UnableAccessServer;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.InvalidArea)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_InvalidArea;
                    }
                    else if(errorCode==Hosting.APOModel.ErrorDetailInfo.SuggestRank)
                    {
                        // SuggestRank does not get its own message; it shows the same Finished
                        // text as a normal end.
                        text = SR.EnumerationDisplayText_AutoPositionStatus_Finished;
                    }
                    else if(errorCode == Hosting.APOModel.ErrorDetailInfo.SuggestBid)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_SuggestBid;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.BidProtection)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_BidProtection;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.OverTheMinLimited)
                    {
                        // OverTheMinLimited also shows the Finished text rather than a message of
                        // its own.
                        text = SR.EnumerationDisplayText_AutoPositionStatus_Finished;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.NegativeKeyword)//{"KEYWORD_AS_NEGATIVE_KEYWORD"};//表示关键词冲突
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_NegativeKeyword;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.PauseKeyword)//{"KEYWORD_PAUSED"};//表示关键词暂停
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_PauseKeyword;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AccountBudgetOut)//{"ACCOUNT_BUDGET_PREVIOUSLY_PAST_DUE"};//表示账户日预算透支
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AccountBudgetOut;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignBudgetOut)//{"CAMPAIGN_BUDGET_REACHED_WITHIN_24HR"},表示推广计划投放完成；
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignBudgetOut;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignPending)//{"CAMPAIGN_PENDING"};//表示推广计划待审核
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignPending;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignPaused)//{"CAMPAIGN_PAUSED"};//表示推广计划投放已暂停
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignPaused;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AdgroupPaused)//{"AD_GROUP_PAUSED"};//表示推广组投放已暂停
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AdgroupPaused;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AdAllInvalid)//{"ALL_ADS_INVALID"};//表示所有创意都为审核拒绝状态
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AdAllInvalid;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordDisapproved)//{"KEYWORD_NOT_APPROVED"};//表示关键词审核拒绝
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordDisapproved;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordInvalidSearch)//{"KEYWORD_INVALID_SEARCH"},表示关键词搜索无效
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordInvalidSearch;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordToBeActivated)//{"KEYWORD_TO_BE_ACTIVATED"};//表示关键词待激活
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordToBeActivated;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordUnderReview)//{"KEYWORD_UNDER_REVIEW"};//表示关键词正在审核中
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordUnderReview;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordPositionUnstable)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_Unstable;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordLowSearchVolume)//"KEYWORD_LOW_SEARCH_VOLUME"};//表示关键词搜索量过低)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordLowSearchVolume;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignIdNotExist)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignIdNotExist;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AdgroupIdNotExist)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AdgroupIdNotExist;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordIdNotExist)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordIdNotExist;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.StatusProtection)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_StatusProtection;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.InvalidDeviceType)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_InvalidDeviceType;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.LimitedSeachInvild)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_LimitedSeachInvild;
                    }
                    else if (errorCode == 0 && status == AutoPositionStatus.Update)//调整
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_Finished;    
                    }
                    else
                    {
                        // Any errorCode not handled above, such as 0, ends here with the Reading
                        // text.
                        text = SR.EnumerationDisplayText_AutoPositionStatus_Reading;
                    }                    
                    break;
                case AutoPositionStatus.Update:
                case AutoPositionStatus.PositonFail:
                case AutoPositionStatus.SetMobileBidRatioFailed:
                    // This group checks a smaller list of codes than the Running group. Codes such
                    // as TimeOut, OverTheLimited or PositionFailed are not in it and fall through
                    // to the lastResult analysis below.
                    if (errorCode == Hosting.APOModel.ErrorDetailInfo.UploadFailed)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_UploadFailed;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.InvalidArea)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_InvalidArea;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.NegativeKeyword)//{"KEYWORD_AS_NEGATIVE_KEYWORD"};//表示关键词冲突
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_NegativeKeyword;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.PauseKeyword)//{"KEYWORD_PAUSED"};//表示关键词暂停
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_PauseKeyword;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AccountBudgetOut)//{"ACCOUNT_BUDGET_PREVIOUSLY_PAST_DUE"};//表示账户日预算透支
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AccountBudgetOut;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignBudgetOut)//{"CAMPAIGN_BUDGET_REACHED_WITHIN_24HR"},表示推广计划投放完成；
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignBudgetOut;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignPending)//{"CAMPAIGN_PENDING"};//表示推广计划待审核
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignPending;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.CampaignPaused)//{"CAMPAIGN_PAUSED"};//表示推广计划投放已暂停
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_CampaignPaused;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AdgroupPaused)//{"AD_GROUP_PAUSED"};//表示推广组投放已暂停
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AdgroupPaused;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.AdAllInvalid)//{"ALL_ADS_INVALID"};//表示所有创意都为审核拒绝状态
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_AdAllInvalid;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordDisapproved)//{"KEYWORD_NOT_APPROVED"};//表示关键词审核拒绝
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordDisapproved;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordInvalidSearch)//{"KEYWORD_INVALID_SEARCH"},表示关键词搜索无效
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordInvalidSearch;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordToBeActivated)//{"KEYWORD_TO_BE_ACTIVATED"};//表示关键词待激活
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordToBeActivated;
                    }
                    else if (errorCode == Hosting.APOModel.ErrorDetailInfo.KeywordUnderReview)//{"KEYWORD_UNDER_REVIEW"};//表示关键词正在审核中
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_KeywordUnderReview;
                    }
                    else if (errorCode == 0 && status == AutoPositionStatus.Update)
                    {
                        text = SR.EnumerationDisplayText_AutoPositionStatus_Finished;
                    }
                    else
                    {
                        // When no listed errorCode applies, the error on the last analyzer result
                        // decides the text. For example, a DailyLimit error gives the
                        // OverTheLimited message, and NoParticiple gives PositionFailed.
                        if(lastResult != null)
                        {
                            switch (lastResult.Error)
                            {
                                case global::BidAnalyzer.ErrorType.InvalidArea:
                                    text = SR.EnumerationDisplayText_AutoPositionStatus_InvalidArea;
                                    break;
                                case global::BidAnalyzer.ErrorType.UploadFaild:
                                    text = SR.EnumerationDisplayText_AutoPositionStatus_UploadFailed;
                                    break;
                                case global::BidAnalyzer.ErrorType.NoParticiple:
                                    text = SR.EnumerationDisplayText_AutoPositionStatus_PositionFailed;
                                    break;
                                case global::BidAnalyzer.ErrorType.DailyLimit:
                                    text = SR.EnumerationDisplayText_AutoPositionStatus_OverTheLimited;
                                    break;
                                default:
                                    // Any analyzer error not listed above, including none at all,
                                    // is shown as Finished.
                                    text = SR.EnumerationDisplayText_AutoPositionStatus_Finished;
                                    break;
                            }
                        }
                        else
                        {
                            // With no analyzer result to look at yet, the keyword is shown as just
                            // created.
                            text = SR.EnumerationDisplayText_AutoPositionStatus_Create;
                        }
                    }
                    break;
                default:
                    // Every status not grouped above is shown as Finished, so a new
                    // AutoPositionStatus member shows Finished until it gets its own case.
                    text = SR.EnumerationDisplayText_AutoPositionStatus_Finished;
                    break;
            }
            return text;
        }
            
        /// <summary>
        /// 获取关键词匹配方式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetMatchType(int type)
        {
            // The codes 0, 1 and 2 map to exact, phrase and broad match labels written in the
            // code; any other code gives an empty string.
            switch (type)
            {
                case 0:
                    return "精确匹配";
                case 1:
                    return "短语匹配";
                case 2:
                    return "广泛匹配";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取关键词状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetKeywordStatus(int status)
        {
            // Codes 0 to 5 map to enabled, paused, pending review, under review, rejected and
            // invalid search labels; any other code gives an empty string.
            switch (status)
            {
                case 0:
                    return "启用";
                case 1:
                    return "暂停";
                case 2:
                    return "待审核";
                case 3:
                    return "审核中";
                case 4:
                    return "审核拒绝";
                case 5:
                    return "搜索无效";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// 来搜索的当前位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetKeywordPosition(int? position, int positionType, bool isMobile)
        {
            // positionType 4 is tested before position, so it returns the no-ad-slot text even
            // when position is null.
            if (positionType == 4)//无广告位
            {
                return "无广告位";
            }

            // A null position means no value has been recorded, which is different from zero or
            // negative values, handled next.
            if (position == null)
            {
                return SR.Position_NoValue;
            }

            // Zero and negative positions are shown as a bare dash before any status value is
            // tested.
            if (position <= 0)
            {
                return "-";
            }

            // Values above 1000 are treated like the NoImpressions status. The status tests below
            // compare the whole nullable value, and the first match returns its text.
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoImpressions) || position > 1000)
            {
                return SR.Position_NoImpression;
            }

            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.GettingCurrentPosition))
            {
                return SR.Position_GettingPosition;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.GetFailed))
            {
                return SR.Position_GetFailed;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.InvalidArea))
            {
                return SR.Position_InvalidArea;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.VisitBusy))
            {
                return SR.Position_VisitBusy;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NotAdPosition))
            {
                return SR.Position_NotAdPosition;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NetWorkError))
            {
                return SR.Position_NetworkError;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoDomains))
            {
                return SR.Position_NoDomains;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.TokenInvalid))
            {
                return SR.Position_TokenInvalid;
            }
            // isRightColumn must be taken before the modulo below changes position. For example,
            // 13 is in the right column and becomes 3, while 8 stays 8 in the left column. A value
            // such as 20 becomes 0.
            bool isRightColumn = position > 10;
            if (position > 10)
            {
                position = position % 10;
            }

            // positionType 1 uses a left/right layout. On PC the column decides between the right
            // and left formats. On mobile the column is ignored and only slots 1 to 3 give text.
            if (positionType == 1)//左右
            {
                if (isMobile)//兼容之前给手机加的逻辑
                {
                    // For mobile, slots above 3 give an empty string instead of a label. For
                    // example, 14 becomes 4 and shows nothing.
                    if (position <= 3)
                    {
                        return string.Format(SR.TargetTop, position);
                    }
                    return string.Empty;
                }
                return string.Format(isRightColumn ? SR.TargetRight : SR.TargetLeft, position);
            }
            else if (positionType == 2)//只在左侧
            {
                // positionType 2 always uses the left format, even when the value was above 10 and
                // was reduced to its last digit.
                return string.Format(SR.TargetLeft, position);
            }
            else if (positionType == 3)//上下
            {
                // positionType 3 uses a top/bottom layout. Mobile slots 1 to 3 use the bottom
                // format, and PC uses the right format for every slot.
                if (isMobile)//兼容之前给手机加的逻辑
                {
                    if (position <= 3)
                    {
                        return string.Format(SR.TargetBottom, position);
                    }
                    return string.Empty;
                }
                return string.Format(SR.TargetRight, position);
            }

            // Only positionType 0, or a type not handled above, reaches this point. On mobile that
            // case is shown as no impression instead of a natural rank.
            if (isMobile && positionType == 0)//如果是手机版的自然查看
            {
                return SR.Position_NoImpression;
            }


            // PC positions with type 0 or an unknown type are shown as natural search results,
            // using the value after the modulo step.
            return string.Format(SR.TargetNature, position);
        }

        /// <summary>
        /// 获取PC关键词位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetPcKeywordPosition(int? position, int positionType)
        {
            // PC wrapper: passes isMobile as false, so the mobile-only branches of the shared
            // formatter never run.
            return GetKeywordPosition(position, positionType, false);
        }

        /// <summary>
        /// 获取广告分布
        /// </summary>
        /// <param name="advertisementDistribution"></param>
        /// <returns></returns>
        public static string GetAdvertisementDistributionDisplayText(int? advertisementDistribution)
        {
            // The dash is both the starting text and the result for null, -1 and every case below
            // that no format string covers.
            string distributionDisplayText = "-";
            int positionDistribution = 0;
            int halfValue = 0;
            int integerPart = 0;

            if (advertisementDistribution.HasValue)
            {
                // -1 is checked before the sign test, so it gives a dash rather than being read as
                // a top-slot layout.
                if (advertisementDistribution == -1)
                {
                    distributionDisplayText = "-";
                    return distributionDisplayText;
                }
                else if (advertisementDistribution == 0)
                {
                    distributionDisplayText = "无广告";
                    return distributionDisplayText;
                }

                // The sign of the value selects the layout: positive values use the left/right
                // reading and negative values use the top/bottom reading.
                BidDevice mode = BidDevice.PC;//广告分布_顶位还是侧位的标识
                //如果是小于0的值，是顶位
                if (advertisementDistribution > 0)
                {
                    mode = BidDevice.PC_LEFT;
                }
                else
                {
                    mode = BidDevice.PC_TOP;
                }

                // The digits are read from the absolute value: the hundreds digit is the
                // left-column count, the tens digit the right or bottom count, and the units digit
                // the top count.
                int positionValue = (int)advertisementDistribution;
                positionValue = (positionValue < 0) ? -positionValue : positionValue;

                positionDistribution = positionValue / 100;//广告分布左侧列
                halfValue = (positionValue / 10) % 10;//右侧列
                integerPart = positionValue % 10;

                if (BidDevice.PC_LEFT == mode)
                {
                    // With no hundreds digit, the units digit is halved for the top count using
                    // integer division. For example, 64 gives top 4/2=2 and right 6, so the text
                    // is "顶2 右6". 305 gives "左3 右0".
                    if (positionDistribution == 0)
                    {
                        distributionDisplayText = string.Format("顶{0} 右{1}", integerPart / 2, halfValue);
                    }
                    else
                    {
                        distributionDisplayText = string.Format("左{0} 右{1}", positionDistribution, halfValue);
                    }
                }
                else
                {
                    // A negative value with a hundreds digit, such as -305, matches no format and
                    // keeps the dash. -42 gives top 2 and bottom 4, so the text is "顶2 底4".
                    if (positionDistribution == 0)
                    {
                        distributionDisplayText = string.Format("顶{0} 底{1}", integerPart, halfValue);
                    }
                }
            }

            return distributionDisplayText;
        }

        /// <summary>
        /// 获取手机关键词位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetMobileKeywordPosition(int? position, int positionType)
        {
            // Mobile wrapper: passes isMobile as true, so left/right slots above 3 give empty text
            // and natural results show as no impression.
            return GetKeywordPosition(position, positionType, true);
        }

        /// <summary>
        /// 获取关键词初次搜索的位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetKeywordOriginalPosition(int? position, bool isMobile, int? positionType)
        {
            // Unlike GetKeywordPosition, this formatter does not check positionType 4 or positions
            // of zero or below. A zero or negative value goes through to the format strings.
            if (position == null)
            {
                return SR.Position_NoValue;
            }

            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoImpressions) || position > 1000)
            {
                return SR.Position_NoImpression;
            }

            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.GettingCurrentPosition))
            {
                return SR.Position_GettingPosition;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.GetFailed))
            {
                return SR.Position_GetFailed;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.InvalidArea))
            {
                return SR.Position_InvalidArea;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.VisitBusy))
            {
                return SR.Position_VisitBusy;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NotAdPosition))
            {
                return SR.Position_NotAdPosition;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NetWorkError))
            {
                return SR.Position_NetworkError;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.NoDomains))
            {
                return SR.Position_NoDomains;
            }
            if (position.Equals(VeldaBex.Concert.AutoPosition.Model.PostitonStatus.TokenInvalid))
            {
                return SR.Position_TokenInvalid;
            }

            // For values above 10 only the last digit is kept. For example, 12 shows as right slot
            // 2 on PC and bottom slot 2 on mobile, whatever positionType is.
            if (position > 10)
            {
                position = position % 10;
                if (!isMobile)
                {
                    return string.Format(SR.TargetRight, position);
                }
                else
                {
                    return string.Format(SR.TargetBottom, position);
                }
            }
            // On PC both branches use the left format, so positionType does not change the text
            // here.
            if (!isMobile)
            {
                if (positionType != null && positionType == 2)
                {
                    return string.Format(SR.TargetLeft, position);
                }
                return string.Format(SR.TargetLeft, position);
            }
            // Mobile positions of 10 or below use the top format. The mobile wrapper passes a null
            // positionType.
            return string.Format(SR.TargetTop, position);
        }


        /// <summary>
        /// 获取PC关键词初次搜索的位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetPcKeywordOriginalPosition(int? position, int? positionType)
        {
            // PC wrapper: passes the caller's nullable positionType through with isMobile set to
            // false.
            return GetKeywordOriginalPosition(position, false, positionType);
        }

        /// <summary>
        /// 获取手机关键词初次搜索的位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetMobileOriginalPosition(int? position)
        {
            // Mobile wrapper: always passes a null positionType, which the shared formatter does
            // not read on the mobile path.
            return GetKeywordOriginalPosition(position, true, null);
        }


        /// <summary>
        /// 获取质量度的显示文本
        /// </summary>
        /// <param name="originalScore"></param>
        /// <returns></returns>
        public static string GetQuailtyScoreDisplayText(int originalScore)
        {
            // Negative scores give an empty string. Zero gives an empty string too, because it
            // appends zero stars.
            if (originalScore < 0)
            {
                return string.Empty;
            }
            StringBuilder stringBuilder = new StringBuilder();

            // Every 2 points is one full star, and an odd point adds one hollow star at the end as
            // a half. For example, 7 gives 3 full stars plus one hollow star, "★★★☆", and 6 gives
            // "★★★".
            if (originalScore % 2 == 0)
            {
                int intergerCount = originalScore / 2;
                stringBuilder.Append('★', intergerCount);
            }
            else
            {
                int intergerCount = originalScore / 2;
                stringBuilder.Append('★', intergerCount);

                //加上后面的半个星
                stringBuilder.Append('☆', 1);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 获取质量度
        /// </summary>
        /// <param name="originalScore"></param>
        /// <returns></returns>
        public static string GetQuailtyScoreText(int? originalScore)
        {
            // Only the scores 3, 11, 12, 13, 21, 22 and 30 have text; 3 and 30 share the same
            // resource string. Any other value, including null, gives an empty string.
            switch (originalScore)
            { 
                case 3:
                    return SR.Backup_QualityScore_3;
                case 11:
                    return SR.Backup_QualityScore_11;
                case 12:
                    return SR.Backup_QualityScore_12;
                case 13:
                    return SR.Backup_QualityScore_13;
                case 21:
                    return SR.Backup_QualityScore_21;
                case 22:
                    return SR.Backup_QualityScore_22;
                case 30:
                    return SR.Backup_QualityScore_3;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取质量度的显示颜色
        /// </summary>
        /// <param name="originalScore"></param>
        /// <returns></returns>
        public static Color GetQuailtyScoreColor(int originalScore)
        {
            return Color.Gold;
        }
        

        /// <summary>
        /// Returns the nine characters Windows does not allow in file names plus the single quote.
        /// A new array is built on each call, so a caller that changes its copy does not affect
        /// later calls.
        /// </summary>
        public static string[] GetInvalidChar()
        {
            return new string[] { @"\", "/", ":", "*", "?", "<", ">", "|", @"""", "'" };
        }

        /// <summary>
        /// 转换移动操作系统对应的显示文本
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetMobileOSDisplayText(MobileOSType type)
        {
            // Unlike the other converters, an unlisted OS type throws NotSupportedException
            // carrying the value's name instead of returning an empty string.
            switch (type)
            { 
                case MobileOSType.IPhone:
                    return "苹果系统";
                case MobileOSType.Android:
                    return "安卓系统";
                case MobileOSType.Symbian:
                    return "塞班系统";
                default :
                    throw new NotSupportedException(type.ToString());
            }
        }
        #endregion
    }


    /// <summary>
    /// Holds numeric conversions on values, separate from the text converters above.
    /// </summary>
    public static class ValueConverter
    {
        /// <summary>
        /// 获取原始的质量度综合分数
        /// </summary>
        /// <param name="originalScore"></param>
        /// <returns></returns>
        public static int GetQualityScore(int originalScore)
        {
            // Keeps only the first character of the decimal text. For example, 42 gives 4 and 7
            // gives 7. For a negative score the first character is "-", so int.Parse throws a
            // FormatException.
            return int.Parse(originalScore.ToString().Substring(0, 1));
        }
    }

}
