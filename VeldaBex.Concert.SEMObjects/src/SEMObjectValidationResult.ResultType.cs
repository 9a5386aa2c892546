// Member of the older object model that its local store (VeldaBex.SEMObjectManagement) writes beside each stored result:
// which kind of result it is.
namespace VeldaBex.Concert.SEMObjects
{
    using System.Xml.Serialization;

    public abstract partial class SEMObjectValidationResult
    {
        [XmlIgnore]
        public virtual ValidationResultType ResultType
        {
            get { return ValidationResultType.Error; }
        }
    }

    public partial class SEMObjectValidationWarning
    {
        [XmlIgnore]
        public override ValidationResultType ResultType
        {
            get { return ValidationResultType.Warning; }
        }
    }
}
