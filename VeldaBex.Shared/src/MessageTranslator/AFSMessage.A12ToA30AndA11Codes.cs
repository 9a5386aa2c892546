#pragma warning disable 1591

namespace VeldaBex.Shared.MessageTranslator
{
    internal partial class AFSMessage
    {
        /// <summary>
        /// The key literal in each getter must match the property name character for character. The
        /// compiler checks neither against the other, so a name and a literal that drift apart
        /// still compile but ask Keys.GetString for a key the name does not promise. When adding a
        /// property, edit the name and the literal together. The members are declared public, but
        /// the class is internal, so in practice they can be reached only from code in the same
        /// assembly.
        /// </summary>
        public static string A12001537 { get { return Keys.GetString("A12001537"); } }
        public static string A12001700 { get { return Keys.GetString("A12001700"); } }
        public static string A12001701 { get { return Keys.GetString("A12001701"); } }
        public static string A12001702 { get { return Keys.GetString("A12001702"); } }
        public static string A12001703 { get { return Keys.GetString("A12001703"); } }
        public static string A12001704 { get { return Keys.GetString("A12001704"); } }
        public static string A12001705 { get { return Keys.GetString("A12001705"); } }
        public static string A12001900 { get { return Keys.GetString("A12001900"); } }
        public static string A12001903 { get { return Keys.GetString("A12001903"); } }
        public static string A12001906 { get { return Keys.GetString("A12001906"); } }
        public static string A12001907 { get { return Keys.GetString("A12001907"); } }
        public static string A12001910 { get { return Keys.GetString("A12001910"); } }
        public static string A12001911 { get { return Keys.GetString("A12001911"); } }
        public static string A12001912 { get { return Keys.GetString("A12001912"); } }
        public static string A12001913 { get { return Keys.GetString("A12001913"); } }
        public static string A12001914 { get { return Keys.GetString("A12001914"); } }
        /// <summary>
        /// Properties are grouped by the leading digits of their names; this run starts with
        /// A120025. The groups are not in ascending order across the class, so find an entry by
        /// searching for its full name rather than by guessing its position from nearby numbers.
        /// </summary>
        public static string A12002500 { get { return Keys.GetString("A12002500"); } }
        public static string A12002503 { get { return Keys.GetString("A12002503"); } }
        public static string A12002506 { get { return Keys.GetString("A12002506"); } }
        public static string A12002507 { get { return Keys.GetString("A12002507"); } }
        public static string A12002508 { get { return Keys.GetString("A12002508"); } }
        public static string A12002509 { get { return Keys.GetString("A12002509"); } }
        public static string A12002510 { get { return Keys.GetString("A12002510"); } }
        public static string A12002511 { get { return Keys.GetString("A12002511"); } }
        /// <summary>
        /// The A120029 run skips several numbers, for example 902, 904, 909 and 911 to 913. Only
        /// the names actually declared here exist as members, so code that builds a name from a
        /// number must stick to ones listed in this class or it will not compile.
        /// </summary>
        public static string A12002901 { get { return Keys.GetString("A12002901"); } }
        public static string A12002903 { get { return Keys.GetString("A12002903"); } }
        public static string A12002905 { get { return Keys.GetString("A12002905"); } }
        public static string A12002906 { get { return Keys.GetString("A12002906"); } }
        public static string A12002907 { get { return Keys.GetString("A12002907"); } }
        public static string A12002908 { get { return Keys.GetString("A12002908"); } }
        public static string A12002910 { get { return Keys.GetString("A12002910"); } }
        public static string A12002914 { get { return Keys.GetString("A12002914"); } }
        public static string A12002915 { get { return Keys.GetString("A12002915"); } }
        public static string A12002916 { get { return Keys.GetString("A12002916"); } }
        public static string A12002917 { get { return Keys.GetString("A12002917"); } }
        public static string A12002920 { get { return Keys.GetString("A12002920"); } }
        public static string A12002921 { get { return Keys.GetString("A12002921"); } }
        /// <summary>
        /// The A120026 run comes after A120029, and further down the A120020 run comes after
        /// A120027. Declaration order of static properties has no effect on what they return, so a
        /// new line can go into any group without changing the behaviour of existing members;
        /// keeping it beside its numeric neighbours only helps the next search.
        /// </summary>
        public static string A12002600 { get { return Keys.GetString("A12002600"); } }
        public static string A12002601 { get { return Keys.GetString("A12002601"); } }
        public static string A12002602 { get { return Keys.GetString("A12002602"); } }
        public static string A12002603 { get { return Keys.GetString("A12002603"); } }
        public static string A12002604 { get { return Keys.GetString("A12002604"); } }
        public static string A12002605 { get { return Keys.GetString("A12002605"); } }
        public static string A12002606 { get { return Keys.GetString("A12002606"); } }
        public static string A12002607 { get { return Keys.GetString("A12002607"); } }
        public static string A12002608 { get { return Keys.GetString("A12002608"); } }
        public static string A12002611 { get { return Keys.GetString("A12002611"); } }
        public static string A12002612 { get { return Keys.GetString("A12002612"); } }
        public static string A12002615 { get { return Keys.GetString("A12002615"); } }
        public static string A12002616 { get { return Keys.GetString("A12002616"); } }
        /// <summary>
        /// This run is fully consecutive, from A12002700 through A12002715, sixteen properties with
        /// no number skipped. A new entry continuing the sequence would be A12002716.
        /// </summary>
        public static string A12002700 { get { return Keys.GetString("A12002700"); } }
        public static string A12002701 { get { return Keys.GetString("A12002701"); } }
        public static string A12002702 { get { return Keys.GetString("A12002702"); } }
        public static string A12002703 { get { return Keys.GetString("A12002703"); } }
        public static string A12002704 { get { return Keys.GetString("A12002704"); } }
        public static string A12002705 { get { return Keys.GetString("A12002705"); } }
        public static string A12002706 { get { return Keys.GetString("A12002706"); } }
        public static string A12002707 { get { return Keys.GetString("A12002707"); } }
        public static string A12002708 { get { return Keys.GetString("A12002708"); } }
        public static string A12002709 { get { return Keys.GetString("A12002709"); } }
        public static string A12002710 { get { return Keys.GetString("A12002710"); } }
        public static string A12002711 { get { return Keys.GetString("A12002711"); } }
        public static string A12002712 { get { return Keys.GetString("A12002712"); } }
        public static string A12002713 { get { return Keys.GetString("A12002713"); } }
        public static string A12002714 { get { return Keys.GetString("A12002714"); } }
        public static string A12002715 { get { return Keys.GetString("A12002715"); } }
        /// <summary>
        /// The A120020 numbers first step by three (001, 004, 007, 010, 013, 016), then run one by
        /// one from 016 to 020, jump to 023 and 026, and later run from 031 to 042. A number in
        /// that range that is not written out, such as 002 or 044, has no property.
        /// </summary>
        public static string A12002001 { get { return Keys.GetString("A12002001"); } }
        public static string A12002004 { get { return Keys.GetString("A12002004"); } }
        public static string A12002007 { get { return Keys.GetString("A12002007"); } }
        public static string A12002010 { get { return Keys.GetString("A12002010"); } }
        public static string A12002013 { get { return Keys.GetString("A12002013"); } }
        public static string A12002016 { get { return Keys.GetString("A12002016"); } }
        public static string A12002017 { get { return Keys.GetString("A12002017"); } }
        public static string A12002018 { get { return Keys.GetString("A12002018"); } }
        public static string A12002019 { get { return Keys.GetString("A12002019"); } }
        public static string A12002020 { get { return Keys.GetString("A12002020"); } }
        public static string A12002023 { get { return Keys.GetString("A12002023"); } }
        public static string A12002026 { get { return Keys.GetString("A12002026"); } }
        public static string A12002027 { get { return Keys.GetString("A12002027"); } }
        public static string A12002028 { get { return Keys.GetString("A12002028"); } }
        public static string A12002031 { get { return Keys.GetString("A12002031"); } }
        public static string A12002032 { get { return Keys.GetString("A12002032"); } }
        public static string A12002033 { get { return Keys.GetString("A12002033"); } }
        public static string A12002034 { get { return Keys.GetString("A12002034"); } }
        public static string A12002035 { get { return Keys.GetString("A12002035"); } }
        public static string A12002036 { get { return Keys.GetString("A12002036"); } }
        public static string A12002037 { get { return Keys.GetString("A12002037"); } }
        public static string A12002038 { get { return Keys.GetString("A12002038"); } }
        public static string A12002039 { get { return Keys.GetString("A12002039"); } }
        public static string A12002040 { get { return Keys.GetString("A12002040"); } }
        public static string A12002041 { get { return Keys.GetString("A12002041"); } }
        public static string A12002042 { get { return Keys.GetString("A12002042"); } }
        public static string A12002045 { get { return Keys.GetString("A12002045"); } }
        public static string A12002046 { get { return Keys.GetString("A12002046"); } }
        /// <summary>
        /// The A12 names end with A12002100, A12002101 and A12002200; no A120022 entry beyond 200
        /// is declared.
        /// </summary>
        public static string A12002100 { get { return Keys.GetString("A12002100"); } }
        public static string A12002101 { get { return Keys.GetString("A12002101"); } }
        public static string A12002200 { get { return Keys.GetString("A12002200"); } }
        /// <summary>
        /// The names switch to the A22 prefix here, and the getter shape stays identical: one
        /// Keys.GetString call with the name as its key, nothing cached. Within each A22 group the
        /// last four digits jump in small clusters, for example 0001 and 0002, then 0011 and 0012,
        /// then 0034 to 0036 in this first run.
        /// </summary>
        public static string A22030001 { get { return Keys.GetString("A22030001"); } }
        public static string A22030002 { get { return Keys.GetString("A22030002"); } }
        public static string A22030011 { get { return Keys.GetString("A22030011"); } }
        public static string A22030012 { get { return Keys.GetString("A22030012"); } }
        public static string A22030034 { get { return Keys.GetString("A22030034"); } }
        public static string A22030035 { get { return Keys.GetString("A22030035"); } }
        public static string A22030036 { get { return Keys.GetString("A22030036"); } }
        /// <summary>
        /// The A2204 run pairs suffixes in the same way, 01 and 02, then 11 and 12, on up to 61 and
        /// 62. The 005 cluster has 0051 to 0054 and 0056 but not 0055, so that name does not exist
        /// on this class.
        /// </summary>
        public static string A22040001 { get { return Keys.GetString("A22040001"); } }
        public static string A22040002 { get { return Keys.GetString("A22040002"); } }
        public static string A22040011 { get { return Keys.GetString("A22040011"); } }
        public static string A22040012 { get { return Keys.GetString("A22040012"); } }
        public static string A22040021 { get { return Keys.GetString("A22040021"); } }
        public static string A22040022 { get { return Keys.GetString("A22040022"); } }
        public static string A22040031 { get { return Keys.GetString("A22040031"); } }
        public static string A22040032 { get { return Keys.GetString("A22040032"); } }
        public static string A22040041 { get { return Keys.GetString("A22040041"); } }
        public static string A22040042 { get { return Keys.GetString("A22040042"); } }
        public static string A22040051 { get { return Keys.GetString("A22040051"); } }
        public static string A22040052 { get { return Keys.GetString("A22040052"); } }
        public static string A22040053 { get { return Keys.GetString("A22040053"); } }
        public static string A22040054 { get { return Keys.GetString("A22040054"); } }
        public static string A22040056 { get { return Keys.GetString("A22040056"); } }
        public static string A22040061 { get { return Keys.GetString("A22040061"); } }
        public static string A22040062 { get { return Keys.GetString("A22040062"); } }
        /// <summary>
        /// The A2206 run is the largest A22 group. It holds 0011 to 0013, then goes from 0022
        /// straight through 0029, and ends with 0071 to 0074. Gaps such as 0021 and 0030 have no
        /// members.
        /// </summary>
        public static string A22060001 { get { return Keys.GetString("A22060001"); } }
        public static string A22060002 { get { return Keys.GetString("A22060002"); } }
        public static string A22060011 { get { return Keys.GetString("A22060011"); } }
        public static string A22060012 { get { return Keys.GetString("A22060012"); } }
        public static string A22060013 { get { return Keys.GetString("A22060013"); } }
        public static string A22060022 { get { return Keys.GetString("A22060022"); } }
        public static string A22060023 { get { return Keys.GetString("A22060023"); } }
        public static string A22060024 { get { return Keys.GetString("A22060024"); } }
        public static string A22060025 { get { return Keys.GetString("A22060025"); } }
        public static string A22060026 { get { return Keys.GetString("A22060026"); } }
        public static string A22060027 { get { return Keys.GetString("A22060027"); } }
        public static string A22060028 { get { return Keys.GetString("A22060028"); } }
        public static string A22060029 { get { return Keys.GetString("A22060029"); } }
        public static string A22060031 { get { return Keys.GetString("A22060031"); } }
        public static string A22060032 { get { return Keys.GetString("A22060032"); } }
        public static string A22060041 { get { return Keys.GetString("A22060041"); } }
        public static string A22060042 { get { return Keys.GetString("A22060042"); } }
        public static string A22060051 { get { return Keys.GetString("A22060051"); } }
        public static string A22060052 { get { return Keys.GetString("A22060052"); } }
        public static string A22060061 { get { return Keys.GetString("A22060061"); } }
        public static string A22060071 { get { return Keys.GetString("A22060071"); } }
        public static string A22060072 { get { return Keys.GetString("A22060072"); } }
        public static string A22060073 { get { return Keys.GetString("A22060073"); } }
        public static string A22060074 { get { return Keys.GetString("A22060074"); } }
        /// <summary>
        /// The A2205 run is declared after A2206, which again shows that grouping rather than
        /// numeric order decides where lines sit. Its suffixes come in clusters of two or three: 01
        /// to 02, 11 to 13, 21 to 23, 31 to 33 and 61 to 62.
        /// </summary>
        public static string A22050001 { get { return Keys.GetString("A22050001"); } }
        public static string A22050002 { get { return Keys.GetString("A22050002"); } }
        public static string A22050011 { get { return Keys.GetString("A22050011"); } }
        public static string A22050012 { get { return Keys.GetString("A22050012"); } }
        public static string A22050013 { get { return Keys.GetString("A22050013"); } }
        public static string A22050021 { get { return Keys.GetString("A22050021"); } }
        public static string A22050022 { get { return Keys.GetString("A22050022"); } }
        public static string A22050023 { get { return Keys.GetString("A22050023"); } }
        public static string A22050031 { get { return Keys.GetString("A22050031"); } }
        public static string A22050032 { get { return Keys.GetString("A22050032"); } }
        public static string A22050033 { get { return Keys.GetString("A22050033"); } }
        public static string A22050061 { get { return Keys.GetString("A22050061"); } }
        public static string A22050062 { get { return Keys.GetString("A22050062"); } }
        /// <summary>
        /// A2207 runs from 0001 to 0007 with no gap. A new entry in this group would follow as
        /// A22070008.
        /// </summary>
        public static string A22070001 { get { return Keys.GetString("A22070001"); } }
        public static string A22070002 { get { return Keys.GetString("A22070002"); } }
        public static string A22070003 { get { return Keys.GetString("A22070003"); } }
        public static string A22070004 { get { return Keys.GetString("A22070004"); } }
        public static string A22070005 { get { return Keys.GetString("A22070005"); } }
        public static string A22070006 { get { return Keys.GetString("A22070006"); } }
        public static string A22070007 { get { return Keys.GetString("A22070007"); } }
        /// <summary>
        /// A2209 holds five consecutive names, 0001 to 0005. No A2208 name is declared anywhere in
        /// the class.
        /// </summary>
        public static string A22090001 { get { return Keys.GetString("A22090001"); } }
        public static string A22090002 { get { return Keys.GetString("A22090002"); } }
        public static string A22090003 { get { return Keys.GetString("A22090003"); } }
        public static string A22090004 { get { return Keys.GetString("A22090004"); } }
        public static string A22090005 { get { return Keys.GetString("A22090005"); } }
        /// <summary>
        /// The five A30805 names run from 000 to 004 without gaps. They are the only names with the
        /// A30 prefix in this class.
        /// </summary>
        public static string A30805000 { get { return Keys.GetString("A30805000"); } }
        public static string A30805001 { get { return Keys.GetString("A30805001"); } }
        public static string A30805002 { get { return Keys.GetString("A30805002"); } }
        public static string A30805003 { get { return Keys.GetString("A30805003"); } }
        public static string A30805004 { get { return Keys.GetString("A30805004"); } }
        /// <summary>
        /// The A111 run is the longest group, starting at A11100000 and counting up one at a time,
        /// with a few numbers left out. Each getter still works alone, so adding or removing a name
        /// here leaves the others untouched; it only affects callers that refer to that exact
        /// member.
        /// </summary>
        public static string A11100000 { get { return Keys.GetString("A11100000"); } }
        public static string A11100001 { get { return Keys.GetString("A11100001"); } }
        public static string A11100002 { get { return Keys.GetString("A11100002"); } }
        public static string A11100003 { get { return Keys.GetString("A11100003"); } }
        public static string A11100004 { get { return Keys.GetString("A11100004"); } }
        public static string A11100005 { get { return Keys.GetString("A11100005"); } }
        public static string A11100006 { get { return Keys.GetString("A11100006"); } }
        public static string A11100007 { get { return Keys.GetString("A11100007"); } }
        public static string A11100008 { get { return Keys.GetString("A11100008"); } }
        public static string A11100009 { get { return Keys.GetString("A11100009"); } }
        public static string A11100010 { get { return Keys.GetString("A11100010"); } }
        /// <summary>
        /// The count jumps from A11100010 to A11100012, so A11100011 is not a member.
        /// </summary>
        public static string A11100012 { get { return Keys.GetString("A11100012"); } }
        public static string A11100013 { get { return Keys.GetString("A11100013"); } }
        public static string A11100014 { get { return Keys.GetString("A11100014"); } }
        public static string A11100015 { get { return Keys.GetString("A11100015"); } }
        public static string A11100016 { get { return Keys.GetString("A11100016"); } }
        public static string A11100017 { get { return Keys.GetString("A11100017"); } }
        public static string A11100018 { get { return Keys.GetString("A11100018"); } }
        public static string A11100019 { get { return Keys.GetString("A11100019"); } }
        public static string A11100020 { get { return Keys.GetString("A11100020"); } }
        public static string A11100021 { get { return Keys.GetString("A11100021"); } }
        public static string A11100022 { get { return Keys.GetString("A11100022"); } }
        public static string A11100023 { get { return Keys.GetString("A11100023"); } }
        public static string A11100024 { get { return Keys.GetString("A11100024"); } }
        public static string A11100025 { get { return Keys.GetString("A11100025"); } }
        public static string A11100026 { get { return Keys.GetString("A11100026"); } }
        public static string A11100027 { get { return Keys.GetString("A11100027"); } }
        public static string A11100028 { get { return Keys.GetString("A11100028"); } }
        public static string A11100029 { get { return Keys.GetString("A11100029"); } }
        public static string A11100030 { get { return Keys.GetString("A11100030"); } }
        public static string A11100031 { get { return Keys.GetString("A11100031"); } }
        public static string A11100032 { get { return Keys.GetString("A11100032"); } }
        public static string A11100033 { get { return Keys.GetString("A11100033"); } }
        public static string A11100034 { get { return Keys.GetString("A11100034"); } }
        public static string A11100035 { get { return Keys.GetString("A11100035"); } }
        public static string A11100036 { get { return Keys.GetString("A11100036"); } }
        public static string A11100037 { get { return Keys.GetString("A11100037"); } }
        public static string A11100038 { get { return Keys.GetString("A11100038"); } }
        public static string A11100039 { get { return Keys.GetString("A11100039"); } }
        public static string A11100040 { get { return Keys.GetString("A11100040"); } }
        public static string A11100041 { get { return Keys.GetString("A11100041"); } }
        public static string A11100042 { get { return Keys.GetString("A11100042"); } }
        public static string A11100043 { get { return Keys.GetString("A11100043"); } }
        public static string A11100044 { get { return Keys.GetString("A11100044"); } }
        public static string A11100045 { get { return Keys.GetString("A11100045"); } }
        public static string A11100046 { get { return Keys.GetString("A11100046"); } }
        public static string A11100047 { get { return Keys.GetString("A11100047"); } }
        public static string A11100048 { get { return Keys.GetString("A11100048"); } }
        public static string A11100049 { get { return Keys.GetString("A11100049"); } }
        public static string A11100050 { get { return Keys.GetString("A11100050"); } }
        public static string A11100051 { get { return Keys.GetString("A11100051"); } }
        public static string A11100052 { get { return Keys.GetString("A11100052"); } }
        public static string A11100053 { get { return Keys.GetString("A11100053"); } }
        public static string A11100054 { get { return Keys.GetString("A11100054"); } }
        public static string A11100055 { get { return Keys.GetString("A11100055"); } }
        /// <summary>
        /// A11100056 is not declared; the run resumes at 057.
        /// </summary>
        public static string A11100057 { get { return Keys.GetString("A11100057"); } }
        public static string A11100058 { get { return Keys.GetString("A11100058"); } }
        public static string A11100059 { get { return Keys.GetString("A11100059"); } }
        public static string A11100060 { get { return Keys.GetString("A11100060"); } }
        public static string A11100061 { get { return Keys.GetString("A11100061"); } }
        public static string A11100062 { get { return Keys.GetString("A11100062"); } }
        public static string A11100063 { get { return Keys.GetString("A11100063"); } }
        /// <summary>
        /// After A11100063 the run jumps to A11100070, so the six names from 064 to 069 are not
        /// declared.
        /// </summary>
        public static string A11100070 { get { return Keys.GetString("A11100070"); } }
        public static string A11100071 { get { return Keys.GetString("A11100071"); } }
        public static string A11100072 { get { return Keys.GetString("A11100072"); } }
        public static string A11100073 { get { return Keys.GetString("A11100073"); } }
        public static string A11100074 { get { return Keys.GetString("A11100074"); } }
        public static string A11100075 { get { return Keys.GetString("A11100075"); } }
        public static string A11100076 { get { return Keys.GetString("A11100076"); } }
        public static string A11100077 { get { return Keys.GetString("A11100077"); } }
        public static string A11100078 { get { return Keys.GetString("A11100078"); } }
        public static string A11100079 { get { return Keys.GetString("A11100079"); } }
        public static string A11100080 { get { return Keys.GetString("A11100080"); } }
        public static string A11100081 { get { return Keys.GetString("A11100081"); } }
        public static string A11100082 { get { return Keys.GetString("A11100082"); } }
        public static string A11100083 { get { return Keys.GetString("A11100083"); } }
        public static string A11100084 { get { return Keys.GetString("A11100084"); } }
        public static string A11100085 { get { return Keys.GetString("A11100085"); } }
        public static string A11100086 { get { return Keys.GetString("A11100086"); } }
        public static string A11100087 { get { return Keys.GetString("A11100087"); } }
        public static string A11100088 { get { return Keys.GetString("A11100088"); } }
        public static string A11100089 { get { return Keys.GetString("A11100089"); } }
        public static string A11100090 { get { return Keys.GetString("A11100090"); } }
        public static string A11100091 { get { return Keys.GetString("A11100091"); } }
        public static string A11100092 { get { return Keys.GetString("A11100092"); } }
        public static string A11100093 { get { return Keys.GetString("A11100093"); } }
        public static string A11100094 { get { return Keys.GetString("A11100094"); } }
        public static string A11100095 { get { return Keys.GetString("A11100095"); } }
        public static string A11100096 { get { return Keys.GetString("A11100096"); } }
        public static string A11100097 { get { return Keys.GetString("A11100097"); } }
        public static string A11100098 { get { return Keys.GetString("A11100098"); } }
        public static string A11100099 { get { return Keys.GetString("A11100099"); } }
        public static string A11100100 { get { return Keys.GetString("A11100100"); } }
        public static string A11100101 { get { return Keys.GetString("A11100101"); } }
        public static string A11100102 { get { return Keys.GetString("A11100102"); } }
        public static string A11100103 { get { return Keys.GetString("A11100103"); } }
        public static string A11100104 { get { return Keys.GetString("A11100104"); } }
        public static string A11100105 { get { return Keys.GetString("A11100105"); } }
        public static string A11100106 { get { return Keys.GetString("A11100106"); } }
        public static string A11100107 { get { return Keys.GetString("A11100107"); } }
        /// <summary>
        /// A11100108 is skipped between 107 and 109.
        /// </summary>
        public static string A11100109 { get { return Keys.GetString("A11100109"); } }
        public static string A11100110 { get { return Keys.GetString("A11100110"); } }
        public static string A11100111 { get { return Keys.GetString("A11100111"); } }
        public static string A11100112 { get { return Keys.GetString("A11100112"); } }
        /// <summary>
        /// A11100113 is skipped between 112 and 114.
        /// </summary>
        public static string A11100114 { get { return Keys.GetString("A11100114"); } }
        public static string A11100115 { get { return Keys.GetString("A11100115"); } }
        public static string A11100116 { get { return Keys.GetString("A11100116"); } }
        public static string A11100117 { get { return Keys.GetString("A11100117"); } }
        public static string A11100118 { get { return Keys.GetString("A11100118"); } }
        public static string A11100119 { get { return Keys.GetString("A11100119"); } }
        public static string A11100120 { get { return Keys.GetString("A11100120"); } }
        public static string A11100121 { get { return Keys.GetString("A11100121"); } }
        public static string A11100122 { get { return Keys.GetString("A11100122"); } }
        public static string A11100123 { get { return Keys.GetString("A11100123"); } }
        public static string A11100124 { get { return Keys.GetString("A11100124"); } }
        public static string A11100125 { get { return Keys.GetString("A11100125"); } }
        /// <summary>
        /// A11100126 is skipped between 125 and 127.
        /// </summary>
        public static string A11100127 { get { return Keys.GetString("A11100127"); } }
        public static string A11100128 { get { return Keys.GetString("A11100128"); } }
        public static string A11100129 { get { return Keys.GetString("A11100129"); } }
        public static string A11100130 { get { return Keys.GetString("A11100130"); } }
        public static string A11100131 { get { return Keys.GetString("A11100131"); } }
        public static string A11100132 { get { return Keys.GetString("A11100132"); } }
        public static string A11100133 { get { return Keys.GetString("A11100133"); } }
        public static string A11100134 { get { return Keys.GetString("A11100134"); } }
        public static string A11100137 { get { return Keys.GetString("A11100137"); } }
    }
}
#pragma warning restore 1591
