using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.SynchronizationApp.Utilities;
using VeldaBex.Hosting.JobModel;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The account download job as the main window runs it: the task detail dialog from
    /// TaskDetailInfoFactory runs each job through the engine's sync provider.
    /// </summary>
    public class SynchronizationTests
    {
        [Fact]
        public void AccountDownload_RunsTheEngineProviderAndFinishesTheJob()
        {
            var provider = new FakeSyncProvider();
            SingleObjectContainer.Instance.RegisterInstance(typeof(IObjectsSyncProvider), provider, SearchEngineType.Sogou.ToString());
            var account = new TestAccount(SearchEngineType.Sogou) { ID = 7, Name = "shop" };
            var jobs = new List<JobBaseObject> { new DownloadAccountObject(account) };

            using (var dialog = TaskDetailInfoFactory.CreateTaskDetailInfo(jobs, TaskDetailType.DownloadAccounts, false))
            {
                dialog.Show();
                Button close = dialog.Controls.OfType<Button>().Single();
                Assert.True(dialog.ClientRectangle.Contains(close.Bounds), "the close button lies outside the dialog");
                var watch = Stopwatch.StartNew();
                while (dialog.TaskThreadManager.IsRunning && watch.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Application.DoEvents();
                }
                Application.DoEvents();
            }

            Assert.Same(account, provider.DownloadedAccount);
            Assert.Equal(JobStatus.Succeeded, jobs[0].JobGetDetailStatus);
            Assert.True(jobs[0].IsFinished);
        }

        [Fact]
        public void TaskManager_AProviderFailureFailsTheJobAndReportsIt()
        {
            var provider = new FakeSyncProvider { Failure = new TimeoutException("engine timed out") };
            SingleObjectContainer.Instance.RegisterInstance(typeof(IObjectsSyncProvider), provider, SearchEngineType.Baidu.ToString());
            var jobs = new List<JobBaseObject> { new DownloadAccountObject(new TestAccount(SearchEngineType.Baidu) { ID = 8, Name = "hats" }) };
            var messages = new List<string>();
            var manager = new TaskManager(jobs, TaskDetailType.DownloadAccounts);
            manager.JobMessage += (job, message) => messages.Add(message);

            manager.Start();
            var watch = Stopwatch.StartNew();
            while (manager.IsRunning && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                System.Threading.Thread.Sleep(50);
            }

            Assert.Equal(JobStatus.Failed, jobs[0].JobGetDetailStatus);
            Assert.Equal(new[] { "engine timed out" }, messages);
        }

        [Fact]
        public void CreateTaskDetailInfo_QualityScoreNeedsTheOverloadWithDownloadExistsOnly()
        {
            Assert.Throws<NotSupportedException>(() =>
                TaskDetailInfoFactory.CreateTaskDetailInfo(new List<JobBaseObject>(), TaskDetailType.DownloadAccountsQualityScore));
        }

        private sealed class FakeSyncProvider : IObjectsSyncProvider
        {
            private readonly List<JobDetailLine2> lines = new List<JobDetailLine2>();

            public Exception Failure { get; set; }

            public SEMAccountBase DownloadedAccount { get; private set; }

            public void DownloadAccounts(long advertiserId, SEMAccountBase parentAccount)
            {
                if (Failure != null)
                {
                    throw Failure;
                }
                DownloadedAccount = parentAccount;
                lock (lines)
                {
                    lines.Add(new JobDetailLine2(JobDetailLineType.Progress, 0, new SEMObjectProgressData((int)SEMObjectDetailType.Campaign, 3)));
                }
            }

            public JobDetails GetJobStatus(int startIndex, int count)
            {
                lock (lines)
                {
                    return new JobDetails { Status = JobStatus.Running, DetailLines = lines.Skip(startIndex).Take(count == 0 ? int.MaxValue : count).ToArray() };
                }
            }

            public void ClearJobResult()
            {
                lock (lines)
                {
                    lines.Clear();
                }
            }

            public void Cancel() { }
            public IEnumerable<SEMAccountBase> GetAccountInfoFromSearchEngine(SEMUserBase user) { throw new NotSupportedException(); }
            public bool CheckAgencyInfo(SEMObjectBase agency) { throw new NotSupportedException(); }
            public IEnumerable<SEMCampaignBase> GetCampaignInfoFromSearchEngine(SEMAccountBase account) { throw new NotSupportedException(); }
            public void DownloadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns) { throw new NotSupportedException(); }
            public void DownloadKeywordQualityAndStatus(SEMAccountBase parentAccount, long[] campaignIds) { throw new NotSupportedException(); }
            public void UploadAccounts(long advertiserId, SEMAccountBase account) { throw new NotSupportedException(); }
            public void UploadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns) { throw new NotSupportedException(); }
            public void UploadSpecifiedAdGroups(long advertiserId, long accountId, IEnumerable<SEMAdGroupBase> adGroups) { throw new NotSupportedException(); }
            public void UploadAdGroups(long advertiserId, SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups) { throw new NotSupportedException(); }
            public void UploadLeafObjectsByParent(SEMObjectBase parent) { throw new NotSupportedException(); }
            public void Start() { }
            public void Stop() { }
            public bool Enabled { get { return true; } }
            public Guid AppId { get { return Guid.Empty; } }
            public string Name { get { return "FakeSyncProvider"; } }
            public AppInfoAttribute AppInfo { get { return null; } }
        }

        private sealed class TestAccount : SEMAccountBase
        {
            private readonly SearchEngineType engine;
            private string name;

            public TestAccount(SearchEngineType engine)
            {
                this.engine = engine;
            }

            public override string Name
            {
                get { return name; }
                set { name = value; }
            }

            public override SEMObjectType ObjectType { get { return SEMObjectType.SEMAccount; } }
            public override SearchEngineType SearchEngineID { get { return engine; } }
            public override SEMObjectDetailType ObjectDetailType { get { return SEMObjectDetailType.Account; } }
            public override SEMObjectDetailType ChildObjectDetailType { get { return SEMObjectDetailType.Campaign; } }
            public override SEMObjectDetailType ParentObjectDetailType { get { return SEMObjectDetailType.User; } }
            public override bool IsDuplicateWithObject(SEMObjectBase semObject) { return false; }
            protected override void UpdateObject(string propertyName, object propertyValue) { }
            protected override SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy) { return toObject; }
        }
    }
}
