/*
 * Wraps the account endpoints of the API: updating the budget, reading and updating excluded IPs,
 * listing campaign ids, bulk object export, file state, activation codes and the two logins. The
 * constructor builds every endpoint URL from apiUrl once. Each method then posts form fields
 * through HttpWebUtility, sending AccessKey on every call except the logins, and hands the
 * response to the BaseService helpers. Those helpers parse the JSON, update ResHeader and
 * Failures, and on error return null, 0 or an empty collection instead of throwing, so callers
 * should inspect Failures after each call.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    /// <summary>
    /// 用户相关功能
    /// 1 获取用户信息
    /// 2 获取EAPI用户账户预算信息
    /// 3 更新EAPI用户账户预算信息
    /// </summary>
    public class AccountServiceProxy : BaseService
    {

        #region 私有参数
        /// <summary>
        /// Each endpoint URL below is fixed in the constructor and not changed afterwards.
        /// </summary>
        private string updateBudgetRequestUrl;
        private string getCampaignIdListRequestUrl;
        private string getAccountInfo;
        private string getExcludeIp;
        private string getAllObjects;
        private string getFileState;
        private string updateExcludeIp;
        private string clientLogin;
        private string managerLogin; 
        private string activationCode;
        #endregion

        #region 构造函数
        public AccountServiceProxy(string accessKey, string apiUrl)
            : base(accessKey, apiUrl)
        {
            Uri baseUrl = new Uri(apiUrl, UriKind.Absolute);
            updateBudgetRequestUrl = baseUrl.AbsoluteUri + @"1.0/account/updateBudget";
            getCampaignIdListRequestUrl = baseUrl.AbsoluteUri + @"1.0/account/getCampaignIdList";
            getAccountInfo = baseUrl.AbsoluteUri + @"1.0/account/getInfo";
            getExcludeIp = baseUrl.AbsoluteUri + @"1.0/account/getExcludeIp";
            updateExcludeIp = baseUrl.AbsoluteUri + @"1.0/account/updateExcludeIp";
            getAllObjects = baseUrl.AbsoluteUri + @"1.0/account/getAllObjects";
            getFileState = baseUrl.AbsoluteUri + @"1.0/account/getFileState";
            // The two login paths have no version segment, unlike the other endpoints.
            clientLogin = baseUrl.AbsoluteUri + @"account/clientLogin";
            managerLogin = baseUrl.AbsoluteUri + @"account/managerLogin";
            activationCode = baseUrl.AbsoluteUri + @"1.0/account/activationCode";
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Logs in without an access key: the password is MD5-hashed, the digest is AES-encrypted
        /// with the fixed key and IV, and the reply is parsed as one token, or null when the server
        /// reports failures, which are then in Failures.
        /// </summary>
        public NativeAccountToken ClientLogion(string userName, string passwd)
        {
            using (var response = HttpWebUtility.CreatePostResponse(clientLogin, new[] {
                    new KeyValuePair<string, object>("username", userName),
                    new KeyValuePair<string, object>("passwd", FenvitorEncrypt.EncryptAES(FenvitorEncrypt.GetMD5Str(passwd), 
                    "<AES_KEY>", "<AES_IV>"
                    )) 

            },
                    true))
            {
                return ProcessSingleObjectResponse<NativeAccountToken>(response);
            }
        }

        /// <summary>
        /// Sends the same encrypted password as ClientLogion, but reads the reply as a list of
        /// tokens; on failure an empty collection is returned, not null.
        /// </summary>
        public ICollection<NativeAccountToken> ManagerLogion(string userName, string passwd)
        {
            using (var response = HttpWebUtility.CreatePostResponse(managerLogin, new[] {
                    new KeyValuePair<string, object>("username", userName),
                    new KeyValuePair<string, object>("passwd", FenvitorEncrypt.EncryptAES(FenvitorEncrypt.GetMD5Str(passwd), 
                        "<AES_KEY>", "<AES_IV>"))   
                         
            },
                         true))
            {
                return ProcessMultiValueResponse<NativeAccountToken>(response);
            }
        }

        /// <summary>
        /// 验证账户激活码，返回激活有效期；失败时返回null，Failures记录原因
        /// </summary>
        public TimeReflect ActivationCode(string code)
        {
            // Uses the overload that also takes AccessKey, unlike the logins, and URL-encodes the
            // code before posting.
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, activationCode, new[] {
                    new KeyValuePair<string, object>("activationCode", HttpUtility.UrlEncode(code))
            }, true))
            {
                return ProcessSingleObjectResponse<TimeReflect>(response);
            }
        }

        /// <summary>
        /// 获取EAPI用户基本信息
        /// </summary>
        /// 已经存储token的情况下，使用该方法进行调用
        public NativeAccount GetAccountInfo()
        {
            // No form fields are sent; the access key alone identifies the account.
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, getAccountInfo, null, true))
            {
                return ProcessSingleObjectResponse<NativeAccount>(response);
            }

        }

        /// <summary>
        /// 获取EAPI用户屏蔽IP列表信息
        /// </summary>
        public ICollection<string> GetExcludeIp()
        {
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(AccessKey,
                                                                                getExcludeIp, null, true))
            {
                // An error also yields an empty collection, so an empty result alone does not
                // separate "no IPs" from a failure; check Failures.
                return ProcessMultiValueResponse<string>(response);
            }
        }

        /// <summary>
        /// 更新EAPI用户屏蔽IP列表
        /// </summary>
        public void UpdateExcludeIp(string[] excludeIps)
        {
            // A null array is sent as the JSON empty list '[]', so passing null still posts the
            // field rather than leaving it out.
            string postParams = (excludeIps == null ? "[]":BaseNative.ToJsonArrayString(excludeIps, true));
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, updateExcludeIp, new[]
			       {
			           new KeyValuePair<string, object>("excludeIpList", postParams),
			       }
                       , true)
                   )
            {
                // The returned value is discarded; success or failure shows only in Failures and
                // ResHeader.
                ProcessSingleValueResponse<string>(response);
            }
        }

        /// <summary>
        /// 更新EAPI用户账户预算
        /// </summary>
        /// <param name="bugdet">账户预算</param>
        public void UpdateBudget(double? bugdet)
        {
            // Null becomes 0 so the budget field is always posted; UpdateBudget(null) therefore
            // sends budget 0.
            if (bugdet == null) bugdet = 0;
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, updateBudgetRequestUrl, new[]
			                                                                                    {
			                                                                                        new KeyValuePair<string, 
                                                                                                    object>(
			                                                                                                "budget",
			                                                                                                bugdet)
			                                                                                    }
                                                                                    , true)
                   )
            {
                // The int the server returns is discarded, as in UpdateExcludeIp.
                ProcessSingleValueResponse<int>(response);
            }
        }


        /// <summary>
        /// 获取当前用户的Campagin Id列表
        /// </summary>
        public ICollection<long> GetCampaignIdList()
        {
            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse(AccessKey,
                                                                                getCampaignIdListRequestUrl, null, true))
            {
                // The ids come back as a list under one JSON key; an error gives an empty
                // collection.
                return ProcessMultiValueResponse<long>(response);
            }
        }

        /// <summary>
        /// 获取EAPI用户账户下所有推广，创意信息
        /// </summary>
        public string GetAllObjects(Int64[] campaignIds)
        {
            KeyValuePair<string, object>[] arguments = null;
            // A null or empty array leaves arguments null, so no idList field is sent; for {7, 9}
            // the field holds the JSON array built by ToJsonArrayString.
            if (campaignIds != null && campaignIds.Length > 0)
            {
                arguments = new[]{
                                            new KeyValuePair<string, object>("idList", BaseNative.ToJsonArrayString(campaignIds, false))
                                        };
            }

            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, getAllObjects, arguments, true))
            {
                // Returns null on error, the default that ProcessSingleValueResponse gives for a
                // string.
                return ProcessSingleValueResponse<string>(response);
            }
        }

        /// <summary>
        /// 下载推广，计划，单元，创意信息
        /// 用于离线下载，服务器会异步生成文件，可以把fileId当作任务id。
        /// 使用getAllObjects生成文件
        /// </summary>
        /// <param name="fileId">任务Id，为getAllObjects的返回的fileId</param>
        /// <param name="isGenerated">是否已经生成任务文件，值域：SUCCESS，FAIL，CREATING</param>
        /// <param name="filePath">文件路径</param>
        public void GetFileState(string fileId, out string isGenerated, out string filePath, out string fileMd5)
        {
            using (var response = HttpWebUtility.CreatePostResponse(AccessKey, getFileState, new[]
	                                        {
	                                            new KeyValuePair<string, object>("fileId", fileId)
	                                        }, true)
                   )
            {
                // On failure state is null, the outputs are set to null and Failures holds the reason.
                NativeDownloadFileState state = ProcessSingleObjectResponse<NativeDownloadFileState>(response);
                if (state == null)
                {
                    isGenerated = null;
                    filePath = null;
                    fileMd5 = null;
                    return;
                }
                // All three outputs are copied from the same state object, so they describe a
                // single poll of the task.
                isGenerated = state.isGenerated;
                filePath = state.filePath;
                fileMd5 = state.fileMd5;
            }
        }


        #endregion
    }
}
