/*
 * Read-only description of one property of an SEM object, holding its name, display text and value
 * type, all fixed at construction and exposed through getters.
 */
using System;
namespace VeldaBex.Concert.SEMObjects {

	public class SEMObjectPropertyDescription {
		private SEMObjectPropertyValueType propertyType;
		private string propertyName;
		// Fields
		/// <summary>
        /// 显示的文本
		/// </summary>
        private string displayText;

		/// <summary>
		/// 初始化 SEMObjectPropertyDescription 类的新实例
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="displayText"></param>
		/// <param name="propertyType"></param>
		public SEMObjectPropertyDescription(string propertyName, string displayText, SEMObjectPropertyValueType propertyType) {
			// Both null and empty names throw ArgumentNullException, with no parameter name, so
			// PropertyName is never empty; displayText has no check and may be null.
			if (string.IsNullOrEmpty(propertyName)) {
				throw new ArgumentNullException();
			}
			this.propertyName = propertyName;
            this.propertyType = propertyType;
            this.displayText = displayText;
		}
		public SEMObjectPropertyValueType PropertyType {
			get {
				return this.propertyType;
			}
		}
		public string PropertyName {
			get { return propertyName; }
		}
        /// <summary>
        /// 描述
        /// </summary>
        public string DisplayText {
            get { return displayText; }
        }
	}
}
