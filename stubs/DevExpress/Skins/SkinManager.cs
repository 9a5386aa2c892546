// Stand-in for DevExpress.Skins.SkinManager (commercial, not available): keeps the skin assemblies registered; skins draw nothing.
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public partial class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<Assembly> assemblies = new List<Assembly>();
        public static SkinManager Default { get { return defaultManager; } }
        public void RegisterAssembly(Assembly assembly) { if (!assemblies.Contains(assembly)) assemblies.Add(assembly); }
    }
}
