/*
 * Exception for a download from the online service. One constructor keeps the objects that did
 * arrive in SuccessfulObjects and passes a null message. The other hands failed objects and a
 * message to the base class and leaves SuccessfulObjects null.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjects
{
	/// <summary>
	/// 上线下载错误
	/// </summary>
	public class SEMObjectOnlineServiceDownloadException : SEMObjectOnlineServiceException
	{
		public SEMObjectOnlineServiceDownloadException(IEnumerable<SEMObjectBase> successfulObjects,Exception inner) : base((string)null,inner)
        {
			this.SuccessfulObjects = successfulObjects;
		}
		
		public SEMObjectOnlineServiceDownloadException(IEnumerable<SEMObjectBase> failedObjects,string errorMesage, Exception inner) : base(failedObjects,errorMesage,inner)
        {
		}
		/// <summary>
		/// 获取或设置成功获取的对象
		/// </summary>
		public IEnumerable<SEMObjectBase> SuccessfulObjects
		{
			get;
			set;
		}
	}
}
