using System;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Hosting.Communication;
using VeldaBex.Hosting.JobModel;
using System.CodeDom.Compiler;
using VeldaBex.Hosting.Services;

namespace VeldaBex.Hosting.Proxy
{
    [ServiceContractAttribute(Namespace = "http://VeldaBex.Hosting.Services/")]
    [ServiceKnownType(typeof(System.Collections.Generic.List<VeldaBex.Hosting.Services.PersistenceService.AFSCommandResultRow>))]
    [ServiceKnownType(typeof(VeldaBex.Hosting.Services.PersistenceService.AFSCommandResultRow))]
    [ServiceKnownType(typeof(VeldaBex.Hosting.Services.PersistenceService.AFSCommandResultNullField))]
    [ServiceKnownType(typeof(System.Collections.Generic.List<System.Collections.Generic.List<VeldaBex.Hosting.Services.PersistenceService.AFSCommandResultRow>>))]
    public interface IChunkableServiceProxy
    {
        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IChunkableService/GetResultManifest", ReplyAction = "http://VeldaBex.Hosting.Services/IChunkableService/GetResultManifestResponse")]
        VeldaBex.Hosting.JobModel.ResultManifest GetResultManifest(long resultId);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IChunkableService/GetChunk", ReplyAction = "http://VeldaBex.Hosting.Services/IChunkableService/GetChunkResponse")]
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormat()]
        VeldaBex.Hosting.Communication.ChunkResult GetChunk(long resultId, int index);
    }

    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IJobManagerService")]
    public interface IJobManagerService : VeldaBex.Hosting.Proxy.IChunkableServiceProxy
    {
        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/CreateJob", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/CreateJobResponse")]
        long CreateJob(JobDefinition job,bool isPaused);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/CreateJobs", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/CreateJobsResponse")]
        long[] CreateJobs(JobDefinition[] jobs,bool isPaused);
        
        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/CancelJob", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/CancelJobResponse")]
        void CancelJob(long jobId);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/PauseJob", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/PauseJobResponse")]
        void PauseJob(long jobId);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/ResumeJob", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/ResumeJobResponse")]
        void ResumeJob(long jobId);


        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobStatus", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobStatusResponse")]
        JobStatus GetJobStatus(long jobId);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobDetails", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobDetailsResponse")]
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormat()]
        JobDetails GetJobDetails(long jobId, int startDetailLineIndex, int count);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobResult", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobResultResponse")]
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormat()]
        object GetJobResult(long jobId);


        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/CreateJobQueue", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/CreateJobQueueResponse")]
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormat()]
        long CreateJobQueue(JobQueueParameter[] parameters);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/CancelJobQueue", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/CancelJobQueueResponse")]
        void CancelJobQueue(long taskID);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/RetryJobQueue", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/RetryJobQueueResponse")]
        void RetryJobQueue(long taskID);

         [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobQueueTask", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobQueueTaskResponse")]
        TaskInfo GetJobQueueTask(long taskID);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetSimpleTasksByIds", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetSimpleTasksByIdsResponse")]
        TaskInfo[] GetSimpleTasksByIds(long[] taskIds);   

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetTaskStatus", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetTaskStatusResponse")]
        TaskStatus GetTaskStatus(long taskID);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobQueueTasks", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/GetJobQueueTasksResponse")]
        [VeldaBex.Hosting.Services.MaxDataContractSerializerFormat()]
        TaskInfoResults GetJobQueueTasks(int maxDutyCount, bool allTasks, string types, string status, long advertiserId, long userId, long[] actionTaskIds);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IJobManagerService/RetryJobQueueByRule", ReplyAction = "http://VeldaBex.Hosting.Services/IJobManagerService/RetryJobQueueByRuleResponse")]
        void RetryJobQueueByRule(long taskID, bool errorOnly);   
    }
}
