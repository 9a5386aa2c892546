using System.Reflection;

namespace VeldaBex
{
    /// <summary>
    /// 程序集扩展方法。
    /// </summary>
    public static class AssemblyExtension
    {
        /// <summary>
        /// 是否为开发的程序集（非动态、非全局程序集缓存中的程序集），只有这类程序集才有自己的配置文件。
        /// </summary>
        /// <param name="assembly">指定程序集。</param>
        /// <returns></returns>
        public static bool IsDevelopeAssembly(this Assembly assembly)
        {
            return !assembly.IsDynamic && !assembly.GlobalAssemblyCache;
        }
    }
}
