/*
 * Keeps a process-wide registry of formatters, filled from the "semObjectFormatters" configuration
 * section by the static constructor and extendable through Register. Each formatter is keyed by
 * its formatter type, an @, and its bound object type's name, compared ignoring case. A later
 * registration for the same pair therefore replaces the earlier one. Get looks a pair up under the
 * same lock used for writes and casts the result to the requested type.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects {
	/// <summary>
	/// 注册 SEMObject 格式化器。
	/// </summary>
    public static class SEMObjectFormatter
    {
		#region Private Fields
		/// <summary>
		/// 已经注册过的格式化器。
		/// KEY 为格式化器的类型，VALUE为格式化器实例本身。
		/// </summary>
		static Dictionary<string, ISEMObjectFormatter> formatters;

		#endregion

		#region Constructors
		static SEMObjectFormatter() {
			formatters = new Dictionary<string, ISEMObjectFormatter>(StringComparer.OrdinalIgnoreCase);
			RegisterFormatterFromConfiguration();
		}

		private static void RegisterFormatterFromConfiguration() {
			SEMObjectFormatterSection SEMObjectFormattersConfig = (SEMObjectFormatterSection)VeldaBex.Configuration.Helper.GetSection("semObjectFormatters", typeof(SEMObjectFormatter));
			if (SEMObjectFormattersConfig != null) {
				foreach (SEMObjectFormatterSettings configItem in SEMObjectFormattersConfig.Formatters) {
					// Configured types that Type.GetType cannot resolve are skipped. A resolved
					// type needs a public parameterless constructor and must implement
					// ISEMObjectFormatter, or creation or the cast throws, which surfaces as
					// TypeInitializationException from the static constructor.
					Type SEMObjType = Type.GetType(configItem.Type);
					if (SEMObjType != null) {
						SEMObjectFormatter.Register((ISEMObjectFormatter)Activator.CreateInstance(SEMObjType));
					}
				}
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// 用给定的格式化器 formatter 完成注册。
		/// 如果格式化器已经注册，那么它将会被覆盖
		/// </summary>
		/// <param name="formatter"></param>
        private static void Register(ISEMObjectFormatter formatter) {
			string key = GetKey(formatter.BindingObjectType, formatter.Type);
			// Writes take the lock, and Get reads under the same lock.
			lock (formatters) {
				formatters[key] = formatter;
			}
		}
		/// <summary>
		/// 按照每一个格式化器注册。
		/// </summary>
		/// <param name="formatters"></param>
		public static void Register(IEnumerable<ISEMObjectFormatter> formatters) {
			foreach (var v in formatters) {
				Register(v);
			}
		}
		/// <summary>
		/// 按照类型获取
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static T Get<T>(SEMObjectDetailType objectType, string type) where T :ISEMObjectFormatter{
			ISEMObjectFormatter formatter;
			string key = GetKey(objectType, type);
			lock (formatters) {
				if (formatters.TryGetValue(key, out formatter)) {
					// A registered formatter that is not a T makes this cast throw
					// InvalidCastException; a missing key falls through to the
					// NotSupportedException below.
					return (T)formatter;
				}
			}
			throw new NotSupportedException(key + " not found!");
		} 
		#endregion

		#region Private Methods
		static string GetKey(SEMObjectDetailType objectType, string type) {
			// The enum name follows the @, so formatter type "xml" for an object type whose enum
			// name is N gives "xml@N".
			return type + "@" + objectType.ToString();
		} 
		#endregion
	}
}
