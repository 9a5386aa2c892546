namespace VeldaBex.Shared.MessageTranslator
{
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class AFSMessage {
        
        public partial class Keys {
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
            
            private static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager(typeof(AFSMessage).FullName, typeof(AFSMessage).Module.Assembly);

            private static global::System.Globalization.CultureInfo _culture = null;
        }
    }
}
