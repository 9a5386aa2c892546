namespace VeldaBex.Shared
{
    using System.Globalization;
    using System.Resources;
    
    
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "12.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        protected SR() {
        }
        
        /// <summary>
        ///   使用此强类型类覆盖当前线程的 CurrentUICulture
        ///   属性。
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return SR.Keys.Culture;
            }
            set {
                SR.Keys.Culture = value;
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to 错误.
        /// </summary>
        public static string MessageBox_Caption_Error {
            get {
                return SR.Keys.GetString("MessageBox_Caption_Error");
            }
        }

        /// <summary>
        /// Looks up a localized string similar to 严重错误.
        /// </summary>
        public static string MessageBox_Caption_FatalError {
            get {
                return SR.Keys.GetString("MessageBox_Caption_FatalError");
            }
        }

        /// <summary>
        /// Looks up a localized string similar to 提示.
        /// </summary>
        public static string MessageBox_Caption_Information {
            get {
                return SR.Keys.GetString("MessageBox_Caption_Information");
            }
        }
        
        /// <summary>
        ///   查找类似 系统发现未处理的异常，请检查相关的异常处理引起诸如: {0}
        ///的本地化字符串。
        /// </summary>
        public static string Error_ExceptionHandleService_Message {
            get {
                return global::VeldaBex.Shared.SR.Keys.GetString("Error_ExceptionHandleService_Message");
            }
        }

        /// <summary>
        /// 查找类似 程序发生错误无法继续执行，请检查系统设置。
        ///
        /// 错误信息：{0}
        /// </summary>
        public static string Fatal_Error(string ErrorMsg) {
            return global::VeldaBex.Shared.SR.Keys.GetString("Fatal_Error", ErrorMsg);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "12.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public class Keys {
            
            /// <summary>
            ///   查找类似 错误 的本地化字符串。
            /// </summary>
            public const string MessageBox_Caption_Error = "MessageBox_Caption_Error";
            
            /// <summary>
            ///   查找类似 严重错误 的本地化字符串。
            /// </summary>
            public const string MessageBox_Caption_FatalError = "MessageBox_Caption_FatalError";
            
            /// <summary>
            ///   查找类似 提示 的本地化字符串。
            /// </summary>
            public const string MessageBox_Caption_Information = "MessageBox_Caption_Information";

            /// <summary>
            /// 查找类似 程序发生错误无法继续执行，请检查系统设置。
            ///
            /// 错误信息：{0}
            /// </summary>
            public const string Fatal_Error = "Fatal_Error";

            /// <summary>
            ///   查找类似 系统发现未处理的异常，请检查相关的异常处理引起诸如: {0}
            ///的本地化字符串。
            /// </summary>
            public const string Error_ExceptionHandleService_Message = "Error_ExceptionHandleService_Message";

            private Keys() {
            }
            
            /// <summary>
            ///   使用此强类型类覆盖当前线程的 CurrentUICulture 属性。
            /// </summary>
            public static global::System.Globalization.CultureInfo Culture {
                get { return _culture; }
                set { _culture = value; }
            }
            
            /// <summary>
            ///   查找指定键的本地化字符串。
            /// </summary>
            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }
            
            /// <summary>
            ///   查找指定键的本地化字符串并用特定内容格式化。
            /// </summary>
            public static string GetString(string key, object arg0) {
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }            
        
            private static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);
            
            private static global::System.Globalization.CultureInfo _culture = null;
        }
    }
}
