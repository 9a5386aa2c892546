using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 登录（取得访问令牌）失败：账户的用户名、密码或令牌无效
    /// </summary>
    public class SEMObjectOnlineServiceLoginException : SEMObjectOnlineServiceException
    {
        public SEMObjectOnlineServiceLoginException(IEnumerable<SEMObjectBase> failedObjects, Exception inner)
            : base(failedObjects, null, inner)
        {
        }
    }
}
