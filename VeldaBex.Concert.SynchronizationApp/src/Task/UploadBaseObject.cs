/*
 * Adds the statistics kept for an upload to the job base: separate counts for changed, added and
 * deleted objects, validation error details, and a validating flag that starts true.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 发布数据的基类
    /// </summary>
    public class UploadBaseObject : JobBaseObject
    {
        //修改
        public UploadInfo ChangeUploadInfo = new UploadInfo();
        //添加
        public UploadInfo NewUploadInfo = new UploadInfo();
        //删除
        public UploadInfo DeleteUploadInfo = new UploadInfo();
        public ValidationErrorInfo ValidationErrorDetailInfo = new ValidationErrorInfo();
        /// <summary>
        /// 批量操作是否已经验证完成
        /// </summary>
        public bool isValidating = true;
    }
}
