/*
 * Exception for an online-service create call that partly failed, carrying the failed objects
 * through the base class plus what did succeed. The first two constructors record SuccessfulIds
 * and the third records the MapOldAdIdAndNewAdId dictionary. Each constructor fills just one of
 * the two, so the other stays null unless set later through its public setter.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjects
{
	/// <summary>
	/// 上线创建错误
	/// </summary>
	public class SEMObjectOnlineServiceCreateException : SEMObjectOnlineServiceException {
		public SEMObjectOnlineServiceCreateException(IEnumerable<SEMObjectBase> failedObjects, IEnumerable<long> successfulIds, string message, Exception inner)
			: base(failedObjects, message, inner) {
			this.SuccessfulIds = successfulIds;
		}

		public SEMObjectOnlineServiceCreateException(Dictionary<SEMObjectBase,string> failedObjects,IEnumerable<long> successfulIds,string message,Exception inner):base(failedObjects,message,inner) {
		this.SuccessfulIds=successfulIds;
		}
		
		public SEMObjectOnlineServiceCreateException(Dictionary<SEMObjectBase,string> failedObjects, IDictionary<long, long> mapOldAdIdAndNewAdId, string message,Exception inner):base(failedObjects,message,inner
			) {
			this.MapOldAdIdAndNewAdId=mapOldAdIdAndNewAdId;
		}
		
		public IEnumerable<long> SuccessfulIds {
			get;
			set;
		}
		public IDictionary<long,long> MapOldAdIdAndNewAdId {
			get;
			set;
		}
	}
}
