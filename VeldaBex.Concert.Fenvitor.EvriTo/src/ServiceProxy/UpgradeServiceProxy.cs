/*
 * Asks the remote API whether the tool has an update. The constructor derives one endpoint URL
 * from the absolute base, and CheckUpdate posts to it and parses the reply into a NativeUpgrade
 * through the inherited single-object helper.
 */
using System;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using System.Net;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    /// <summary>
    /// 推广助手更新服务规范
    /// 服务支持的输出格式：JSON
    /// 支持的请求方法: GET/POST
    /// 服务支持的操作有：checkUpdate
    /// </summary>
    public class UpgradeServiceProxy : BaseService
    {
        /// <summary>
        /// 检查工具是否更新请求路径
        /// </summary>
        private string checkUpgradeRequestUrl;

        /// <summary>
        /// 类默认构造函数
        /// </summary>
        /// <param name="accessKey">API认证密钥</param>
        /// <param name="apiUrl">API服务Url</param>
        public UpgradeServiceProxy(String accessKey, String apiUrl) : base(accessKey, apiUrl)
        {
            // 检查APIURL是否合法
            Uri apiUri = new Uri(apiUrl, UriKind.Absolute);
            // The base must be absolute, and the path is appended by plain concatenation, as in
            // the sublink proxy.
            this.checkUpgradeRequestUrl = apiUri.AbsoluteUri + "1.0/tool/checkUpdate";
        }

        /// <summary>
        /// 检查推广助手更新
        /// </summary>
        /// <param name="appId">渠道标识符</param>
        /// <returns>更新信息，如果App Id不合法抛出异常</returns>
        public NativeUpgrade CheckUpdate(String appId)
        {
            // No parameter list is sent. appId goes in as the last argument of CreatePostResponse,
            // and the response is disposed after parsing.
            using (HttpWebResponse checkUpgradeResponse = HttpWebUtility.CreatePostResponse(this.AccessKey, this.checkUpgradeRequestUrl, null, true, appId))
            {
                return this.ProcessSingleObjectResponse<NativeUpgrade>(checkUpgradeResponse);
            }
        }
    }
}
