/*
 * Exception for a failed online-service call that passes the failed objects to the base class,
 * keeps their stored data ids in FailedObjectIds, and always gives the base an empty message.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjects
{
	/// <summary>
	/// 用于返回组型Custom错误
	/// </summary>
	public class SEMObjectOnlineServiceCustomException : SEMObjectOnlineServiceException
    {
        public SEMObjectOnlineServiceCustomException(IEnumerable<SEMObjectBase> failedObjects, IEnumerable<long> failedObjectIds, Exception inner)
			: base(failedObjects, string.Empty, inner)
        {
			this.FailedObjectIds=failedObjectIds;
		}

		/// <summary>
		/// 获取或设置失败条目的存储数据Id
		/// </summary>
		public IEnumerable<long> FailedObjectIds
        {
			get;set;
		}
	}
}
