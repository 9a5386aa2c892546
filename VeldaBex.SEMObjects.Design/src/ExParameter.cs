/*
 * Holds the options for one export run as settable properties: the objects, filter and export
 * collection, the source type, and a set of flags. The constructor starts Negative and
 * CampaignLevel at false, NegativeLevel at Both and NegativeType at Website. ExportObjectID is not
 * stored.
 */
using System.Collections.Generic;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Shared.ConfigManage;

namespace VeldaBex.SEMObjects.Design
{
    public class ExParameter
    {
        public ExParameter()
        {
            this.Negative = false;
            this.CampaignLevel = false;
            this.NegativeLevel = NegativeLevel.Both;
            this.NegativeType = NegativeType.Website;
        }

        public SEMObjectVirtualCollection<SEMObjectBase> Objects { get; set; }

        public bool Negative { get; set; }

        public bool isBasicReport { get; set; }

        public bool CampaignLevel { get; set; }

        public bool OrderBy { get; set; }

        public SEMObjectFilter Filter { get; set; }

        public NegativeType NegativeType { get; set; }

        public NegativeLevel NegativeLevel { get; set; }

        public bool NeedExportCampaignLevel { get; set; }

        /// <summary>
        /// Reads the "ExportID" configuration setting on every get; a value that is not a boolean
        /// string makes TryParse yield false.
        /// </summary>
        public bool ExportObjectID
        {
            get
            {
                bool result;
                IConfigService fileParm = DefaultConfigService.GetConfigService();
                bool.TryParse(fileParm["ExportID"], out result);
                return result;
            }
        }

        public IEnumerable<SEMObjectBase> ExportCollection { get; set; }

        public SourceType sourceType { get; set; }

        public bool IsOneColumnDeletedData { get; set; }

        public bool IsNewObject { get; set; }
    }
}
