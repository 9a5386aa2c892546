using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using VeldaBex.Hosting.ValidationModel;
using VeldaBex.Hosting.JobModel;

[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[DebuggerStepThroughAttribute()]
public class SEMObjectValidationServiceClient : System.ServiceModel.ClientBase<ISEMObjectValidationService>, ISEMObjectValidationService {
	
	public SEMObjectValidationServiceClient() 
	{}

	public SEMObjectValidationServiceClient(string endpointConfigurationName) : 
			base(endpointConfigurationName) 
	{}

	public SEMObjectValidationServiceClient(string endpointConfigurationName, string remoteAddress) : 
			base(endpointConfigurationName, remoteAddress) 
	{}
	
	public SEMObjectValidationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
			base(endpointConfigurationName, remoteAddress) {
	}

	public SEMObjectValidationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
			base(binding, remoteAddress) {
	}

	public ValidationResults SaveObjects(
		long accountId, 
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		bool negative,
		bool isIncludeTag
		) {
		return base.Channel.SaveObjects(accountId, detailType, oneBatch, negative,isIncludeTag);
	}

	public ValidationResults ImportObjects(
		long accountId, 
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		bool negative
		) 
	{
		return base.Channel.ImportObjects(accountId, detailType, oneBatch, negative);
	}

	public ValidationResults DeleteObjects(
		long accountId, 
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		bool negative
		) 
	{
		return base.Channel.DeleteObjects(accountId, detailType, oneBatch, negative);
	}

	public ValidationResults UpdateObjectsProperty(
		long accountId,
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		string propertyName
		) 
	{
		return base.Channel.UpdateObjectsProperty(accountId, detailType, oneBatch, propertyName);
	}

	public ValidationResults ImportObjectsByParent(
		long parentId, 
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		bool negative
		) {
		return base.Channel.ImportObjectsByParent(parentId, detailType, oneBatch, negative);
	}

	public ValidationResults DeleteObjectsByParent(
		long parentId, 
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		bool negative
		) {
		return base.Channel.DeleteObjectsByParent(parentId, detailType, oneBatch, negative);
	}

	public ValidationResults UpdateObjectsPropertyByParent(
		long parentId, 
		int detailType, 
		ValidationSEMObjectDetail[] oneBatch, 
		string propertyName
		) {
		return base.Channel.UpdateObjectsPropertyByParent(parentId, detailType, oneBatch, propertyName);
	}

	public long BeginValidateObjects(ValidationSEMObjectInfo validationInfo) {
		return base.Channel.BeginValidateObjects(validationInfo);
	}

	public JobDetails GetValidationProcessorInfo(long jobId, int startIndex) {
		return base.Channel.GetValidationProcessorInfo(jobId, startIndex);
	}

	public void CancelValidate(long jobId) {
		base.Channel.CancelValidate(jobId);
	}
}
