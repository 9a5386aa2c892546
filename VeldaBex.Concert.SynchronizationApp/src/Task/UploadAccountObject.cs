/*
 * Upload job for one account, keeping the account as InnerObject and the user it belongs under in
 * InnerUser; it starts unfinished with the empty upload statistics from UploadBaseObject.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 发布账户
    /// </summary>
    public class UploadAccountObject : UploadBaseObject
    {
        /// <summary>
        /// 要发布的账户父节点
        /// </summary>
        public SEMUserBase InnerUser;
        public UploadAccountObject(SEMUserBase parentUser, SEMObjectBase account)
        {
            this.InnerObject = account;
            this.InnerUser = parentUser;
            this.IsFinished = false;
        }
    }
}
