/*
 * Collects failure details for a task's progress report in a form that can be sent as a data
 * contract. A ProgressError holds a detail type and a list of ProgressErrorDetail entries. Each
 * detail holds an error code, format parameters, the original message, a date range, and the ids
 * and names of the objects that failed. Items are appended to private lists, and each array-typed
 * property builds and caches an array from its list on the first read after a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// TaskProgress detail 错误信息
    /// </summary>
    [KnownType(typeof(ProgressErrorDetail[]))]
    [DataContract(Namespace = @"http://VeldaBex.Hosting.Services/JobModel")]
    public class ProgressError
    {
        /// <summary>
        /// 操作失败的主体部分，即失败的类型，如 Keyword,ChannelKeyword;
        /// * 不能区分类型的时候则为 -1
        /// </summary>
        [DataMember(Order = 1)]
        private int detailType;

        /// <summary>
        /// 失败信息详细内容集合
        /// </summary>
        private ProgressErrorDetail[] errorDetails;

        /// <summary>
        /// Holds the details added through AddErrorDetail(s); errorDetails is only an array
        /// snapshot of this list.
        /// </summary>
        List<ProgressErrorDetail> errorList;

        private ProgressError()
        {
            this.errorList = new List<ProgressErrorDetail>();
        }

        public ProgressError(int detailType)
        {
            this.detailType = detailType;
            this.errorList = new List<ProgressErrorDetail>();
        }

        /// <summary>
        /// 失败操作的推广对象类型 
        /// </summary>
        public int SEMObjectDetailType
        {
            get { return this.detailType; }
        }

        /// <summary>
        /// 失败信息详细内容集合
        /// </summary>
        [DataMember(Order = 2)]
        public ProgressErrorDetail[] ErrorDetails
        {
            get
            {
                // The array is rebuilt only when the cache was cleared and the list has items, so
                // with nothing added the property returns null rather than an empty array.
                // Example: after adding a and b, the first read builds [a, b] and later reads
                // return that same array until another add.
                if (this.errorDetails == null && this.errorList.Count > 0)
                {
                    this.errorDetails = this.errorList.ToArray();
                }

                return this.errorDetails;
            }
            private set
            {
                // DataContractSerializer does not run constructors, so on deserialization this
                // setter is where the list gets created; the received array becomes the cached
                // value and the list starts empty.
                this.errorDetails = value;
                this.errorList = new List<ProgressErrorDetail>();
            }
        }

        public void AddErrorDetail(ProgressErrorDetail error)
        {
            this.errorList.Add(error);
            // Clearing the cache makes the next ErrorDetails read rebuild the array with this item
            // included; without it, readers would keep getting the older snapshot.
            this.errorDetails = null;
        }

        public void AddErrorDetails(IEnumerable<ProgressErrorDetail> errors)
        {
            this.errorList.AddRange(errors);
            this.errorDetails = null;
        }
    }

    /// <summary>
    /// One failure reason shared by a set of objects: the code and format parameters describe the
    /// error, and the id and name arrays list the objects it applies to.
    /// </summary>
    [DataContract(Namespace = @"http://VeldaBex.Hosting.Services/JobModel")]
    public class ProgressErrorDetail
    {
        /// <summary>
        /// 失败操作的错误编码(参考SyntheticalErrorMsg.cs(系统错误码)/KeywordErrorMsg.cs(关键词错误码))
        /// </summary>
        [DataMember(Order = 1)]
        private int errorCode;

        /// <summary>
        /// 存放格式化操作失败信息的参数,在前台国际化时自动匹配 {0} {1} {2} ... 依此类推
        /// </summary>
        [DataMember(Order = 2)]
        private string[] errorStringParams;

        /// <summary>
        /// 与失败错误码匹配的推广对象ID集合
        /// </summary>
        private long[] semobjectIds;

        /// <summary>
        /// 与失败错误码匹配的推广对象名称集合
        /// </summary>
        private string[] semobjectNames;

        /// <summary>
        /// 错误原始信息
        /// </summary>
        [DataMember(Order = 5)]
        private string originalErrorMessage;

        /// <summary>
        /// 错误信息与ids关联的开始时间
        /// </summary>
        [DataMember(Order = 6)]
        private DateTime startDate;

        /// <summary>
        /// 错误信息与ids关联的结束时间
        /// </summary>
        [DataMember(Order = 7)]
        private DateTime endDate;

        /// <summary>
        /// Ids and names are kept in parallel lists. AddSEMObject keeps them paired by index, while
        /// AddSEMObjects appends each sequence separately, so the lengths match only when
        /// equal-length sequences are passed.
        /// </summary>
        List<long> semobjectIdsList;
        List<string> semobjectNamesList;

        private ProgressErrorDetail()
        {
            this.semobjectIdsList = new List<long>();
            this.semobjectNamesList = new List<string>();
            // A serializer-created instance skips this constructor, so its Translator stays null
            // until it is set, and Message then returns an empty string.
            this.Translator = new MessageTranslator();
        }

        public ProgressErrorDetail(int errorCode, string errorMessage, params string[] errorStringParams)
            :this()
        {
            this.errorCode = errorCode; 
            this.errorStringParams = errorStringParams;
            this.originalErrorMessage = errorMessage;
        }

        public ProgressErrorDetail(int errorCode, string errorMessage, DateTime startDate, DateTime endDate, params string[] errorStringParams)
            : this()
        {
            this.errorCode = errorCode; 
            this.errorStringParams = errorStringParams;
            this.originalErrorMessage = errorMessage;
            this.startDate = startDate;
            this.endDate = endDate;
        }

        public int ErrorCode
        {
            get { return this.errorCode; }
        }

        [DataMember(Order = 3)]
        public long[] SEMObjectIds
        {
            get
            {
                // This is the same lazy-cache scheme as ErrorDetails: the property is null when
                // nothing was added and the array is rebuilt after any add.
                if (this.semobjectIds == null && this.semobjectIdsList.Count > 0)
                {
                    this.semobjectIds = this.semobjectIdsList.ToArray();
                }

                return this.semobjectIds;
            }
            private set
            {
                this.semobjectIds = value;
                this.semobjectIdsList = new List<long>();
            }
        }

        [DataMember(Order = 4)]
        public string[] SemobjectNames
        {
            get
            {
                if (this.semobjectNames == null && this.semobjectNamesList.Count > 0)
                {
                    this.semobjectNames = this.semobjectNamesList.ToArray();
                }

                return this.semobjectNames;
            }
            private set
            {
                this.semobjectNames = value;
                this.semobjectNamesList = new List<string>();
            }
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
        }

        public int SEMObjectsCount
        {
            get
            {
                // The list is used when it has items; otherwise the count comes from an array set
                // by deserialization, and it is 0 when neither exists. Example: a deserialized
                // detail with ids [5, 9] and no adds reports 2.
                if (this.semobjectIdsList.Count > 0) return this.semobjectIdsList.Count;
                if (this.semobjectIds != null) return this.semobjectIds.Length;
                return 0;
            }
        }

        /// <summary>
        /// 通过翻译提供者翻译得到消息
        /// </summary>
        public string Message
        {
            get 
            {
                if (this.Translator != null)
                {
                    // For MessageTranslator.UnknownSystemErrorCode with a non-empty original
                    // message, that message is returned as is; any other code, or an empty
                    // original, goes through Translate.
                    if (this.errorCode == MessageTranslator.UnknownSystemErrorCode
                        && !string.IsNullOrEmpty(this.originalErrorMessage))
                        return this.originalErrorMessage;

                    return this.Translator.Translate(this.errorCode);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 错误信息翻译提供者
        /// </summary>
        public IMessageTranslator Translator { get; set; }

        public void AddSEMObject(long id, string name)
        {
            this.semobjectIdsList.Add(id);
            this.semobjectNamesList.Add(name);

            // Both caches are cleared so the next SEMObjectIds and SemobjectNames reads include
            // the new pair.
            this.semobjectIds = null;
            this.semobjectNames = null;
        }

        public void AddSEMObjects(IEnumerable<long> ids, IEnumerable<string> names)
        {
            this.semobjectIdsList.AddRange(ids);
            this.semobjectNamesList.AddRange(names);

            this.semobjectIds = null;
            this.semobjectNames = null;
        }
    }
}
