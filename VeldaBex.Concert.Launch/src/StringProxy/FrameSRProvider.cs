using System;
using System.Reflection;

namespace VeldaBex.Concert.StringProxy
{
    /// <summary>
    /// Reads the launcher's strings ("Launch_" keys) from the program's string store
    /// (VeldaBex.Concert.StringManagement) inside the SRProxy domain. The store is loaded by name
    /// from the launcher's folder; if it is missing or fails to load, the constructor throws and
    /// StringContainer uses LocalSRProvider. Keys the store lacks come from LocalSRProvider.
    /// </summary>
    public class FrameSRProvider : MarshalByRefObject, ISRProvider
    {
        private readonly object config;
        private readonly Type frameSR;
        private readonly LocalSRProvider local = new LocalSRProvider();

        public FrameSRProvider()
        {
            Assembly assembly = Assembly.Load("VeldaBex.Concert.StringManagement");
            Type configType = assembly.GetType("VeldaBex.Concert.StringManagement.Config", true);
            this.frameSR = assembly.GetType("VeldaBex.Concert.StringManagement.Framework.SR", true);
            this.config = configType.GetProperty("Instance").GetValue(null, null);
            configType.GetMethod("LoadResource").Invoke(this.config, null);
        }

        public string GetString(string key)
        {
            MethodInfo getString = this.frameSR.GetMethod("GetString", new Type[] { typeof(string) });
            return (getString.Invoke(null, new object[] { "Launch_" + key }) as string) ?? this.local.GetString(key);
        }

        public void SaveConfig(string current)
        {
            this.config.GetType().GetProperty("ResourceName").SetValue(this.config, current, null);
        }
    }
}
