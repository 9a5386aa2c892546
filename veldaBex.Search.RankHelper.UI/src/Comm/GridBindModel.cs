/*
 * Holds two row models for data-bound grids. GridBindKeyword describes one keyword row: its
 * campaign and ad group, bids, pause and status flags, quality scores, match type and per-domain
 * position entries. GridBindIdea describes one idea row and also carries a KeywordId. Several
 * string getters of GridBindKeyword return "-" for missing values, while the setters store
 * whatever they receive.
 */
using System;
using System.Collections.Generic;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    /// <summary>
    /// The setters keep raw values, and the placeholders are applied only when a value is read.
    /// Code that reads these properties back sees "-" instead of null or empty, so a CurrentBid set
    /// to "0" reads as "-".
    /// </summary>
    public class GridBindKeyword
    {
        #region field
        /// <summary>
        /// These backing fields keep the exact value given to each setter, including null, empty or
        /// "0". Only the getters map those values to "-".
        /// </summary>
        private string _adGroupName;
        private string _campaignName;
        private string _currentBid;
        private string _mCurrentBid;
        private string _mPriceFactor;
        private Dictionary<String, String> _dicDomainPosition;
        private string _KeywordGetPosStatus;
        #endregion

        #region Properties
        public long KeywordId { get; set; }
        public string Keyword { get; set; }
        public string MaxRank { get; set; }
        public string Domain1 { get; set; }
        public string Domain2 { get; set; }
        public string Domain3 { get; set; }
        public string Domain4 { get; set; }
        public string Domain5 { get; set; }
        public string[] Domains { get; set; }
        public Dictionary<string, KeywordIdeaEntity> dicIdea { get; set; }
        public bool Checked { get; set; }
        public long AdGroupId { get; set; }
        public long CampaignId { get; set; }
        public string AdGroupName
        {
            get
            {
                // Null and empty both read as "-". A whitespace-only name is returned unchanged,
                // because string.IsNullOrEmpty does not count whitespace as empty.
                if (string.IsNullOrEmpty(_adGroupName))
                {
                    return "-";
                }

                return _adGroupName;
            }

            set
            {
                _adGroupName = value;
            }
        }

        public string CampaignName
        {
            get
            {
                if (string.IsNullOrEmpty(_campaignName))
                {
                    return "-";
                }

                return _campaignName;
            }

            set
            {
                _campaignName = value;
            }
        }

        public string CurrentBid
        {
            get
            {
                // A bid of exactly "0" is treated like a missing bid. Strings such as "0.00" or "
                // 0" do not equal "0", so they are returned unchanged.
                if (string.IsNullOrEmpty(_currentBid) || _currentBid == "0")
                {
                    return "-";
                }

                return _currentBid;
            }

            set
            {
                _currentBid = value;
            }
        }

        public string MCurrentBid
        {
            get
            {
                // The same rule applies as for CurrentBid: null, empty or the exact string "0"
                // reads as "-".
                if (string.IsNullOrEmpty(_mCurrentBid) || _mCurrentBid == "0")
                {
                    return "-";
                }

                return _mCurrentBid;
            }

            set
            {
                _mCurrentBid = value;
            }
        }

        public string PauseInfo { get; set; }
        public bool Pause { get; set; }

        public string StatusInfo { get; set; }
        public int Status { get; set; }

        public int QualityScore { get; set; }
        public int MQualityScore { get; set; }

        public string MPriceFactor
        {
            get
            {
                // The same "0"-or-empty rule as the bids applies here. A factor stored as "0"
                // reads as "-".
                if (string.IsNullOrEmpty(_mPriceFactor) || _mPriceFactor == "0")
                {
                    return "-";
                }

                return _mPriceFactor;
            }

            set
            {
                _mPriceFactor = value;
            }
        }

        public int MatchType {get; set;}

        public int IsExactMatch { get; set; }

        public string MatchTypeString { get; set; }

        public Dictionary<string, string> DicDomainPosition
        {
            get
            {
                // The dictionary is created lazily, so callers can add domain entries without
                // checking for null. Setting the property to null makes the next read create a
                // fresh empty dictionary.
                if (_dicDomainPosition == null)
                {
                    _dicDomainPosition = new Dictionary<String, String>();
                }

                return _dicDomainPosition;
            }

            set
            {
                _dicDomainPosition = value;
            }
        }

        public string KeywordGetPosStatus
        {
            get
            {
                // Unlike the other getters, this one writes "-" back into the field. After the
                // first read of an unset status, the stored value is "-" rather than null.
                if (string.IsNullOrEmpty(_KeywordGetPosStatus))
                {
                    _KeywordGetPosStatus = "-";
                }
                return _KeywordGetPosStatus;
            }

            set 
            { 
                _KeywordGetPosStatus = value; 
            }
        }

        public bool IsKeywordNameRepeated { get; set; }

        public long TaskID { get; set; }

        #endregion
    }

    public class GridBindIdea
    {
        #region Properties

        public long KeywordId { get; set; }
        public string Keyword { get; set; }
        public string Rank { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string RedItem { get; set; }
        public string DisplayUrl { get; set; }
        public string LoadPage { get; set; }
        #endregion
    }
}
