using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 竞价地域表（Resources/Regions.txt，每行“名称,地域ID,上级地域ID”，与 AutoPositionAreas 的地域 ID 一致）
    /// </summary>
    public static class ProviderHelper
    {
        /// <summary>
        /// Region name to { region id, parent region id }, in the order of the resource.
        /// </summary>
        public static Dictionary<string, int[]> GetAllRegionFromResource()
        {
            var regions = new Dictionary<string, int[]>();
            using (var stream = typeof(ProviderHelper).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.Regions.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var parts = line.Split(',');
                    if (parts.Length == 3)
                    {
                        regions[parts[0]] = new[] { int.Parse(parts[1]), int.Parse(parts[2]) };
                    }
                }
            }
            return regions;
        }
    }
}
