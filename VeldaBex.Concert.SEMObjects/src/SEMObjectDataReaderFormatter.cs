/*
 * Base for formatters that build an SEM object from an IDataReader, registered under the formatter
 * type "dataReader". Subclasses supply the bound object type and the OnDeserialize step, and both
 * deserialize paths end there.
 */
using System;
using System.Data;
namespace VeldaBex.Concert.SEMObjects {
	/// <summary>
	/// dataReader用来在数据库并反序列化为semObject
	/// </summary>
	public abstract class SEMObjectDataReaderFormatter : ISEMObjectFormatter {
		public abstract SEMObjectDetailType BindingObjectType { get; }
		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected abstract SEMObjectBase OnDeserialize(IDataReader reader);
		public SEMObjectBase Deserialize(IDataReader reader) {
			return OnDeserialize(reader);
		}
		public static string FormatterType {
			get {
                return "dataReader";
			}
		}
		public string Type {
			get {
				return FormatterType;
			}
		}
		#region ISEMObjectFormatter Members

		void ISEMObjectFormatter.Serialize(SEMObjectBase semObject, WriterWrapper writerProvider) {
			throw new NotImplementedException();
		}

		SEMObjectBase ISEMObjectFormatter.Deserialize(ReaderWrapper readerProvider) {
			// The wrapper must be a ReaderWrapper<IDataReader>; any other wrapper makes this cast
			// throw InvalidCastException.
			return Deserialize(((ReaderWrapper<IDataReader>)readerProvider).Reader);
		}
		#endregion
	}
}
