// Sublink ads of an ad group (Fenvitor), kept apart from ads and keywords like the keywords are.
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract partial class SEMAdGroupBase
    {
        private SEMObjectCollection<SEMObjectBase> sublinkAds;

        [XmlIgnore]
        public virtual SEMObjectCollection<SEMObjectBase> SublinkAds
        {
            get
            {
                if (sublinkAds == null)
                {
                    sublinkAds = new SEMObjectCollection<SEMObjectBase>(this);
                }
                return sublinkAds;
            }
            set { sublinkAds = value; }
        }
    }
}
