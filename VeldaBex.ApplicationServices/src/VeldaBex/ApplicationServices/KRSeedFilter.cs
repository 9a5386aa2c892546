using System;
using VeldaBex.Hosting.KeywordResearch;
using System.IO;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace VeldaBex.ApplicationServices
{
    [XmlType(Namespace = "http://schemas.datacontract.org/2004/07/VeldaBex.PhoenixManagementObjects.OnlineServiceHelper")]
    [Serializable]
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class KRSeedFilter
    {

        private long competeHighField;

        private bool competeHighFieldSpecified;

        private long competeLowField;

        private bool competeLowFieldSpecified;

        private bool hotMonthField;

        private bool hotMonthFieldSpecified;

        private int maxNumField;

        private bool maxNumFieldSpecified;

        private int monthFilterField;

        private bool monthFilterFieldSpecified;

        private string[] negativeWordField;

        private long pvHighField;

        private bool pvHighFieldSpecified;

        private long pvLowField;

        private bool pvLowFieldSpecified;

        private bool regionExtendField;

        private bool regionExtendFieldSpecified;

        private int[] searchregionField;

        private int matchTypeField;

        private bool matchTypeFieldSpecified;

        [XmlElement(Order = 0)]
        public long CompeteHigh
        {
            get
            {
                return this.competeHighField;
            }
            set
            {
                this.competeHighField = value;
                this.CompeteHighSpecified = true;
            }
        }

        [XmlIgnore]
        public bool CompeteHighSpecified
        {
            get
            {
                return this.competeHighFieldSpecified;
            }
            set
            {
                this.competeHighFieldSpecified = value;
            }
        }

        [XmlElement(Order = 1)]
        public long CompeteLow
        {
            get
            {
                return this.competeLowField;
            }
            set
            {
                this.competeLowField = value;
                this.CompeteLowSpecified = true;
            }
        }

        [XmlIgnore]
        public bool CompeteLowSpecified
        {
            get
            {
                return this.competeLowFieldSpecified;
            }
            set
            {
                this.competeLowFieldSpecified = value;
            }
        }

        [XmlElement(Order = 2)]
        public bool HotMonth
        {
            get
            {
                return this.hotMonthField;
            }
            set
            {
                this.hotMonthField = value;
                this.HotMonthSpecified = true;
            }
        }

        [XmlIgnore]
        public bool HotMonthSpecified
        {
            get
            {
                return this.hotMonthFieldSpecified;
            }
            set
            {
                this.hotMonthFieldSpecified = value;
            }
        }

        [XmlElement(Order = 3)]
        public int MaxNum
        {
            get
            {
                return this.maxNumField;
            }
            set
            {
                this.maxNumField = value;
                this.MaxNumSpecified = true;
            }
        }

        [XmlIgnore]
        public bool MaxNumSpecified
        {
            get
            {
                return this.maxNumFieldSpecified;
            }
            set
            {
                this.maxNumFieldSpecified = value;
            }
        }

        [XmlElement(Order = 4)]
        public int MonthFilter
        {
            get
            {
                return this.monthFilterField;
            }
            set
            {
                this.monthFilterField = value;
                this.MonthFilterSpecified = true;
            }
        }

        [XmlIgnore]
        public bool MonthFilterSpecified
        {
            get
            {
                return this.monthFilterFieldSpecified;
            }
            set
            {
                this.monthFilterFieldSpecified = value;
            }
        }

        [XmlArray(IsNullable = true, Order = 5)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] NegativeWord
        {
            get
            {
                return this.negativeWordField;
            }
            set
            {
                this.negativeWordField = value;
            }
        }

        [XmlElement(Order = 6)]
        public long PvHigh
        {
            get
            {
                return this.pvHighField;
            }
            set
            {
                this.pvHighField = value;
                this.PvHighSpecified = true;
            }
        }

        [XmlIgnore]
        public bool PvHighSpecified
        {
            get
            {
                return this.pvHighFieldSpecified;
            }
            set
            {
                this.pvHighFieldSpecified = value;
            }
        }

        [XmlElement(Order = 7)]
        public long PvLow
        {
            get
            {
                return this.pvLowField;
            }
            set
            {
                this.pvLowField = value;
                this.PvLowSpecified = true;
            }
        }

        [XmlIgnore]
        public bool PvLowSpecified
        {
            get
            {
                return this.pvLowFieldSpecified;
            }
            set
            {
                this.pvLowFieldSpecified = value;
            }
        }

        [XmlElement(Order = 8)]
        public bool RegionExtend
        {
            get
            {
                return this.regionExtendField;
            }
            set
            {
                this.regionExtendField = value;
                this.RegionExtendSpecified = true;
            }
        }

        [XmlIgnore]
        public bool RegionExtendSpecified
        {
            get
            {
                return this.regionExtendFieldSpecified;
            }
            set
            {
                this.regionExtendFieldSpecified = value;
            }
        }

        [XmlArray(IsNullable = true, Order = 9)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable = false)]
        public int[] Searchregion
        {
            get
            {
                return this.searchregionField;
            }
            set
            {
                this.searchregionField = value;
            }
        }

        [XmlElement(Order = 10)]
        public int MatchType
        {
            get
            {
                return this.matchTypeField;
            }
            set
            {
                this.matchTypeField = value;
                this.MatchTypeSpecified = true;
            }
        }

        [XmlIgnore]
        public bool MatchTypeSpecified
        {
            get
            {
                return this.matchTypeFieldSpecified;
            }
            set
            {
                this.matchTypeFieldSpecified = value;
            }
        }
    }
}
