using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.AutoPosition.Business
{
    /// <summary>
    /// Task and account reads over the local task databases, for the bidding window and the
    /// account list.
    /// </summary>
    public sealed partial class AutoPositionBusiness
    {
        /// <summary>
        /// The free version's limits apply (set from the permission check at start).
        /// </summary>
        public bool isLimit;

        /// <summary>
        /// The task's keyword sync before a run, as the bidding window calls it (no cookie).
        /// </summary>
        public bool SEMSyncObject(AutoPositionTask task, IEnumerable<AutoPositionKeyword> autoPositionKeywords)
        {
            return SEMSyncObject(task.ID, autoPositionKeywords, null);
        }

        /// <summary>
        /// The account's tasks as stored in the local task databases.
        /// </summary>
        public IEnumerable<AutoPositionTask> GetAllTasksByLocal(long accountId)
        {
            var dal = new FenvitorAutoPositionDal();
            return dal.GetAllTasks(accountId);
        }

        /// <summary>
        /// The Fenvitor login users (LoginDB tblFenvitorUser) that own the given accounts.
        /// </summary>
        public IEnumerable<FenvitorUser> GetFenvitorUser(IEnumerable<SEMAccountInfo> accountInfos)
        {
            var userIds = accountInfos.Select(p => p.ParentId).Distinct().ToArray();
            if (userIds.Length == 0)
            {
                return new FenvitorUser[0];
            }
            var sql = string.Format("select {0} from tblFenvitorUser where Id in ({1})",
                DBColunmHelper.GetColumnsByObjectDetailType(SEMObjectDetailType.FenvitorUser), CuteHelper.Concat(userIds));
            return SQLiteHelper.ReadValues(CommonDbHelper.LoginDb, sql,
                reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorUser, reader) as FenvitorUser).ToArray();
        }

        /// <summary>
        /// Ids of the task's keywords that the account's database no longer holds.
        /// </summary>
        public long[] SyncCampInfo(long taskId)
        {
            var dal = new FenvitorAutoPositionDal();
            var accountId = dal.getAccountId((int)taskId);
            var stored = dal.GetKeywords(accountId, (int)taskId);
            var held = new HashSet<long>(dal.GetKeywords(accountId, (int)taskId, null).Select(p => p.KeywordId));
            return stored.Where(p => !held.Contains(p)).ToArray();
        }

        /// <summary>
        /// Takes the given keywords back out of the task.
        /// </summary>
        public void RollBack(long taskId, long[] keywordIds)
        {
            var dal = new FenvitorAutoPositionDal();
            dal.DeleteKeywords((int)taskId, keywordIds);
        }

        /// <summary>
        /// Saves the task's schedule and run settings.
        /// </summary>
        public void UpdateTaskRun(AutoPositionTask task)
        {
            var dal = new FenvitorAutoPositionDal();
            dal.UpdateTaskRun(task);
        }

        /// <summary>
        /// Ids of the account's tasks, before the account is removed.
        /// </summary>
        public IEnumerable<int> GetDeleteRunTask(long accountId)
        {
            return GetAllTasksByLocal(accountId).Select(p => p.ID).ToArray();
        }

        public void DeleteTaskKeywords(long accountId)
        {
            var dal = new FenvitorAutoPositionDal();
            foreach (var taskId in GetDeleteRunTask(accountId))
            {
                dal.ClearTaskKeywords(taskId);
            }
        }

        public void DeleteTasks(long accountId)
        {
            var dal = new FenvitorAutoPositionDal();
            foreach (var taskId in GetDeleteRunTask(accountId))
            {
                dal.DeleteTask(taskId);
            }
        }
    }
}
