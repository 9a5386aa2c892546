/*
 * Holds one report filter condition as plain values: a name, a display name, a value kept as a
 * string, a comparer, a logical operator and left and right bracket markers. Each is written as an
 * XML attribute when serialized.
 */
using System;
using System.Xml.Serialization;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Shared;

namespace VeldaBex.Concert.SEMObjectManagement.ReportFilterManager
{
    [Serializable]
    public class FilterItem
    {
        [XmlAttribute]
        public string Name { get; set; } 
        [XmlAttribute]
        public string DisplayName { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
        [XmlAttribute]
        public FilterComparer ComparerType { get; set; }
        [XmlAttribute]
        public FilterLogicalOperator WherePrefix { get; set; }
        [XmlAttribute]
        public Bracket LeftBracket { get; set; }
        [XmlAttribute]
        public Bracket RightBracket { get; set; }
    }
}
