/*
 * Collects the outcome of a batch import into six lists: created, updated and duplicate objects,
 * new campaigns, new ad groups, and errors. A small holder at the end pairs an object with
 * campaign and ad group names. The constructor creates every list empty, and each property returns
 * that same list with no setter. Callers therefore fill the result by adding to the lists they get
 * back, and never see null.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 批量导入Account,Campaign,AdGroup,KeyWord,Creative
    /// </summary>
    public class ImportObjectsResult
    {
        /// <summary>
        /// Each list starts empty rather than null, so a consumer can read Count or iterate even
        /// when nothing was imported.
        /// </summary>
        public ImportObjectsResult()
        {
            newCampaigns = new List<SEMObjectBase>();
            newAdGroups = new List<SEMObjectBase>();
            newList = new List<SEMObjectBase>();
            updateList = new List<SEMObjectBase>();
            duplicateList = new List<SEMObjectBase>();
            errorList = new List<SEMObjectBusinessException>();
        }

        /// <summary>
        /// Campaign Id+Value集合,传回给EC供EC查询是否有增量添加
        /// </summary>
        private List<SEMObjectBase> newCampaigns;

        /// <summary>
        /// AdGroup Id+Value集合,传回给EC供EC查询是否有增量添加
        /// </summary>
        private List<SEMObjectBase> newAdGroups;

        /// <summary>
        /// 本次新增的SEMObjectBase集合
        /// </summary>
       private List<SEMObjectBase> newList;

        /// <summary>
        /// 本次更新的SEMObjectBase集合
        /// </summary>
        private List<SEMObjectBase> updateList;

        /// <summary>
        /// 本次重复的SEMObjectBase集合
        /// </summary>
        private List<SEMObjectBase> duplicateList;

        /// <summary>
        /// 错误的集合
        /// </summary>
        private List<SEMObjectBusinessException> errorList;


        /// <summary>
        /// 本次新增的SEMObjectBase集合
        /// </summary>
        public List<SEMObjectBase> NewCampaigns
        {
            // The getter returns the live list, not a copy, so items added through it are what the
            // result holds.
            get { return newCampaigns; }
        }

        /// <summary>
        /// 本次新增的SEMObjectBase集合
        /// </summary>
        public List<SEMObjectBase> NewAdGroups
        {
            get { return newAdGroups; }
        }

        /// <summary>
        /// 本次新增的SEMObjectBase集合
        /// </summary>
        public List<SEMObjectBase> NewList {
            get { return newList; }
        }

        /// <summary>
        /// 本次更新的SEMObjectBase集合
        /// </summary>
        public List<SEMObjectBase> UpdateList {
            get { return updateList; }
        }

        /// <summary>
        /// 本次重复的SEMObjectBase集合
        /// </summary>
        public List<SEMObjectBase> DuplicateList {
            get { return duplicateList; }
        }

        /// <summary>
        /// 错误的集合
        /// </summary>
        public List<SEMObjectBusinessException> ErrorList {
            get { return errorList; }
        }
    }

    /// <summary>
    /// A plain field holder with no constructor logic; the two name strings and BaseObject stay
    /// null until a caller assigns them.
    /// </summary>
    public class ImportExtendObject { 
        public string CampaignName;
        public string AdGroupName;
        public SEMObjectBase BaseObject;
    }
}
