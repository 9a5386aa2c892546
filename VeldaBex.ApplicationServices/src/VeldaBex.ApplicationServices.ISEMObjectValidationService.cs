using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.ValidationModel;

/// <summary>
/// The service for validating and uploading sem objects.
/// </summary>
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "ISEMObjectValidationService")]
[ServiceKnownTypeAttribute(typeof(AFSGenericFault))]
[ServiceKnownTypeAttribute(typeof(AFSSqlFault))]
public interface ISEMObjectValidationService
{
    /// <summary>
    /// Saves the objects.
    /// </summary>
    /// <param name="accountId">The account id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="negative">if set to <c>true</c> [negative].</param>
    /// <param name="isIncludeTag">Determine whether tags have been included.</param>
    /// <returns>The validation results.</returns>
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/SaveObjects", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/SaveObjectsResponse")]
    ValidationResults SaveObjects(long accountId, int detailType, ValidationSEMObjectDetail[] oneBatch, bool negative, bool isIncludeTag);

    /// <summary>
    /// Imports the objects.
    /// </summary>
    /// <param name="accountId">The account id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="negative">if set to <c>true</c> [negative].</param>
    /// <returns>The validation results.</returns>
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/ImportObjects", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/ImportObjectsResponse")]
    ValidationResults ImportObjects(long accountId, int detailType, ValidationSEMObjectDetail[] oneBatch, bool negative);

    /// <summary>
    /// Deletes the objects.
    /// </summary>
    /// <param name="accountId">The account id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="negative">if set to <c>true</c> [negative].</param>
    /// <returns>The validation results.</returns>
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/DeleteObjects", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/DeleteObjectsResponse")]
    ValidationResults DeleteObjects(long accountId, int detailType, ValidationSEMObjectDetail[] oneBatch, bool negative);

    /// <summary>
    /// Updates the objects property.
    /// </summary>
    /// <param name="accountId">The account id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The validation results.</returns>
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/UpdateObjectsProperty", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/UpdateObjectsPropertyResponse")]
    ValidationResults UpdateObjectsProperty(long accountId, int detailType, ValidationSEMObjectDetail[] oneBatch, string propertyName);

    /// <summary>
    /// Imports the objects by parent.
    /// </summary>
    /// <param name="parentId">The parent id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="negative">if set to <c>true</c> [negative].</param>
    /// <returns>The validation results.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/ImportObjectsByParent", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/ImportObjectsByParentResponse")]
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    ValidationResults ImportObjectsByParent(long parentId, int detailType, ValidationSEMObjectDetail[] oneBatch, bool negative);

    /// <summary>
    /// Deletes the objects by parent.
    /// </summary>
    /// <param name="parentId">The parent id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="negative">if set to <c>true</c> [negative].</param>
    /// <returns>The validation results.</returns>
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/DeleteObjectsByParent", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/DeleteObjectsByParentResponse")]
    ValidationResults DeleteObjectsByParent(long parentId, int detailType, ValidationSEMObjectDetail[] oneBatch, bool negative);

    /// <summary>
    /// Updates the objects property by parent.
    /// </summary>
    /// <param name="parentId">The parent id.</param>
    /// <param name="detailType">Type of the detail.</param>
    /// <param name="oneBatch">The one batch.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The validation results.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/UpdateObjectsPropertyByParent", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/UpdateObjectsPropertyByParentResponse")]
    [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
    ValidationResults UpdateObjectsPropertyByParent(long parentId, int detailType, ValidationSEMObjectDetail[] oneBatch, string propertyName);

    /// <summary>
    /// Begins the validation of bunch of campaigns/adgroups/creatives/negativekeyworlds/ or keywords, records that state in the database. 
    /// The client should start to loop the GetValidationProcessorInfo method.
    /// </summary>
    /// <param name="validationInfo">The validation info.</param>
    /// <returns>The job id of the created validation job.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/BeginValidateObjects", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/BeginValidateObjectsResponse")]
    long BeginValidateObjects(ValidationSEMObjectInfo validationInfo);

    /// <summary>
    /// Gets the validation processor information.
    /// </summary>
    /// <param name="jobId">The job id returned after the previous step.</param>
    /// <param name="startIndex">the start index. Use 0 or -1 to read processor info</param>
    /// <returns>The base information on how many have been validated and are avaiable right now(for process bar display illustration)</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/GetValidationProcessorInfo", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/GetValidationProcessorInfoResponse")]
    JobDetails GetValidationProcessorInfo(long jobId, int startIndex);

    /// <summary>
    /// Cancels the validation.
    /// </summary>
    /// <param name="jobId">The job identifier.</param>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/CancelValidate", ReplyAction = "http://VeldaBex.Hosting.Services/ISEMObjectValidationService/CancelValidateResponse")]
    void CancelValidate(long jobId);
}
