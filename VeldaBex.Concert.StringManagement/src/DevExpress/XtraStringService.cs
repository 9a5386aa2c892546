/*
 * Central lookup for DevExpress control text. It builds keys of the form DevExpress\<provider
 * name>\<id> and reads them from StringManager.Current. Activate is what installs the two
 * localizer singletons as DevExpress's active localizers, each of which then calls back into
 * GetString here. The extension method gives any provider the same lookup behind a null check.
 */
using System.Text;
using VeldaBex.Concert.StringManager;

namespace VeldaBex.Concert.StringManagement.DevExpress
{
    /// <summary>
    /// DevExpress字符串管理服务
    /// </summary>
    public class XtraStringService
    {
        /// <summary>
        /// DevExpress字符串所在区域的名称。
        /// </summary>
        public const string SectionName = "DevExpress";

        /// <summary>
        /// 获取分隔符
        /// </summary>
        private static string Separator = '\\'.ToString();

        private static XtraStringService obj = null;

        /// <summary>
        /// 获取默认实例
        /// </summary>
        public static XtraStringService Default
        {
            get
            {
                if (obj == null)
                {
                    // Double-checked creation under a lock on the type, so concurrent first calls
                    // share one instance.
                    lock (typeof(XtraStringService))
                    {
                        if (obj == null)
                        {
                            obj = new XtraStringService();
                        }
                    }
                }
                return obj;
            }
        }
        /// <summary>
        /// 初始化XtraStringService的新实例。
        /// </summary>
        private XtraStringService()
        {
        }

        /// <summary>
        /// 获取字符串管理器
        /// </summary>
        public StringManager.StringManager Manager
        {
            get
            {
                return StringManager.StringManager.Current;
            }
        }

        /// <summary>
        /// 对应provider添加前缀DevExpress，然后去最接近的环境查id的值
        /// </summary>
        /// <param name="provider">IXtraStringProvider</param>
        /// <param name="id">枚举按名称检索生成的字符串</param>
        /// <returns>本地化的值</returns>
        public string GetString(IXtraStringProvider provider, string id)
        {
            // The separator is a fixed backslash here, not Path.DirectorySeparatorChar as in
            // BaseSR. For example, provider XtraBars with id RibbonToolbarMaximizeRibbon gives
            // DevExpress\XtraBars\RibbonToolbarMaximizeRibbon.
            var key = string.Join(Separator, SectionName, provider.Name, id);
            // Only the Current manager is queried. No Default attempt follows, unlike in
            // BaseSR.GetStringCore.
            var value = Manager.GetStringItem(key);
            // A missing item gives null, which both localizers take as a signal to use
            // DevExpress's own text.
            return value == null ? null : value.Value;
        }

        /// <summary>
        /// 启用DevExpress控件的本地化
        /// </summary>
        public void Activate()
        {
            // Sets the process-wide active localizers, after which DevExpress routes its editor
            // and bar string requests to these singletons.
            global::DevExpress.XtraEditors.Controls.Localizer.Active = XtraEditorsLocalizer.Instance;
            global::DevExpress.XtraBars.Localization.BarLocalizer.Active = XtraBarsLocalizer.Instance;
        }
    }

    /// <summary>
    /// XtraStringProvider扩展
    /// </summary>
    public static class XtraStringProviderExtension
    {

        /// <summary>
        /// 从XtraStringProvider获取字符串
        /// </summary>
        /// <param name="provider">IXtraStringProvider</param>
        /// <param name="id">枚举按名称检索生成的字符串</param>
        /// <returns>本地化的值</returns>
        public static string GetString(this IXtraStringProvider provider, string id)
        {
            if (provider != null)
            {
                return XtraStringService.Default.GetString(provider, id);
            }
            // A null provider returns string.Empty rather than null, so callers that test only for
            // null treat it as a found, empty value.
            return string.Empty;
        }
    }
}
