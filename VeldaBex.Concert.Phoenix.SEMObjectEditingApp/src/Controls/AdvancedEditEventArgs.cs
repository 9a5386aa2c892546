using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
	public class AdvancedEditEventArgs
	{
		/// <summary>
		/// Defaults to a batch edit.
		/// </summary>
		public AdvancedEditEventArgs(IEnumerable<SEMObjectBase> effectedObjects,
			string propertyName, object currentValue, bool createNew)
			: this(effectedObjects, propertyName, currentValue, createNew, true)
		{ }

		public AdvancedEditEventArgs(IEnumerable<SEMObjectBase> effectedObjects,
			string propertyName, object currentValue, bool createNew, bool isBatch)
		{
			// Null collections and names become empty, so handlers need no null checks.
			EffectedObjects = effectedObjects ?? new SEMObjectBase[0];
			PropertyName = propertyName??string.Empty;
			CurrentValue = currentValue;
			CreateNew = createNew;
			IsBatch = isBatch;
		}

		/// <summary>
		/// 编辑可能影响到的对象列表
		/// </summary>
		public IEnumerable<SEMObjectBase> EffectedObjects { get; private set; }
		/// <summary>
		/// 编辑的属性名称
		/// </summary>
		public string PropertyName { get; private set; }
		/// <summary>
		/// 编辑属性的当前值
		/// </summary>
		public object CurrentValue { get; private set; }
		/// <summary>
		/// 是否创建新的对象
		/// </summary>
		public bool CreateNew { get; private set; }

		/// <summary>
		/// This is the only property that stays settable after construction, so handlers may change
		/// it.
		/// </summary>
		public bool IsBatch { get; set; }
	}
}
