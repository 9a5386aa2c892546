/*
 * Base for formatters that write an SEM object as one self-closing XML element whose attributes
 * carry its data, and read it back. SEMObjectXmlWriter collects attributes and renders them.
 * SEMObjectXmlReader scans a stream character by character: first the element name, then one
 * attribute per MoveToNextAttribute call, HTML-decoding each value. Subclasses implement
 * OnSerialize and OnDeserialize, and Serialize passes on only objects that IsValid accepts. The
 * formatter registers under the formatter type "xml".
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.IO;

namespace VeldaBex.Concert.SEMObjects {

	public abstract class SEMObjectXmlFormatter : ISEMObjectFormatter {
		public abstract SEMObjectDetailType BindingObjectType { get; }
		public class SEMObjectXmlWriter {
			private Dictionary<string, string> attributes;
			private string localNode;
			public SEMObjectXmlWriter(string nodeName) {
				attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				localNode = nodeName;
			}

			/// <summary>
			/// The first value for a name wins, ignoring case, and later calls with that name are
			/// dropped. The writer returns itself so calls can be chained.
			/// </summary>
			public SEMObjectXmlWriter AddAttribute(string name, string value) {
				if (!attributes.ContainsKey(name)) {
					attributes.Add(name, value);
				}
				return this;
			}
			/// <summary>
			/// Values are written as given with no escaping, so callers encode quotes and markup
			/// themselves; the reader HTML-decodes them. For example, node Ad with id=1 renders as
			/// &lt;Ad id="1" /&gt;.
			/// </summary>
			public string GetXml() {
				StringBuilder sb = new StringBuilder(1024);
				sb.Append('<').Append(localNode).Append(' ');
				foreach (var key in attributes.Keys) {
					sb.Append(key).Append("=\"").Append(attributes[key]).Append("\" ");
				}
				sb.Append("/>");
				return sb.ToString();
			}
		}
		public class SEMObjectXmlReader:IDisposable {

			private System.IO.StreamReader reader;
			private string currentName;
			private string currentValue;
			private string nodeName;
			private long position;
			private long length;

			/// <summary>
			/// Reads up to the first space, skipping the opening &lt;, to get the element name;
			/// this matches GetXml, which always writes a space after the name.
			/// </summary>
			public SEMObjectXmlReader(Stream stream) {
				this.length = stream.Length;
				this.reader = new StreamReader(stream, Encoding.UTF8);
				var name = new StringBuilder(32);
				for (;position < length; position++) {
					var intRead = reader.Read();
					if (intRead == (int)' ') break;
					if(intRead==(int)'<') continue;
					name.Append((char)intRead);
				}
				nodeName = name.ToString();
			}
			public void Close() {
				if (reader != null) {
					reader.Close();
					reader = null;
				}
			}
			private void Dispose(bool disposing) {
				if (disposing) {
					Close();
				}
			}
			/// <summary>
			/// Checks the StreamReader's own end state, which is tracked apart from the position
			/// counter used by MoveToNextAttribute.
			/// </summary>
			public bool EOF {
				get {
					return reader.EndOfStream;
				}
			}
			public string NodeName {
				get {
					return nodeName;
				}
			}
			/// <summary>
			/// Outside quotes, it skips =, spaces and / and gathers every other character into the
			/// name. It then takes everything up to the next closing double quote as the value and
			/// stops there, leaving the rest of the stream for the next call. The result is whether
			/// any name character was read.
			/// </summary>
			public bool MoveToNextAttribute() {
				var sb = new StringBuilder(32);
				var valueBuilder = new StringBuilder(2048);
				
				//value的开始引号
				bool beginQuote = false;
				//是否读到了属性名
				bool moveOn = false;
				while (position < length) {
					var intRead = reader.Read();
					// Read returns -1 at the end of the stream, which ends the scan even if
					// position is still below length.
					if (intRead == -1) break;
					if (beginQuote) {
						if (intRead == '"') break;
						valueBuilder.Append((char)intRead);
					} else if(intRead == '"') {
						beginQuote = true;
					}
					else if (intRead != '=' && intRead != ' ' && intRead != '/') {
						moveOn = true;
						sb.Append((char)intRead);
					}
					position++;
				}
				currentName = sb.ToString();
				// HTML decoding turns entities such as &quot; and &amp; back into " and &.
				currentValue = System.Web.HttpUtility.HtmlDecode(valueBuilder.ToString());
				sb = null;
				valueBuilder = null;
				return moveOn;
			}

			public string Name {
				get {
					return currentName;
				}
			}
			public string Value {
				get {
					return currentValue;
				}
			}

			/// <summary>
			/// Closing the StreamReader also closes the underlying stream, and a second call does
			/// nothing because Close sets the reader to null.
			/// </summary>
			public void Dispose() {
				Dispose(true);
			}
		}

		protected abstract void OnSerialize(SEMObjectBase semObject, SEMObjectXmlWriter writer);
		protected abstract SEMObjectBase OnDeserialize(SEMObjectXmlReader reader);
		public void Serialize(SEMObjectBase semObject, SEMObjectXmlWriter writer) {
			// Objects that are null or have no NativeObject are skipped without error, leaving the
			// writer untouched; subclasses can override IsValid to change this.
			if (IsValid(semObject)) {
				OnSerialize(semObject, writer);
			}
		}

		public SEMObjectBase Deserialize(SEMObjectXmlReader reader) {
			return OnDeserialize(reader);
		}

		protected virtual bool IsValid(SEMObjectBase semObject) {
			return semObject != null && semObject.NativeObject != null;
		}

		/// <summary>
		/// Defaults to the enum name of the bound object type.
		/// </summary>
		public virtual string NodeName {
			get {
				return BindingObjectType.ToString();
			}
		}
		public static string FormatterType {
			get {
                return "xml";
			}
		}
		public string Type {
			get {
				return FormatterType;
			}
		}

		#region ISEMObjectFormatter Members

		void ISEMObjectFormatter.Serialize(SEMObjectBase semObject, WriterWrapper writerProvider) {
			// The wrapper must be a WriterWrapper<SEMObjectXmlWriter>, and the reader path below
			// needs a ReaderWrapper<SEMObjectXmlReader>; any other wrapper makes the cast throw
			// InvalidCastException.
			Serialize(semObject, ((WriterWrapper<SEMObjectXmlWriter>)writerProvider).Writer);
		}

		SEMObjectBase ISEMObjectFormatter.Deserialize(ReaderWrapper readerProvider) {
			return Deserialize(((ReaderWrapper<SEMObjectXmlReader>)readerProvider).Reader);
		}
		#endregion
	}
}
