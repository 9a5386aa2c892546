namespace VeldaBex.SEMObjects
{
	/// <summary>
	/// AdGroup的上传进度事件的参数.
	/// </summary>
	public sealed class SEMManagementUploadAdGroupProgressEventArgs : SEMManagementUploadProgressEventArgs
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public SEMManagementUploadAdGroupProgressEventArgs()
		{
		}

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="semObject">The current uploading SEMObject</param>
		/// <param name="message">The message string</param>
		public SEMManagementUploadAdGroupProgressEventArgs(SEMObjectBase semObject, string message)
			: base(semObject, message)
		{
		}

		#region Properties

		/// <summary>
		/// 新增加的Excluded Keyword的个数
		/// </summary>
		public int NewExcludedWordsCount { get; set; }

		/// <summary>
		/// 修改的Excluded Keyword的个数
		/// </summary>
		public int ChangedExcludedWordsCount { get; set; }

		/// <summary>
		/// 删除的Excluded Keyword的个数
		/// </summary>
		public int DeletedExcludedWordsCount { get; set; }

		/// <summary>
		/// 新增的Keyword的个数
		/// </summary>
		public int NewKeywordsCount { get; set; }

		/// <summary>
		/// 修改的Keyword的个数
		/// </summary>
		public int ChangedKeywordsCount { get; set; }

		/// <summary>
		/// 删除的Keyword的个数
		/// </summary>
		public int DeletedKeywordsCount { get; set; }

		/// <summary>
		/// 新增的Website的个数
		/// </summary>
		public int NewWebsitesCount { get; set; }

		/// <summary>
		/// 修改的Website的个数
		/// </summary>
		public int ChangedWebsitesCount { get; set; }

		/// <summary>
		/// 删除的Website的个数
		/// </summary>
		public int DeletedWebsitesCount { get; set; }

		#endregion
		/// <summary>
		/// 增加新增对象个数，重载本方法可以增加特定类型对象的计数器
		/// </summary>
		/// <param name="count">要增加的对象个数</param>
		/// <param name="objectType">要增加计数器的对象类型</param>
		public override void IncrementNewObjectsCount(int count, SEMObjectDetailType objectType)
		{
			// Only keyword counts get their own counter here. Excluded-keyword and website
			// counters are never incremented by these overrides, so they stay at whatever a caller
			// sets.
			if (objectType == SEMObjectDetailType.PhoenixKeyword)
			{
                NewKeywordsCount += count;
			}
			// The base counter is always incremented as well, so a keyword is counted both in
			// NewKeywordsCount and in the base totals.
			base.IncrementNewObjectsCount(count, objectType);
		}

		/// <summary>
		/// 增加变化的相关对象个数，重载本方法可以增加特定类型对象的计数器
		/// </summary>
		/// <param name="count">要增加的对象个数</param>
		/// <param name="objectType">要增加计数器的对象类型</param>
		public override void IncrementChangedObjectsCount(int count, SEMObjectDetailType objectType)
		{
			// Same rule as for new objects: keywords are counted twice, once here and once in the
			// base totals.
			if (objectType == SEMObjectDetailType.PhoenixKeyword)
			{
                ChangedKeywordsCount += count;
			}
			base.IncrementChangedObjectsCount(count, objectType);
		}

		/// <summary>
		/// 增加被删除的相关对象个数，重载本方法可以增加特定类型对象的计数器
		/// </summary>
		/// <param name="count">要增加的对象个数</param>
		/// <param name="objectType">要增加计数器的对象类型</param>
		public override void IncrementDeletedObjectsCount(int count, SEMObjectDetailType objectType)
		{
			// Deletions follow the same pattern; other detail types reach only the base counter.
			if (objectType == SEMObjectDetailType.PhoenixKeyword)
			{
                DeletedKeywordsCount += count;
			}
			base.IncrementDeletedObjectsCount(count, objectType);
		}
	}
}
