/*
 * Supplies DevExpress bar and ribbon captions from this application's string tables and falls back
 * to DevExpress's own text. XtraStringService.Activate installs the single instance, built on
 * first access under a lock, as BarLocalizer.Active. For each BarString, GetLocalizedString asks
 * XtraStringService for DevExpress\XtraBars\<enum name> and uses the base localizer's result when
 * that lookup is null or empty.
 */
using DevExpress.XtraBars.Localization;

namespace VeldaBex.Concert.StringManagement.DevExpress
{
    /// <summary>
    /// XtraBars本地化工具
    /// </summary>
    public class XtraBarsLocalizer : BarLocalizer, IXtraStringProvider
    {

        private static XtraBarsLocalizer obj = null;

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static XtraBarsLocalizer Instance
        {
            get
            {
                if (obj == null)
                {
                    // Double-checked locking. The second null test inside the lock stops a thread
                    // that waited here from building another instance.
                    lock (typeof(XtraBarsLocalizer))
                    {
                        if (obj == null)
                        {
                            obj = new XtraBarsLocalizer();
                        }
                    }
                }
                return obj;
            }
        }

        /// <summary>
        /// 初始化的新实例
        /// </summary>
        private XtraBarsLocalizer()
        {
        }

        /// <summary>
        /// 根据BarString获取本地化字符串的值
        /// </summary>
        /// <param name="id">BarString</param>
        /// <returns>本地化字符串的值</returns>
        public override string GetLocalizedString(BarString id)
        {
            string result = null;

            // Only the ribbon minimize and maximize ids go to the string tables here. Other ids
            // leave result null.
            switch (id)
            {
                case BarString.RibbonToolbarMinimizeRibbon:
                case BarString.MinimizeRibbonSuperTipHeader:
                case BarString.MaximizeRibbonSuperTipHeader:
                case BarString.MinimizeRibbonSuperTipText:
                case BarString.MaximizeRibbonSuperTipText:
                case BarString.RibbonToolbarMaximizeRibbon:
                    result = GetString(id);

                    break;
                default:
                    break;
            }


            if (string.IsNullOrEmpty(result))
            {
                // Compared as name text, so no BarString members with these names are referenced.
                // An id reaches this test only when the first switch left result null or empty.
                switch (id.ToString())
                {
                    case "CollapseRibbonSuperTipHeader":
                    case "ExpandRibbonSuperTipHeader":
                    case "CollapseRibbonSuperTipText":
                    case "ExpandRibbonSuperTipText":
                        result = GetString(id);
                        break;
                    default:
                        break;
                }
            }

            // Empty counts as missing here, so an empty table entry still shows DevExpress's
            // wording.
            if (string.IsNullOrEmpty(result))
            {
                result = base.GetLocalizedString(id);
            }

            return result;
        }

        /// <summary>
        /// 根据BarString获取本地化字符串的值
        /// </summary>
        /// <param name="id">BarString</param>
        /// <returns>本地化字符串的值</returns>
        private string GetString(BarString id)
        {
            // Passing this makes the provider name XtraBars the middle part of the key.
            return XtraStringService.Default.GetString(this, id.ToString());
        }

        /// <summary>
        /// 本类型使用的字符串工具的名称
        /// </summary>
        string IXtraStringProvider.Name
        {
            // For example, RibbonToolbarMinimizeRibbon is requested as
            // DevExpress\XtraBars\RibbonToolbarMinimizeRibbon.
            get { return "XtraBars"; }
        }
    }
}
