using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Model;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.AutoPosition.Management
{
    public class TaskPool
    {
        private readonly object _hiberLocker = new object();
        private readonly object _tasksLocker = new object();

        public TaskPool()
        {
            MemoeryTasks = new Dictionary<long, AutoPositionTask>();
            HiberTasks = new HashSet<long>();
            _dal = new FenvitorAutoPositionDal();
        }

        internal Dictionary<long, AutoPositionTask> MemoeryTasks { get; set; }

        internal HashSet<long> HiberTasks { get; set; }

        public List<long> GetAllTaskId()
        {
            List<long> result = new List<long>();

            result.AddRange(MemoeryTasks.Select(i => i.Key));
            // Add takes an id out of HiberTasks when it puts the task in memory.
            result.AddRange(HiberTasks);

            return result;
        }

        public List<AutoPositionTask> GetAllTasks(long accountId)
        {
            List<AutoPositionTask> result = _dal.GetAllTasks(accountId).ToList();

            foreach (AutoPositionTask task in result)
            {
                task.Keywords = KeywordPool.Instance.GetKeywordsByTask(accountId, task).ToList();
                Add(task);
            }

            return result;
        }

        public List<AutoPositionTask> GetAllTasksFromMemoery(long accountId)
        {
            // Re-adding a task that is already in memory only replaces the entry with itself.
            List<AutoPositionTask> result = MemoeryTasks.Select(i => i.Value).Where(i => i.AccountId == accountId).ToList();

            foreach (AutoPositionTask task in result)
            {
                var area = new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName;
                task.Keywords = KeywordPool.Instance.GetKeywordsByTask(accountId, task).ToList();
                task.Keywords.ForEach(
                    keyword => keyword.Area = area);
                Add(task);
            }

            return result;
        }

        public AutoPositionTask Get(long taskId)
        {
            // Active loads a hibernated task into memory, so the indexer below finds it. Returns
            // null when the id is in neither collection.
            if (MemoeryTasks.ContainsKey(taskId) == true || Active(taskId) == true)
            {
                return MemoeryTasks[taskId];
            }

            return null;
        }

        public bool Add(AutoPositionTask task)
        {
            lock(_tasksLocker)
            {
                // Contains also checks HiberTasks, so a hibernated id lands in the else branch.
                // That overwrites or creates the memory entry and takes the id out of HiberTasks,
                // and the method returns false.
                if (Contains(task.ID) == false)
                {
                    MemoeryTasks.Add(task.ID, task);
                    return true;
                }
                else
                {
                    MemoeryTasks[task.ID] = task;
                    HiberTasks.Remove(task.ID);
                }
            }

            return false;
        }

        public bool Contains(long taskId)
        {
            bool contains = false;

            lock (_tasksLocker)
            {
                contains = MemoeryTasks.ContainsKey(taskId) || HiberTasks.Contains(taskId);
            }

            return contains;
        }

        public bool Remove(long taskId)
        {
            bool removed = false;

            lock(_tasksLocker)
            {
                removed = MemoeryTasks.Remove(taskId);

                if (removed == false)
                {
                    removed = HiberTasks.Remove(taskId);
                }

                // The row is deleted even when the id was in neither collection. The (int) cast
                // drops the upper bits of an id above int.MaxValue.
                _dal.DeleteTask((int)taskId);
            }

            
            lock(_hiberLocker)
            {
                SerializerHelper.Delete(taskId.ToString());
            }

            return removed;
        }

        public bool Active(long taskId)
        {
            // The check happens before either lock is taken, so two callers can both pass it for
            // the same id. The check is repeated under the lock below before the Add.
            if (HiberTasks.Contains(taskId) == true)
            {
                AutoPositionTask task;

                lock(_hiberLocker)
                {
                    task = SerializerHelper.Deserialize<AutoPositionTask>(taskId.ToString());
                }

                lock(_tasksLocker)
                {
                    // Only the caller that still finds the id in HiberTasks adds it. The id is
                    // removed from HiberTasks only after the add succeeds.
                    if (HiberTasks.Contains(taskId) == true)
                    {
                        MemoeryTasks.Add(taskId, task);
                        HiberTasks.Remove(taskId);
                    }
                }

                return true;
            }

            return false;
        }

        public bool Hiber(long taskId)
        {
            AutoPositionTask task;

            // Only saves the task to the database. The task stays in MemoeryTasks and is not added
            // to HiberTasks.
            if ( MemoeryTasks.TryGetValue(taskId, out task) == true)
            {
                _dal.SaveTask(task);
                return true;
            }

            return false;
        }

        public void HiberAll(long[] ignores)
        {
            var ignoresHash = new HashSet<long>(ignores);
            // The keys are copied from MemoeryTasks under the lock before the loop runs.
            long[] keys;
            lock (_tasksLocker)
            {
                keys = (from i in MemoeryTasks
                        where  ignoresHash.Contains(i.Key) == false
                        select i.Key).ToArray();
            }

            foreach (var i in keys)
            {
                Hiber(i);
            }
        }

        private readonly FenvitorAutoPositionDal _dal;
    }
}
