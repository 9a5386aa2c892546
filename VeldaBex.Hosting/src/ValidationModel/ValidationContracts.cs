using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ValidationModel
{
    /// <summary>
    /// Results returned by the ISEMObjectValidationService checks.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ValidationModel")]
    public class ValidationResults
    {
    }

    /// <summary>
    /// One object handed to an ISEMObjectValidationService check.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ValidationModel")]
    public class ValidationSEMObjectDetail
    {
    }

    /// <summary>
    /// The objects of one validation job (ISEMObjectValidationService.BeginValidateObjects).
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ValidationModel")]
    public class ValidationSEMObjectInfo
    {
    }
}
