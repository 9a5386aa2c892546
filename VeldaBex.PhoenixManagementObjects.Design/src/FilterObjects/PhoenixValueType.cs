using System;
using System.Collections.Generic;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    /// <summary>
    /// The choices each list-valued filter field offers: the text shown and the value the filter
    /// compares with.
    /// </summary>
    public class PhoenixValueType
    {
        public PhoenixValueType()
        {
            EditingStatus = new List<ObjectBase>
            {
                new ObjectBase(SR.Filter_EditingStatus_New, (int)SEMObjectStatus.New),
                new ObjectBase(SR.Filter_EditingStatus_Updated, (int)SEMObjectStatus.Changed),
                new ObjectBase(SR.Filter_EditingStatus_Deleted, (int)SEMObjectStatus.Deleted)
            };
            ValidationStatus = new List<ObjectBase>
            {
                new ObjectBase(SR.Filter_ValidationStatus_Normal, (long)SEMObjectState.Normal),
                new ObjectBase(SR.Filter_ValidationStatus_ValidationWarning, (long)SEMObjectState.ValidationWarning),
                new ObjectBase(SR.Filter_ValidationStatus_ValidationError, (long)SEMObjectState.ValidationError),
                new ObjectBase(SR.Filter_ValidationStatus_DownloadError, (long)SEMObjectState.DownloadError),
                new ObjectBase(SR.Filter_ValidationStatus_UploadError, (long)SEMObjectState.UploadError)
            };
            Paused = new List<ObjectBase>
            {
                new ObjectBase(PhoenixObjectUtils.GetPaused(true), 1),
                new ObjectBase(PhoenixObjectUtils.GetPaused(false), 0)
            };
            ShowProbType = new List<ObjectBase>
            {
                new ObjectBase(PhoenixObjectUtils.GetShowProb(1), 1),
                new ObjectBase(PhoenixObjectUtils.GetShowProb(2), 2)
            };
            MatchType = new List<ObjectBase>();
            foreach (KeywordTypeMatchType matchType in Enum.GetValues(typeof(KeywordTypeMatchType)))
            {
                MatchType.Add(new ObjectBase(PhoenixObjectUtils.GetKeywordType(matchType), (int)matchType));
            }
            // Objects carry the engine's status text; the editor itself gives them these two.
            CampaignStatus = GetStatuses();
            AdGroupStatus = GetStatuses();
            KeywordStatus = GetStatuses();
            AdStatus = GetStatuses();
            // The object model has a single kind of ad.
            AdType = new List<ObjectBase>();
        }

        public List<ObjectBase> EditingStatus { get; private set; }

        public List<ObjectBase> ValidationStatus { get; private set; }

        public List<ObjectBase> Paused { get; private set; }

        public List<ObjectBase> ShowProbType { get; private set; }

        public List<ObjectBase> MatchType { get; private set; }

        public List<ObjectBase> CampaignStatus { get; private set; }

        public List<ObjectBase> AdGroupStatus { get; private set; }

        public List<ObjectBase> KeywordStatus { get; private set; }

        public List<ObjectBase> AdStatus { get; private set; }

        public List<ObjectBase> AdType { get; private set; }

        private static List<ObjectBase> GetStatuses()
        {
            return new List<ObjectBase>
            {
                new ObjectBase(SR.Property_Status_Active, SR.Property_Status_Active),
                new ObjectBase(SR.Property_Status_New, SR.Property_Status_New)
            };
        }
    }
}
