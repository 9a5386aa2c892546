using System;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.Proxy
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using VeldaBex.Hosting.Communication;

    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class JobManagerServiceClient : ClientBase<IJobManagerService>, IJobManagerService, IChunkableServiceProxy
    {

        public JobManagerServiceClient()
        {
        }

        public JobManagerServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public JobManagerServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public JobManagerServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public JobManagerServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// 获取指定任务的结果信息(清单)
        /// 
        /// 预期调用方式： 获取清单， 调用GetChunk获取实际信息
        /// 本方法会清除store中对应的结果.所以调用的时候应当判断如果索引大小为0，则不需要继续调用GetChunk
        /// 
        /// </summary>
        /// <param name="resultId">结果任务ID</param>
        /// <returns>返回结果信息</returns>
        public ResultManifest GetResultManifest(Int64 resultId)
        {
            return this.Channel.GetResultManifest(resultId);
        }

        /// <summary>
        /// 获取结果的块数据
        /// 预期调用方式： 获取清单， 调用GetChunk获取实际信息
        /// 本方法会清除store中对应的结果.所以调用的时候应当判断如果索引大小为0，则不需要继续调用GetChunk
        /// </summary>
        /// <param name="resultId">结果任务ID</param>
        /// <param name="index">索引</param>
        /// <returns>返回一个块的任务结果</returns>
        public ChunkResult GetChunk(Int64 resultId, int index)
        {
            return this.Channel.GetChunk(resultId, index);
        }

        /// <summary>
        /// 创建任务
        /// </summary>
        /// <param name="job">工作任务</param>
        /// <param name="isPaused">是否暂停任务</param>
        /// <returns>返回任务ID</returns>
        public Int64 CreateJob(JobDefinition job, Boolean isPaused)
        {
            return Channel.CreateJob(job, isPaused);
        }

        /// <summary>
        /// 创建任务（批量）
        /// </summary>
        /// <param name="jobs">工作任务</param>
        /// <param name="isPaused">是否暂停任务</param>
        /// <returns>返回任务ID列表,索引与提交任务相对应</returns>
        public Int64[] CreateJobs(JobDefinition[] jobs, bool isPaused)
        {
            return Channel.CreateJobs(jobs, isPaused);
        }

        /// <summary>
        /// 取消任务
        /// </summary>
        /// <param name="jobId">任务ID</param>
        public void CancelJob(Int64 jobId)
        {
            Channel.CancelJob(jobId);
        }

        /// <summary>
        /// 暂停任务
        /// </summary>
        /// <param name="jobId">任务ID</param>
        public void PauseJob(Int64 jobId)
        {
            Channel.PauseJob(jobId);
        }

        /// <summary>
        /// 恢复任务
        /// </summary>
        /// <param name="jobId">任务ID</param>
        public void ResumeJob(Int64 jobId)
        {
            Channel.ResumeJob(jobId);
        }

        /// <summary>
        /// 获取任务状态
        /// </summary>
        /// <param name="jobId">任务ID</param>
        /// <returns>工作任务状态</returns>
        public JobStatus GetJobStatus(Int64 jobId)
        {
            return Channel.GetJobStatus(jobId);
        }

        /// <summary>
        /// 获取任务详情
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="startDetailLineIndex"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public JobDetails GetJobDetails(Int64 jobId, int startDetailLineIndex, int count)
        {
            return Channel.GetJobDetails(jobId, startDetailLineIndex, count);
        }

        /// <summary>
        /// 获取任务
        /// </summary>
        /// <param name="jobId">任务ID</param>
        /// <returns>工作任务结果</returns>
        public Object GetJobResult(Int64 jobId)
        {
            return Channel.GetJobResult(jobId);
        }

        /// <summary>
        /// 创建任务处理对列
        /// </summary>
        /// <param name="parameters">任务数据对象</param>
        /// <returns></returns>
        public Int64 CreateJobQueue(JobQueueParameter[] parameters)
        {
            return Channel.CreateJobQueue(parameters);
        }

        /// <summary>
        /// 取消未进行的任务
        /// </summary>
        /// <param name="taskID">任务ID</param>
        public void CancelJobQueue(long taskID)
        {
            Channel.CancelJobQueue(taskID);
        }

        public void RetryJobQueue(long taskID)
        {
            Channel.RetryJobQueue(taskID);
        }

        /// <summary>
        /// 获取指定任务信息
        /// </summary>
        /// <param name="taskID">任务序列号ID</param>
        /// <returns></returns>
        public TaskInfo GetJobQueueTask(long taskID)
        {
            return Channel.GetJobQueueTask(taskID);
        }

        /// <summary>
        /// 获取指定任务信息
        /// </summary>
        /// <param name="taskIds">任务序列号ID</param>
        /// <returns></returns>
        public TaskInfo[] GetSimpleTasksByIds(long[] taskIds)
        {
            return Channel.GetSimpleTasksByIds(taskIds);
        }

        /// <summary>
        /// 获取任务的状态
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public TaskStatus GetTaskStatus(long taskID)
        {
            return Channel.GetTaskStatus(taskID);
        }

        /// <summary>
        /// 获取当前指定条数的任务队列，按创建时间倒序
        /// </summary>
        /// <param name="maxDutyCount">最大查询数量</param>
        /// <param name="allTasks">是否获取所有任务，返回MD信息</param>
        /// <param name="types">任务类型过滤</param>
        /// <param name="status">状态过滤，多个以","进行分割</param>
        /// <returns></returns>
        public TaskInfoResults GetJobQueueTasks(int maxDutyCount, bool allTasks, string types, string status, long advertiserId, long userId, long[] actionTaskIds)
        {
            return Channel.GetJobQueueTasks(maxDutyCount, allTasks, types, status, advertiserId, userId, actionTaskIds);

        }

        public void RetryJobQueueByRule(long taskID, bool errorOnly)
        {
            Channel.RetryJobQueueByRule(taskID, errorOnly);
        }
    }
}
