/*
 * Validation outcomes: an abstract result tied to a component and a property, warning and error
 * subclasses whose constructors forward to it, and a container listing the results for one object.
 * A result holds either a numeric message code or a message text, depending on which constructor
 * built it, and the other stays 0 or null. The component and property name are marked XmlIgnore,
 * so XML serialization writes just the code and the message.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjects {
    /// <summary>
    /// 验证的返回结果
    /// </summary>
    public abstract partial class SEMObjectValidationResult {
        /// <summary>
        /// Parameterless constructors, here and in both subclasses, are what XmlSerializer needs to
        /// create results when reading XML.
        /// </summary>
        public SEMObjectValidationResult() {
        }
        public SEMObjectValidationResult(SEMObjectComponent semComponent, string propertyName, int messageCode) {
            this.ValidateObject = semComponent;
            this.PropertyName = propertyName;
            this.MessageCode = messageCode;
        }
        public SEMObjectValidationResult(SEMObjectComponent semComponent, string propertyName, string message) {
            this.ValidateObject = semComponent;
            this.PropertyName = propertyName;
            this.Message = message;
        }
        
        /// <summary>
        /// Set by the code constructors; results built from a message text keep 0 here.
        /// </summary>
        public int MessageCode { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// 验证对象
        /// </summary>
        [XmlIgnore]
        public SEMObjectComponent ValidateObject { get; set; }
        /// <summary>
        /// 验证的属性名
        /// </summary>
        [XmlIgnore]
        public string PropertyName { get; set; }

    }

    public partial class SEMObjectValidationWarning : SEMObjectValidationResult {
        public SEMObjectValidationWarning() { }
        public SEMObjectValidationWarning(SEMObjectComponent semComponent, string propertyName, int errorCode) : base(semComponent, propertyName,errorCode) { }
        public SEMObjectValidationWarning(SEMObjectComponent semComponent, string propertyName, string errorMsg) : base(semComponent, propertyName, errorMsg) { }
    }
    public partial class SEMObjectValidationError : SEMObjectValidationResult {
        public SEMObjectValidationError() { }
        public SEMObjectValidationError(SEMObjectComponent semComponent, string propertyName, int errorCode)
            : base(semComponent, propertyName,errorCode) {
        }
        public SEMObjectValidationError(SEMObjectComponent semComponent, string propertyName, string errorMsg)
            : base(semComponent, propertyName, errorMsg) {
        }

    }
    /// <summary>
    /// 验证结果集合
    /// 必须验证一个对象，返回一个错误的集合
    /// </summary>
    public class SEMObjectValidationResults {
        private List<SEMObjectValidationResult> validatResults;

        /// <summary>
        /// The list is created here and its setter is private, so callers add to this same list and
        /// it is never null.
        /// </summary>
        public SEMObjectValidationResults() {
            validatResults = new List<SEMObjectValidationResult>();
        }
        /// <summary>
        /// 验证对象此处仅支持对象级验证，其他由客户端处理
        /// </summary>
        public SEMObjectBase ValidateObject { get; set; }
        /// <summary>
        /// 验证结果列表
        /// </summary>
        public List<SEMObjectValidationResult> ValidatResults {
            get { return validatResults; }
            private set { validatResults = value; }
        }
    }
}
