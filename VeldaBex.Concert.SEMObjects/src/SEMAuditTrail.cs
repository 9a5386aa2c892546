/*
 * Plain data record for one audit entry: when it happened, the user, message text, operation and
 * importance, and the object it concerns. Every member is an automatic property with no checks, so
 * any value, null included, is kept as given.
 */
using System;

namespace VeldaBex.Concert.SEMObjects
{
    public class SEMAuditTrail
    {
		public long ID { get; set; }



		public DateTime Date
		{
			get;
			set;
		}

		public string UserName
		{
			get;
			set;
		}

		public string Text
		{
			get;
			set;
		}

		public string OperationTypeName
		{
			get;
			set;
		}

		public string ImportanceName
		{
			get;
			set;
		}

		public AuditOperationType OperationType
		{
			get;
			set;
		}

		public AuditImportanceType Importance
		{
			get;
			set;
		}

		public string ObjectName
		{
			get;
			set;
		}

		public SEMObjectDetailType DetailType
		{
			get;
			set;
		}

		public string UniqueTag
		{
			get;
			set;
		}

	}
}
