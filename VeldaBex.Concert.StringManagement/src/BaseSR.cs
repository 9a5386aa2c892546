/*
 * Root of the localized-string helpers. It maps a short key to text by prefixing it with the scope
 * from the virtual GetPath and querying StringManager. GetStringCore asks through the Current
 * manager and, if that yields null, through the Default manager. The private GetString builds the
 * scoped key. The static GetString pair works on one lazily made BaseSR, so it resolves under the
 * Base scope. BusinessSR and the SR classes built on it repeat this pattern with their own cached
 * instance and a longer GetPath.
 */
using System.IO;
using VeldaBex.Concert.StringManager;

namespace VeldaBex.Concert.StringManagement
{
    /// <summary>
    /// 一般化的字符串工具
    /// </summary>
    /// <remarks>提供本地化字符串（名称以SR结尾）创建的基类。
    /// 一般直接调用GetString（）返回值，GetStringCore（）方法提供按作用域自动查找的功能。
    /// 子类需要重写GetPath（）方法以定义自己的字符串存储范围。</remarks>
    public class BaseSR
    {
        #region 常用

        /// <summary>
        /// Shared keys, inherited by derived classes. A subclass's GetString prefixes its own path
        /// instead, so BaseSR.GetString is the call that resolves them under Base.
        /// </summary>
        public const string Information = "Information";
        public const string Error = "Error";
        public const string Warning = "Warning";
        public const string Question = "Question";

        public const string OkayButtonText = "OkayButtonText";
        public const string CancelButtonText = "CancelButtonText";
        public const string OpenButtonText = "OpenButtonText";
        public const string SaveButtonText = "SaveButtonText";
        public const string CloseButtonText = "CloseButtonText";
        public const string QuitButtonText = "QuitButtonText";
        public const string BackButtonText = "BackButtonText";
        public const string EditButtonText = "EditButtonText";
        public const string DeleteButtonText = "DeleteButtonText";
        public const string Loading = "Loading";
        public const string Saving = "Saving";
        public const string AddButtonText = "AddButtonText";
        public const string AddButtonText2 = "AddButtonText2";
        public const string ApplyButtonText = "ApplyButtonText";
        public const string YesButtonText = "YesButtonText";
        public const string NoButtonText = "NoButtonText";
        public const string RetryButtonText = "RetryButtonText";
        public const string AbortButtonText = "AbortButtonText";
        public const string IgnoreButtonText = "IgnoreButtonText";

        #endregion
        /// <summary>
        /// Cache behind the static overloads. The constructor is protected, so only this class and
        /// its subclasses create instances.
        /// </summary>
        private static BaseSR obj = null;

        /// <summary>
        /// 初始化BaseSR的新实例
        /// </summary>
        protected BaseSR()
        {

        }

        /// <summary>
        /// 获取本区域内名称对应的值，由子类提供区域，如果没有找到，自动查找默认区域
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>本地化字符串</returns>
        protected virtual string GetStringCore(string name)
        {
            // The Current manager is tried first. Only a null result triggers the Default attempt,
            // so an entry found with empty text is returned as is.
            string result= GetString(StringManager.StringManager.Current, name);
            if (result == null)
            {
                result=GetString(StringManager.StringManager.Default, name);
            }
            return result;
        }

        private string GetString(StringManager.StringManager manager, string name)
        {
            // The manager argument only decides whether a lookup happens: null gives null without
            // a query. The query itself goes through the static StringManager.GetString with the
            // scoped key.
            if (manager != null)
            {

                // The key is the scope path joined with the name. For example, scope "Base" and
                // name "Error" give "Base\Error" ("Base/Error" off Windows), split on the same
                // separator that Path.Combine used.
                string r = StringManager.StringManager.GetString(Path.Combine(GetPath(), name), Path.DirectorySeparatorChar);

                return r;
            }
            return null;
        }

        /// <summary>
        /// 获取名称对应的本地化字符串的值
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>字符串值</returns>
        /// <remarks>仅提供给从BaseSR派生的类使用。</remarks>
        public static string GetString(string name)
        {
            if (obj == null)
            {
                obj = new BaseSR();
            }
            // Because obj is a BaseSR, GetPath returns Base. For example, OkayButtonText is sought
            // as Base\OkayButtonText.
            return obj.GetStringCore(name);
        }



        /// <summary>
        /// 获取名称对应的本地化字符串的值，并带有格式化参数。
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="args">格式化参数</param>
        /// <returns>字符串值</returns>
        public static string GetString(string name, params object[] args)
        {
            // A null name or an unresolved key yields null. Otherwise the found text serves as the
            // string.Format template for args.
            if (name == null)
            {
                return null;
            }
            if ((name = GetString(name)) == null)
            {
                return null;
            }
            return string.Format(name, args);
        }

        /// <summary>
        /// 在派生的类里重写GetStringCore方法返回的字符串所在的存储范围。
        /// </summary>
        /// <returns>保存GetStringCore方法返回值的作用域。</returns>
        public virtual string GetPath()
        {
            // Root segment. BusinessSR builds its scope on it through base.GetPath(), and the
            // module SR classes build on BusinessSR's in turn.
            return "Base";
        }
    }
}
