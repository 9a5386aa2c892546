/*
 * Defines a named job parameter whose value is typed object, plus a DutyParameter subtype. Because
 * the value's runtime type is not fixed, the KnownType attributes list the concrete types the data
 * contract serializer may meet and the XmlInclude attributes do the same for XmlSerializer. The
 * two lists differ, so a type listed under only one attribute is accepted only by that serializer.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Linq.Expressions;

namespace VeldaBex.Hosting.JobModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(OptimizationModel.OptimizationGoal))]
    [KnownType(typeof(long[]))]
    [KnownType(typeof(string[]))]
    [KnownType(typeof(CustomizationModel.ProductInfo))]
    [KnownType(typeof(CustomizationModel.ProductInfo[]))]
    [KnownType(typeof(ValidationModel.ValidationUploadObjects))]
    [XmlInclude(typeof(ReportModel.ReportParameter))]
    [XmlInclude(typeof(long[]))]
    [XmlInclude(typeof(string[]))]
    [XmlInclude(typeof(RuleModel.RuleSetDefinitionSchedule))]
    [XmlInclude(typeof(CustomizationModel.ProductInfo[]))]
    [XmlInclude(typeof(ValidationModel.ValidationUploadObjects))]
    public class JobParameter
    {
        public JobParameter()
        {

        }

        public JobParameter(string name,object value)
        {
            Name = name;
            Value = value;
        }

        [DataMember]
        public virtual string Name { get; set; }

        [DataMember]
        public virtual object Value { get; set; }

        /// <summary>
        /// Formats as name, colon, value: Name "Ids" with Value 7 gives "Ids: 7", a null Value
        /// gives "Ids: ", and an array prints its type name rather than its items.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Name).Append(": ").Append(Value);
            return sb.ToString();
        }
    }


    /// <summary>
    /// Adds the duty-related types to those that may appear in Value when a DutyParameter is
    /// serialized.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(SEMMicroObject))]
    [KnownType(typeof(SEMMicroObject[]))]
    [KnownType(typeof(DutyPosition))]
    [KnownType(typeof(DutyDependency))]
    [XmlInclude(typeof(SEMMicroObject))]
    [XmlInclude(typeof(SEMMicroObject[]))]
    [XmlInclude(typeof(DutyPosition))]
    [XmlInclude(typeof(DutyDependency))]
    public class DutyParameter : JobParameter
    {
        public DutyParameter()
        {
            
        }

        public DutyParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }
}
