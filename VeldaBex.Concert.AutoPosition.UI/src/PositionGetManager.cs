/*
 * Base class that fetches keyword ranks for one task, while subclasses supply the device, how
 * positions are set and stored, and the conversion to CurrentPositionLite. EnQueue hands a whole
 * batch to the crawl engine as a numbered session. The session's callback sets positions, raises
 * AfterPositionGot, persists the results, and raises GetPositionCompleted once completedCount
 * reaches totalCount for the latest session. On the other path, StartGrantPositionThread takes
 * keywords from the keywords list and crawls each one through Crawler, queuing results in
 * succeededKeywords, which StartUpdateThread saves every second until totalCount drops to zero. A
 * VisitBusy result sets the static isBlocked flag, pausing every manager for three seconds and
 * putting the keyword back at the front of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Service;
using VeldaBex.Threading;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.CrawlEngine.FenvitorParser;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public abstract class PositionGetManager
    {
        /// <summary>
        /// Static, so one VisitBusy result pauses the grant threads of all managers;
        /// StartWaitForVisitBusy clears it again.
        /// </summary>
        protected static bool isBlocked = false;
        protected Thread runningPositionThread;
        /// <summary>
        /// The pending keywords are guarded by keywordListLockObj, and succeededKeywords by
        /// updateLockObj.
        /// </summary>
        protected readonly List<GridBindKeyword> keywords = new List<GridBindKeyword>();
        protected readonly IList<GridBindKeyword> succeededKeywords = new List<GridBindKeyword>();
        protected readonly object updateLockObj = new object();
        protected readonly object keywordListLockObj = new object();

        protected Thread updatePositionThread;

        protected Crawler _crawler;

        protected int taskId;

        public event Action<AutoPositionKeyword> AfterPositionGot;
        public event Action<AutoPositionTask> GetPositionCompleted;

        public PositionGetManager(AutoPositionTask task)
        {
            _crawler = new Crawler(task);
            _task = task;
            this.taskId = task.ID;
            // Device is abstract and is read here in the base constructor, so the subclass
            // implementation runs before the subclass constructor body and must not depend on
            // fields that body sets.
            this.ShowCompetitorDomainDevice = this.Device;
        }

        public AutoPositionTask Task { get { return _task; } }

        protected abstract void SetPosition(GridBindKeyword keyword, int? position, int positionType, int? advertisementDistribution);

        protected abstract BidDevice Device { get; }

        public bool IsRunning { get; protected set; }

        protected abstract CurrentPositionLite GetPositionLite(AutoPositionKeyword keyword);

        #region
        /// <summary>
        /// Shared by both paths: EnQueue sets it to the batch size, the update thread subtracts
        /// saved counts, and CancelAll zeroes it.
        /// </summary>
        protected int totalCount;

        protected AutoPositionTask _task;

        // 设置关键词排名的线程数
        protected int currentRunningCount;

        protected int completedCount;

        protected abstract void UpdateKeywordsCurrentPosition(int taskId, IEnumerable<CurrentPositionLite> positions);

        protected static readonly object _lockObj = new object();


        /// <summary>
        /// Static counter shared by all managers; each EnQueue takes the next number as its session
        /// ID.
        /// </summary>
        private static int sessionPool = 10000;
        private int sessionID;

        public BidDevice ShowCompetitorDomainDevice
        {
            get;
            set;
        }

        public void EnQueue(IEnumerable<GridBindKeyword> newKeywords)
        {
            // A new session ID makes callbacks from earlier batches stop counting toward
            // completion, which is checked in Instance_CrawlCompleted.
            sessionID = sessionPool++;
            totalCount = newKeywords.Count();
            completedCount = 0;

            Thread t = new Thread(() =>
            {
                var session = new CrawlSession(sessionID);
                session.WaitCallback = Instance_CrawlCompleted;
                // Each request's Priority equals its index, so for three keywords the priorities
                // are 0, 1 and 2; filling the array in reverse does not change this.
                CrawlRequest[] requestItems = new CrawlRequest[newKeywords.Count()];
                var keywordItems = newKeywords.ToArray();
                for (int i = newKeywords.Count() - 1; i >= 0; i--)
                {
                    // Local bids use a fixed area label; otherwise the task area's display name is
                    // written onto the keyword and into the request.
                    var area_id = Task.IsLocalBid ? "本地搜索" : new AutoPositionAreas(Task.BaseEntity.AreaId).DisplayName;
                    keywordItems[i].Keyword.Area = area_id;

                    keywordItems[i].Keyword.Parser = new VeldaBex.Concert.CrawlEngine.FenvitorParser.Parser();
                    requestItems[i] = new CrawlRequest
                    {
                        Keyword = keywordItems[i].KeywordName,
                        Area = area_id,
                        Priority = i,
                        SearchEngineType = SearchEngineType.FenvitorParser,
                        UserState = keywordItems[i].Keyword
                    };
                }
                // Returns after queuing; the engine later calls Instance_CrawlCompleted through
                // the session's WaitCallback with the finished request items.
                VeldaBex.Conert.Fenvitor.PlatformAPI.FenvitorCrawlEngine.Engine.QueueCrawlRequest(session, requestItems);
            })
            {
                Name = "获取排名",
                IsBackground = true
            };
            t.Start();
        }

        private void Instance_CrawlCompleted(object state)
        {          
            // ToList forces the Select to run here, so every position is set and every
            // AfterPositionGot event is raised before the batch is saved.
            var items = ((CrawlerRequestItem[])state).Select(i =>
            {
                // UserState is the keyword attached in EnQueue; it must implement IKeywordModel
                // and also be an AutoPositionKeyword.
                var key = ((AutoBidStrategyBase.IKeywordModel)i.Request.UserState);
                key.PasteCrawlItem(i);
                var keyword = (AutoPositionKeyword)key;
                SetPosition(new GridBindKeyword(keyword), keyword.CurrentPosition, (int)keyword.PositionType, keyword.AdvertisementDistribution);

                if (AfterPositionGot != null)
                {
                    AfterPositionGot((AutoPositionKeyword)key);
                }

                return key;
            }).ToList();
            // Results from an outdated session are still applied and saved; only the completion
            // count below ignores them.
            UpdateKeywordsCurrentPosition(taskId, items.Select(k => GetPositionLite((AutoPositionKeyword)k)).ToArray());

            lock (this)
            {
                // Compares the session carried by the first item with the most recent EnQueue
                // session.
                if (((CrawlSession)((CrawlerRequestItem[])state)[0].Session).ID != this.sessionID)
                {
                    return;
                }

                completedCount += items.Count;
                // Needs an exact match: with totalCount 5, callbacks of 3 and then 2 items raise
                // the event after the second one.
                if (completedCount == totalCount && GetPositionCompleted != null)
                {
                    GetPositionCompleted(_task);
                }
            }
        }


        /// <summary>
        /// 清理待取排名的关键词
        /// </summary>
        public void CancelAll()
        {
            // Only drops keywords that have not been taken yet; a crawl already in progress still
            // finishes and reports.
            lock (keywordListLockObj)
            {
                keywords.Clear();
                totalCount = 0;
            }
        }

        /// <summary>
        /// 主线程控制排名获取
        /// </summary>
        protected void StartGrantPositionThread()
        {
            // The thread loops forever, so once started this check stops later calls from creating
            // a second one.
            if (runningPositionThread == null || !runningPositionThread.IsAlive)
            {
                runningPositionThread = new Thread(() =>
                {
                    // The area is computed once, when the thread starts, and stamped onto each
                    // keyword as it is taken.
                    var area_id = Task.IsLocalBid ? "本地搜索" : new AutoPositionAreas(Task.BaseEntity.AreaId).DisplayName;
                    while (true)
                    {
                        bool any = false;
                        lock (keywordListLockObj)
                        {
                            any = keywords.Any();
                        }
                        if (any) // 如果有待获取的关键词
                        {
                            if (!isBlocked)
                            {
                                // GetPosition runs on this same thread and returns after its
                                // callback has decremented the count, so the slot is released
                                // before the next pass.
                                if (currentRunningCount <= AutoBidManagement.MAX_THREAD_GETTINGPOSITION)
                                {
                                    // The slot is taken before a keyword is chosen; if the list
                                    // emptied in the meantime, the slot is given back below.
                                    Interlocked.Increment(ref currentRunningCount);

                                    // 控制开启的线程同时获取排名
                                    GridBindKeyword keyword = null;
                                    lock (keywordListLockObj)
                                    {
                                        if (keywords.Count > 0)
                                        {
                                            keyword = keywords[0];
                                            keyword.Keyword.Area = area_id;
                                            // Keywords are taken from the front, so a keyword put
                                            // back after VisitBusy is retried next.
                                            keywords.RemoveAt(0);
                                        }
                                    }

                                    // 获取关键词排名
                                    if (keyword != null)
                                    {
                                        GetPosition(keyword);
                                    }
                                    else
                                    {
                                        Interlocked.Decrement(ref currentRunningCount);
                                    }
                                }
                                else
                                {
                                    Thread.Sleep(100);
                                }
                            }
                            else
                            {
                                Thread.Sleep(100);
                            }
                        }
                        else
                        {
                            
                            Thread.Sleep(1000);
                        }
                        
                    }
                })
                {
                    IsBackground = true
                };
                runningPositionThread.Start();
            }
        }

        /// <summary>
        /// Any manager can clear the shared flag three seconds after a busy result.
        /// </summary>
        protected static void StartWaitForVisitBusy()
        {
            ThreadWorker.Start(() =>
            {
                Thread.Sleep(3000);
                isBlocked = false;
            });
        }

        /// <summary>
        /// 获取关键词排名的具体细节
        /// </summary>
        /// <param name="keyword">关键词</param>
        protected void GetPosition(GridBindKeyword keyword)
        {
            _crawler.GetKeywordPosition(keyword.Keyword, () =>
            {
                var pos = keyword.CurrentPosition;

                // The keyword is put back rather than stored, so totalCount stays unchanged until
                // it is retried.
                if (pos == PostitonStatus.VisitBusy) // 如果出现正在访问繁忙的情况
                {
                    isBlocked = true;
                    StartWaitForVisitBusy();
                    Interlocked.Decrement(ref currentRunningCount);
                    lock (keywordListLockObj)
                    {
                        keywords.Insert(0, keyword);
                    }
                    return;
                }
                // 如果成功取得排名，才添加到待写入数据库列表
                lock (updateLockObj)
                {
                    // Every result except VisitBusy, including other error codes, is queued here
                    // to be saved.
                    succeededKeywords.Add(keyword);
                }
                Interlocked.Decrement(ref currentRunningCount);
            }, Device);
        }

        protected void StartUpdateThread()
        {
            if (updatePositionThread == null || !updatePositionThread.IsAlive)
            {
                updatePositionThread = new Thread(() =>
                {
                    do
                    {
                        IEnumerable<CurrentPositionLite> array;
                        lock (updateLockObj)
                        {
                            // Takes a snapshot and clears the list under the lock, so crawls can
                            // keep adding while the save runs.
                            array = succeededKeywords.Select(keyword => GetPositionLite(keyword.Keyword)).ToArray();
                            succeededKeywords.Clear();
                        }
                        try
                        {
                            if (array.Any())
                            {
                                // 排名获取完毕后，写入数据库
                                UpdateKeywordsCurrentPosition(taskId, array);
                                // For example, with totalCount 10 and 4 saved, 6 remain and the
                                // loop keeps going.
                                totalCount -= array.Count();
                            }

                        }
                        catch
                        {
                            // A failed save drops the pending keywords and leaves the loop, but
                            // the completion event below is still raised.
                            this.CancelAll();
                            break;
                        }

                        Thread.Sleep(1000);
                    } while (totalCount > 0);

                    if (this.GetPositionCompleted != null)
                    {
                        this.GetPositionCompleted(this._task);
                    }

                    // Cleared only here, after the completion event, when the update loop ends.
                    this.IsRunning = false;
                })
                {
                    IsBackground = true
                };
                updatePositionThread.Start();
            }
        }
        #endregion

    }
}
