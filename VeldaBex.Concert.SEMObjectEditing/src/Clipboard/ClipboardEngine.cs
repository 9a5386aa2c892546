using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using handlers = VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.StringManagement.Common;





namespace VeldaBex.Concert.SEMObjectEditing.Clipboard
{
    /// <summary>
    /// 剪贴板的交付类，用作粘贴和复制的中转
    /// </summary>
    public static class ClipboardEngine
    {
        #region 字段

        /// <summary>
        /// 剪贴板的关键词模板
        /// </summary>
        static readonly string ClipboardKeyTemplate;

        #endregion

        #region 构造

        static ClipboardEngine()
        {
            // {0} takes the selection's DisplayType and {1} takes its Count. Copy and
            // ClipboardEffective must format the template the same way for the comparison to
            // match.
            ClipboardKeyTemplate = "[AFP.Clipboard(Type:{0})(Count:{1})]";
        }

        #endregion

        #region 属性

        /// <summary>
        /// 清空拷贝板上的活动对象，供剪切使用
        /// </summary>
        public static void ClearObject() {
            ClipboardObject clipboardObject = ClipboardObject.SingletonInstance;
#pragma warning disable 618
            // After this, the CopiedObjects property reports an empty selection and
            // ClipboardEffective returns false.
            clipboardObject.CopiedObjects = null;
#pragma warning restore 618
        }

        /// <summary>
        /// 判断剪切板上的内容是否有效
        /// </summary>
        public static bool ClipboardEffective()
        {
            var clipboardObject = ClipboardObject.SingletonInstance;
            bool returnValue;
#pragma warning disable 618
            // This is computed first so that, when it is false, the && below skips formatting a
            // marker from a null CopiedObjects.
            returnValue = clipboardObject != null && clipboardObject.CopiedObjects != null && clipboardObject.CopiedObjects.Count > 0;
#pragma warning restore 618
            try
            {
                System.Windows.Forms.IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
                string clipboardKey = string.Empty;
                // Clipboard contents that are not text leave the key empty, and an empty key can
                // never equal a formatted marker.
                if ( dataObject != null && dataObject.GetDataPresent(DataFormats.Text))
                {
                    clipboardKey = (string)dataObject.GetData(DataFormats.Text);
                }
#pragma warning disable 618
                // Example: three copied objects of display type X produce
                // "[AFP.Clipboard(Type:X)(Count:3)]". Only clipboard text that compares equal to
                // it under the invariant culture keeps the selection.
                returnValue = returnValue && string.Compare(clipboardKey, string.Format(ClipboardKeyTemplate,clipboardObject.CopiedObjects.DisplayType ,clipboardObject.CopiedObjects.Count), StringComparison.InvariantCulture) == 0;
#pragma warning restore 618
                if (!returnValue)
                {
                    ClearObject();
                }
                return returnValue;
            }
            catch
            {
                // Any exception reports false and returns without reaching ClearObject.
                return false;
            }
        }

        /// <summary>
        /// 复制选定对象的接口函数
        /// </summary>
        /// <param name="objects">选定的对象</param>
        /// <param name="isDeep">判断是深复制还是浅复制</param>
        public static bool Copy(IEnumerable<SEMObjectBase> objects, bool isDeep)
        {
            return Copy(new SelectedObject(objects), isDeep);
        }

        /// <summary>
        /// 复制选定对象的实现函数
        /// </summary>
        /// <param name="selectObject">选定的对象封装类实例</param>
        /// <param name="isDeep">判断是深复制还是浅复制</param>
        public static bool Copy(SelectedObject selectObject, bool isDeep)
        {
            bool success = true;
            try
            {
                ClipboardObject clipboardObject = ClipboardObject.SingletonInstance;
                // The marker is written before the singleton is touched. If the clipboard write
                // throws, the previous selection, copy type and deep flag stay as they were, and
                // false is returned after the message.
                System.Windows.Forms.Clipboard.SetDataObject(
                    string.Format(ClipboardKeyTemplate,selectObject.DisplayType, selectObject.Count));
                clipboardObject.CopiedObjects = selectObject;
                clipboardObject.ClipboardType = ClipboardType.Copy;
                clipboardObject.DeepCopy = isDeep;
            }
            catch
            {
                success = false;
                SimpleMessageBox.Show(
                    SR.GetString("Clipboard_CopyFailed"), SR.GetString("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return success;
        }

        public static SelectedObject CopiedObjects
        {
            get
            {
#pragma warning disable 618
                // This never returns null: a cleared or unset selection yields a new, empty
                // SelectedObject.
                return ClipboardObject.SingletonInstance.CopiedObjects ?? new SelectedObject();
#pragma warning restore 618
            }
        }

        public static bool IsDeep
        {
            get { return ClipboardObject.SingletonInstance.DeepCopy; }
        }

        #endregion

        #region 方法

        public static void DoPasteObjects(SEMObjectBase toSemObjectParent)
        {
            ClipboardObject clipboardObject = ClipboardObject.SingletonInstance;
            int count = 
#pragma warning disable 618
                clipboardObject.CopiedObjects.Count;
#pragma warning restore 618
        }


        #endregion
    }
}
