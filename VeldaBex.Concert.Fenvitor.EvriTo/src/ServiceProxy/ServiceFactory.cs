/*
 * Holds process-wide state for the API proxies: the current access key, the API base address, one
 * lazily created proxy per service, and a table of per-account tokens. Each service property
 * creates its proxy on first read under syncObject and returns that same instance afterwards.
 * Setting AccessKey pushes the new key into every proxy already created, under the same lock.
 * Initialize changes the base address only for proxies created after it, while GetKeywordService
 * and GetRankService build a new proxy on each call. Tokens are stored and read under their own
 * lock, syncTokenObject.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public static class ServiceFactory
    {
        #region private members

        static string accessKey;

        /// <summary>
        /// Cached proxies stay null until their property is first read. The AccessKey setter
        /// updates each one that exists.
        /// </summary>
        static UpgradeServiceProxy upgradeService;
        static AccountServiceProxy accountService;
        static CampaignServiceProxy campaignService;
        static GroupServiceProxy groupService;
        static CreativeServiceProxy creativeService;
        static KeywordServiceProxy keywordService;
        static ReportServiceProxy reportService;
        static SublinkAdServiceProxy sublinkService;
        /// <summary>
        /// Guards creation of the cached proxies and the key update that walks them.
        /// </summary>
        static object syncObject = new object();

        static object syncTokenObject = new object();
        /// <summary>
        /// Base address handed to every proxy the factory creates; Initialize replaces it.
        /// </summary>
        static string latestApiUrl = "https://api.e.360.cn/";

        /// <summary>
        /// Tokens keyed by account uid, with at most one per uid. Every access goes through
        /// syncTokenObject.
        /// </summary>
        static Dictionary<long, NativeAccountToken> dicAccountTokens = new Dictionary<long, NativeAccountToken>();
        #endregion
        #region 公开方法

        /// <summary>
        /// 当需要修改API访问的地址时，可使用此方法。例如从测试环境转为正式环境。
        /// </summary>
        /// <param name="apiUrl">API访问的域名地址</param>
        public static void Initialize(string apiUrl)
        {
            // A null or empty address is ignored and the current base stays in use. Proxies
            // already cached keep the address they were built with, so a new address reaches a
            // cached service only if Initialize runs before that service is first read.
            if (!string.IsNullOrEmpty(apiUrl))
            {
                latestApiUrl = apiUrl;
            }
        }

        /// <summary>
        /// 添加账户Token
        /// </summary>
        /// <param name="token"></param>
        public static void AddAccountToken(NativeAccountToken token)
        {
            lock (syncTokenObject)
            {
                // Tokens with a uid of 0 or less are ignored, and a token for a uid already stored
                // replaces the old one.
                if (token.uid <= 0)
                {
                    return;
                }
                if (dicAccountTokens.ContainsKey(token.uid))
                {
                    dicAccountTokens[token.uid] = token;
                }
                else
                {
                    dicAccountTokens.Add(token.uid, token);
                }
            }
        }

        /// <summary>
        /// 获取账户Token
        /// </summary>
        /// <param name="uid"></param>
        public static NativeAccountToken GetAccountToken(long uid)
        {
            NativeAccountToken ret = null;
            lock (syncTokenObject)
            {
                // An unknown uid yields null rather than an exception.
                ret = dicAccountTokens.ContainsKey(uid) ? dicAccountTokens[uid] : null;
            }
            return ret;
        }

        /// <summary>
        /// 获取绑定到指定账户Token的关键词服务；该账户尚无Token时使用当前AccessKey
        /// </summary>
        /// <param name="accountId">账户uid</param>
        public static KeywordServiceProxy GetKeywordService(long accountId)
        {
            var token = GetAccountToken(accountId);
            // Builds a new proxy on each call instead of using the cached KeywordService, so the
            // account's token is used without touching the shared key. For example, uid 12 with a
            // stored token uses that token's accessToken, while an unknown uid falls back to
            // AccessKey as read now. Later AccessKey changes do not reach this proxy.
            return new KeywordServiceProxy(token != null ? token.accessToken : AccessKey, latestApiUrl);
        }

        /// <summary>
        /// 获取实时排名服务（工具接口），使用当前AccessKey
        /// </summary>
        public static RankServiceProxy GetRankService()
        {
            // Created fresh on each call and never cached, so the AccessKey setter does not update
            // it.
            return new RankServiceProxy(AccessKey, latestApiUrl);
        }
        #endregion
        #region public properties

        public static long UserId{ get; set; }

        public static DateTime TokenLastUpdateTime{ get; set; }
        /// <summary>
        /// 切换账户时，需要修改该属性值，以便正确执行操作关联时操作的账户
        /// </summary>
		public static string AccessKey
		{
			get
			{
				return ServiceFactory.accessKey;
			}
			set
			{
				// The field is written before the lock is taken. Proxies created afterwards read
				// it through the getter, and those already cached receive it in the steps below.
				ServiceFactory.accessKey = value;

				// Each cached proxy that exists is switched to the new key; one still null picks
				// up the key when it is created.
				lock (syncObject)
				{
					if (accountService != null)
					{
						accountService.AccessKey = accessKey;
					}
					if (campaignService != null)
					{
						campaignService.AccessKey = accessKey;
					}
					if (groupService != null)
					{
						groupService.AccessKey = accessKey;
					}
					if (creativeService != null)
					{
						creativeService.AccessKey = accessKey;
					}
					if (keywordService != null)
					{
						keywordService.AccessKey = accessKey;
					}
					if (upgradeService != null)
					{
						upgradeService.AccessKey = accessKey;
					}
					if (reportService != null)
					{
						reportService.AccessKey = accessKey;
					}
                    if (sublinkService != null)
                    {
                        sublinkService.AccessKey = accessKey;
                    }
				}
			}
		}

		public static UpgradeServiceProxy UpgradeService
		{
			get
			{
				// Double-checked creation: the outer check skips the lock once the proxy exists,
				// and the inner check stops two threads that both saw null from building two
				// instances. The key and base address are read at the moment of creation.
				if (upgradeService == null)
				{
					lock (syncObject)
					{
						if (upgradeService == null)
						{
                            upgradeService = new UpgradeServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.upgradeService;
			}
		}

		public static AccountServiceProxy AccountService
		{
			get
			{
				if (accountService == null)
				{
					lock (syncObject)
					{
						if (accountService == null)
						{
                            accountService = new AccountServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.accountService;
			}
		}

		public static CampaignServiceProxy CampaignService
		{
			get
			{
				if (campaignService == null)
				{
					lock (syncObject)
					{
						if (campaignService == null)
						{
                            campaignService = new CampaignServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.campaignService;
			}
		}

		public static GroupServiceProxy GroupService
		{
			get
			{
				if (groupService == null)
				{
					lock (syncObject)
					{
						if (groupService == null)
						{
                            groupService = new GroupServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.groupService;
			}
		}

		public static CreativeServiceProxy CreativeService
		{
			get
			{
				if (creativeService == null)
				{
					lock (syncObject)
					{
						if (creativeService == null)
						{
                            creativeService = new CreativeServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.creativeService;
			}
		}

		public static KeywordServiceProxy KeywordService
		{
			get
			{
				if (keywordService == null)
				{
					lock (syncObject)
					{
						if (keywordService == null)
						{
                            keywordService = new KeywordServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.keywordService;
			}
		}

		public static ReportServiceProxy ReportService
		{
			get
			{
				if (reportService == null)
				{
					lock (syncObject)
					{
						if (reportService == null)
						{
                            reportService = new ReportServiceProxy(AccessKey, latestApiUrl);
						}
					}
				}
				return ServiceFactory.reportService;
			}
		}

        public static SublinkAdServiceProxy SublinkService
        {
            get
            {
                if (sublinkService == null)
                {
                    lock (syncObject)
                    {
                        if (sublinkService == null)
                        {
                            // Same lazy pattern as the other services; this proxy is also part of
                            // the AccessKey update.
                            sublinkService = new SublinkAdServiceProxy(AccessKey, latestApiUrl);
                        }
                    }
                }
                return ServiceFactory.sublinkService;
            }
        }
		#endregion
	}
}
