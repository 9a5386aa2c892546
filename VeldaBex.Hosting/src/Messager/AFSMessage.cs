/*
 * Exposes a fixed set of strings as static read-only properties, each of which passes one key
 * literal to Keys.GetString and returns whatever that call yields. Each property's key literal is
 * spelled exactly like the property's own name, so reading AFSMessage.A11026003 runs the lookup
 * with "A11026003". Nothing is stored in this class: every read repeats the lookup. The properties
 * share no state beyond Keys and need no particular order of access.
 */
namespace VeldaBex.Hosting.Messager
{
    using System.Runtime.CompilerServices;

    internal partial class AFSMessage
    {
        /// <summary>
        /// The getter is expression-bodied and has no setter, so Keys.GetString runs again on every
        /// read and nothing here keeps the result. If Keys answers differently between two reads,
        /// the two reads differ too. The A11023 block starts at 004 and runs without a gap to 029,
        /// which makes twenty-six properties.
        /// </summary>
        public static string A11023004 =>
            Keys.GetString("A11023004");

        /// <summary>
        /// The key is an ordinary string literal that is not tied to the identifier. Renaming this
        /// property alone would leave it still asking for "A11023005", and the name and the key
        /// would then disagree.
        /// </summary>
        public static string A11023005 =>
            Keys.GetString("A11023005");

        public static string A11023006 =>
            Keys.GetString("A11023006");

        public static string A11023007 =>
            Keys.GetString("A11023007");

        /// <summary>
        /// Whatever Keys.GetString returns, null included, reaches the caller unchanged. The
        /// property adds no fallback, trimming or formatting of its own.
        /// </summary>
        public static string A11023008 =>
            Keys.GetString("A11023008");

        public static string A11023009 =>
            Keys.GetString("A11023009");

        public static string A11023010 =>
            Keys.GetString("A11023010");

        public static string A11023011 =>
            Keys.GetString("A11023011");

        /// <summary>
        /// Any exception thrown by Keys.GetString is not caught here, so it surfaces at the point
        /// where the caller reads the property.
        /// </summary>
        public static string A11023012 =>
            Keys.GetString("A11023012");

        public static string A11023013 =>
            Keys.GetString("A11023013");

        public static string A11023014 =>
            Keys.GetString("A11023014");

        public static string A11023015 =>
            Keys.GetString("A11023015");

        public static string A11023016 =>
            Keys.GetString("A11023016");

        /// <summary>
        /// Every name has the same shape: A, then eight digits. The fourth to sixth digits change
        /// from block to block, and the last three count up within a block. Here that gives block
        /// 023 and entry 017.
        /// </summary>
        public static string A11023017 =>
            Keys.GetString("A11023017");

        public static string A11023018 =>
            Keys.GetString("A11023018");

        public static string A11023019 =>
            Keys.GetString("A11023019");

        public static string A11023020 =>
            Keys.GetString("A11023020");

        public static string A11023021 =>
            Keys.GetString("A11023021");

        public static string A11023022 =>
            Keys.GetString("A11023022");

        public static string A11023023 =>
            Keys.GetString("A11023023");

        public static string A11023024 =>
            Keys.GetString("A11023024");

        public static string A11023025 =>
            Keys.GetString("A11023025");

        public static string A11023026 =>
            Keys.GetString("A11023026");

        public static string A11023027 =>
            Keys.GetString("A11023027");

        public static string A11023028 =>
            Keys.GetString("A11023028");

        /// <summary>
        /// Last entry of the A11023 block. The next property moves to block 024 and starts again at
        /// 001.
        /// </summary>
        public static string A11023029 =>
            Keys.GetString("A11023029");

        /// <summary>
        /// A11024 holds two properties, 001 and 002. The order of the file follows the digits, so a
        /// key can be found by scanning to its block.
        /// </summary>
        public static string A11024001 =>
            Keys.GetString("A11024001");

        public static string A11024002 =>
            Keys.GetString("A11024002");

        /// <summary>
        /// A11025 also holds only 001 and 002. Being static, these properties are read straight off
        /// the type without creating an AFSMessage.
        /// </summary>
        public static string A11025001 =>
            Keys.GetString("A11025001");

        public static string A11025002 =>
            Keys.GetString("A11025002");

        /// <summary>
        /// A11026 runs from 001 to 019 with no gaps. Because the digits are zero-padded to a fixed
        /// width, text order and numeric order agree: "A11026009" sorts before "A11026010" either
        /// way.
        /// </summary>
        public static string A11026001 =>
            Keys.GetString("A11026001");

        public static string A11026002 =>
            Keys.GetString("A11026002");

        public static string A11026003 =>
            Keys.GetString("A11026003");

        public static string A11026004 =>
            Keys.GetString("A11026004");

        public static string A11026005 =>
            Keys.GetString("A11026005");

        public static string A11026006 =>
            Keys.GetString("A11026006");

        public static string A11026007 =>
            Keys.GetString("A11026007");

        public static string A11026008 =>
            Keys.GetString("A11026008");

        public static string A11026009 =>
            Keys.GetString("A11026009");

        public static string A11026010 =>
            Keys.GetString("A11026010");

        public static string A11026011 =>
            Keys.GetString("A11026011");

        public static string A11026012 =>
            Keys.GetString("A11026012");

        public static string A11026013 =>
            Keys.GetString("A11026013");

        public static string A11026014 =>
            Keys.GetString("A11026014");

        public static string A11026015 =>
            Keys.GetString("A11026015");

        public static string A11026016 =>
            Keys.GetString("A11026016");

        public static string A11026017 =>
            Keys.GetString("A11026017");

        public static string A11026018 =>
            Keys.GetString("A11026018");

        public static string A11026019 =>
            Keys.GetString("A11026019");

        /// <summary>
        /// Blocks 027, 028, 029 and 030 each hold a single property numbered 001, one after
        /// another.
        /// </summary>
        public static string A11027001 =>
            Keys.GetString("A11027001");

        public static string A11028001 =>
            Keys.GetString("A11028001");

        public static string A11029001 =>
            Keys.GetString("A11029001");

        public static string A11030001 =>
            Keys.GetString("A11030001");

        /// <summary>
        /// A11031 runs from 001 to 005. The class is internal, so these properties can be reached
        /// only from inside the same assembly.
        /// </summary>
        public static string A11031001 =>
            Keys.GetString("A11031001");

        public static string A11031002 =>
            Keys.GetString("A11031002");

        public static string A11031003 =>
            Keys.GetString("A11031003");

        public static string A11031004 =>
            Keys.GetString("A11031004");

        public static string A11031005 =>
            Keys.GetString("A11031005");

        /// <summary>
        /// Block 032 has one property. Block 033 that follows has three, 001 to 003.
        /// </summary>
        public static string A11032001 =>
            Keys.GetString("A11032001");

        public static string A11033001 =>
            Keys.GetString("A11033001");

        public static string A11033002 =>
            Keys.GetString("A11033002");

        public static string A11033003 =>
            Keys.GetString("A11033003");

        /// <summary>
        /// A11034 holds twelve properties, 001 to 012. When a property is used inside string
        /// interpolation or a format call, the lookup runs at that moment, not when the surrounding
        /// code was set up.
        /// </summary>
        public static string A11034001 =>
            Keys.GetString("A11034001");

        public static string A11034002 =>
            Keys.GetString("A11034002");

        public static string A11034003 =>
            Keys.GetString("A11034003");

        public static string A11034004 =>
            Keys.GetString("A11034004");

        public static string A11034005 =>
            Keys.GetString("A11034005");

        public static string A11034006 =>
            Keys.GetString("A11034006");

        public static string A11034007 =>
            Keys.GetString("A11034007");

        public static string A11034008 =>
            Keys.GetString("A11034008");

        public static string A11034009 =>
            Keys.GetString("A11034009");

        public static string A11034010 =>
            Keys.GetString("A11034010");

        public static string A11034011 =>
            Keys.GetString("A11034011");

        public static string A11034012 =>
            Keys.GetString("A11034012");

        /// <summary>
        /// A11035 holds nine properties, 001 to 009, numbered consecutively.
        /// </summary>
        public static string A11035001 =>
            Keys.GetString("A11035001");

        public static string A11035002 =>
            Keys.GetString("A11035002");

        public static string A11035003 =>
            Keys.GetString("A11035003");

        public static string A11035004 =>
            Keys.GetString("A11035004");

        public static string A11035005 =>
            Keys.GetString("A11035005");

        public static string A11035006 =>
            Keys.GetString("A11035006");

        public static string A11035007 =>
            Keys.GetString("A11035007");

        public static string A11035008 =>
            Keys.GetString("A11035008");

        public static string A11035009 =>
            Keys.GetString("A11035009");

        /// <summary>
        /// Block 036 has two entries. Blocks 037 to 040 that follow hold one each.
        /// </summary>
        public static string A11036001 =>
            Keys.GetString("A11036001");

        public static string A11036002 =>
            Keys.GetString("A11036002");

        public static string A11037001 =>
            Keys.GetString("A11037001");

        public static string A11038001 =>
            Keys.GetString("A11038001");

        public static string A11039001 =>
            Keys.GetString("A11039001");

        public static string A11040001 =>
            Keys.GetString("A11040001");

        /// <summary>
        /// A11041 runs from 001 to 007. The last three digits restart at 001 in every block, so a
        /// full key is needed to tell entries of different blocks apart.
        /// </summary>
        public static string A11041001 =>
            Keys.GetString("A11041001");

        public static string A11041002 =>
            Keys.GetString("A11041002");

        public static string A11041003 =>
            Keys.GetString("A11041003");

        public static string A11041004 =>
            Keys.GetString("A11041004");

        public static string A11041005 =>
            Keys.GetString("A11041005");

        public static string A11041006 =>
            Keys.GetString("A11041006");

        public static string A11041007 =>
            Keys.GetString("A11041007");

        /// <summary>
        /// Block 042 has two properties and block 043 has one. Blocks 044 and 045 then carry three
        /// each.
        /// </summary>
        public static string A11042001 =>
            Keys.GetString("A11042001");

        public static string A11042002 =>
            Keys.GetString("A11042002");

        public static string A11043001 =>
            Keys.GetString("A11043001");

        public static string A11044001 =>
            Keys.GetString("A11044001");

        public static string A11044002 =>
            Keys.GetString("A11044002");

        public static string A11044003 =>
            Keys.GetString("A11044003");

        public static string A11045001 =>
            Keys.GetString("A11045001");

        public static string A11045002 =>
            Keys.GetString("A11045002");

        public static string A11045003 =>
            Keys.GetString("A11045003");

        /// <summary>
        /// Block 046 has a single property and block 047 has two. The pattern stays the same: the
        /// property name is the key.
        /// </summary>
        public static string A11046001 =>
            Keys.GetString("A11046001");

        public static string A11047001 =>
            Keys.GetString("A11047001");

        public static string A11047002 =>
            Keys.GetString("A11047002");

        /// <summary>
        /// A11048 is the largest block. It runs without a gap from 001 to 072, which makes
        /// seventy-two properties.
        /// </summary>
        public static string A11048001 =>
            Keys.GetString("A11048001");

        public static string A11048002 =>
            Keys.GetString("A11048002");

        public static string A11048003 =>
            Keys.GetString("A11048003");

        public static string A11048004 =>
            Keys.GetString("A11048004");

        public static string A11048005 =>
            Keys.GetString("A11048005");

        public static string A11048006 =>
            Keys.GetString("A11048006");

        public static string A11048007 =>
            Keys.GetString("A11048007");

        public static string A11048008 =>
            Keys.GetString("A11048008");

        public static string A11048009 =>
            Keys.GetString("A11048009");

        public static string A11048010 =>
            Keys.GetString("A11048010");

        public static string A11048011 =>
            Keys.GetString("A11048011");

        public static string A11048012 =>
            Keys.GetString("A11048012");

        public static string A11048013 =>
            Keys.GetString("A11048013");

        public static string A11048014 =>
            Keys.GetString("A11048014");

        public static string A11048015 =>
            Keys.GetString("A11048015");

        public static string A11048016 =>
            Keys.GetString("A11048016");

        public static string A11048017 =>
            Keys.GetString("A11048017");

        public static string A11048018 =>
            Keys.GetString("A11048018");

        public static string A11048019 =>
            Keys.GetString("A11048019");

        public static string A11048020 =>
            Keys.GetString("A11048020");

        public static string A11048021 =>
            Keys.GetString("A11048021");

        public static string A11048022 =>
            Keys.GetString("A11048022");

        public static string A11048023 =>
            Keys.GetString("A11048023");

        public static string A11048024 =>
            Keys.GetString("A11048024");

        /// <summary>
        /// Still in block 048. Reading A11048025 calls Keys.GetString("A11048025") and hands back
        /// its result as is.
        /// </summary>
        public static string A11048025 =>
            Keys.GetString("A11048025");

        public static string A11048026 =>
            Keys.GetString("A11048026");

        public static string A11048027 =>
            Keys.GetString("A11048027");

        public static string A11048028 =>
            Keys.GetString("A11048028");

        public static string A11048029 =>
            Keys.GetString("A11048029");

        public static string A11048030 =>
            Keys.GetString("A11048030");

        public static string A11048031 =>
            Keys.GetString("A11048031");

        public static string A11048032 =>
            Keys.GetString("A11048032");

        public static string A11048033 =>
            Keys.GetString("A11048033");

        public static string A11048034 =>
            Keys.GetString("A11048034");

        public static string A11048035 =>
            Keys.GetString("A11048035");

        public static string A11048036 =>
            Keys.GetString("A11048036");

        public static string A11048037 =>
            Keys.GetString("A11048037");

        public static string A11048038 =>
            Keys.GetString("A11048038");

        public static string A11048039 =>
            Keys.GetString("A11048039");

        public static string A11048040 =>
            Keys.GetString("A11048040");

        public static string A11048041 =>
            Keys.GetString("A11048041");

        public static string A11048042 =>
            Keys.GetString("A11048042");

        public static string A11048043 =>
            Keys.GetString("A11048043");

        public static string A11048044 =>
            Keys.GetString("A11048044");

        public static string A11048045 =>
            Keys.GetString("A11048045");

        public static string A11048046 =>
            Keys.GetString("A11048046");

        public static string A11048047 =>
            Keys.GetString("A11048047");

        public static string A11048048 =>
            Keys.GetString("A11048048");

        public static string A11048049 =>
            Keys.GetString("A11048049");

        /// <summary>
        /// Block 048 continues past 050. The three trailing digits leave room up to 999 within one
        /// block.
        /// </summary>
        public static string A11048050 =>
            Keys.GetString("A11048050");

        public static string A11048051 =>
            Keys.GetString("A11048051");

        public static string A11048052 =>
            Keys.GetString("A11048052");

        public static string A11048053 =>
            Keys.GetString("A11048053");

        public static string A11048054 =>
            Keys.GetString("A11048054");

        public static string A11048055 =>
            Keys.GetString("A11048055");

        public static string A11048056 =>
            Keys.GetString("A11048056");

        public static string A11048057 =>
            Keys.GetString("A11048057");

        public static string A11048058 =>
            Keys.GetString("A11048058");

        public static string A11048059 =>
            Keys.GetString("A11048059");

        public static string A11048060 =>
            Keys.GetString("A11048060");

        public static string A11048061 =>
            Keys.GetString("A11048061");

        public static string A11048062 =>
            Keys.GetString("A11048062");

        public static string A11048063 =>
            Keys.GetString("A11048063");

        public static string A11048064 =>
            Keys.GetString("A11048064");

        public static string A11048065 =>
            Keys.GetString("A11048065");

        public static string A11048066 =>
            Keys.GetString("A11048066");

        public static string A11048067 =>
            Keys.GetString("A11048067");

        public static string A11048068 =>
            Keys.GetString("A11048068");

        public static string A11048069 =>
            Keys.GetString("A11048069");

        public static string A11048070 =>
            Keys.GetString("A11048070");

        public static string A11048071 =>
            Keys.GetString("A11048071");

        /// <summary>
        /// Last entry of block 048, number 072. The next property opens block 049.
        /// </summary>
        public static string A11048072 =>
            Keys.GetString("A11048072");

        /// <summary>
        /// A11049 runs from 001 to 009, and A11050 after it from 001 to 006.
        /// </summary>
        public static string A11049001 =>
            Keys.GetString("A11049001");

        public static string A11049002 =>
            Keys.GetString("A11049002");

        public static string A11049003 =>
            Keys.GetString("A11049003");

        public static string A11049004 =>
            Keys.GetString("A11049004");

        public static string A11049005 =>
            Keys.GetString("A11049005");

        public static string A11049006 =>
            Keys.GetString("A11049006");

        public static string A11049007 =>
            Keys.GetString("A11049007");

        public static string A11049008 =>
            Keys.GetString("A11049008");

        public static string A11049009 =>
            Keys.GetString("A11049009");

        public static string A11050001 =>
            Keys.GetString("A11050001");

        public static string A11050002 =>
            Keys.GetString("A11050002");

        public static string A11050003 =>
            Keys.GetString("A11050003");

        public static string A11050004 =>
            Keys.GetString("A11050004");

        public static string A11050005 =>
            Keys.GetString("A11050005");

        public static string A11050006 =>
            Keys.GetString("A11050006");

        /// <summary>
        /// Blocks 051 and 052 each hold one property, numbered 001.
        /// </summary>
        public static string A11051001 =>
            Keys.GetString("A11051001");

        public static string A11052001 =>
            Keys.GetString("A11052001");

        /// <summary>
        /// The block digits jump from 052 to 060 here. A11060 then runs without a gap from 001 to
        /// 032.
        /// </summary>
        public static string A11060001 =>
            Keys.GetString("A11060001");

        public static string A11060002 =>
            Keys.GetString("A11060002");

        public static string A11060003 =>
            Keys.GetString("A11060003");

        public static string A11060004 =>
            Keys.GetString("A11060004");

        public static string A11060005 =>
            Keys.GetString("A11060005");

        public static string A11060006 =>
            Keys.GetString("A11060006");

        public static string A11060007 =>
            Keys.GetString("A11060007");

        public static string A11060008 =>
            Keys.GetString("A11060008");

        public static string A11060009 =>
            Keys.GetString("A11060009");

        public static string A11060010 =>
            Keys.GetString("A11060010");

        public static string A11060011 =>
            Keys.GetString("A11060011");

        public static string A11060012 =>
            Keys.GetString("A11060012");

        public static string A11060013 =>
            Keys.GetString("A11060013");

        public static string A11060014 =>
            Keys.GetString("A11060014");

        public static string A11060015 =>
            Keys.GetString("A11060015");

        public static string A11060016 =>
            Keys.GetString("A11060016");

        public static string A11060017 =>
            Keys.GetString("A11060017");

        public static string A11060018 =>
            Keys.GetString("A11060018");

        public static string A11060019 =>
            Keys.GetString("A11060019");

        public static string A11060020 =>
            Keys.GetString("A11060020");

        public static string A11060021 =>
            Keys.GetString("A11060021");

        public static string A11060022 =>
            Keys.GetString("A11060022");

        public static string A11060023 =>
            Keys.GetString("A11060023");

        public static string A11060024 =>
            Keys.GetString("A11060024");

        public static string A11060025 =>
            Keys.GetString("A11060025");

        public static string A11060026 =>
            Keys.GetString("A11060026");

        public static string A11060027 =>
            Keys.GetString("A11060027");

        public static string A11060028 =>
            Keys.GetString("A11060028");

        public static string A11060029 =>
            Keys.GetString("A11060029");

        public static string A11060030 =>
            Keys.GetString("A11060030");

        public static string A11060031 =>
            Keys.GetString("A11060031");

        /// <summary>
        /// Last property of block 060. The names that follow change their second and third digits,
        /// from 11 to 15.
        /// </summary>
        public static string A11060032 =>
            Keys.GetString("A11060032");

        /// <summary>
        /// The A15000 series starts at 000, so its first key ends in all zeros. Its entries keep
        /// the same block digits and number onward through the last three digits.
        /// </summary>
        public static string A15000000 =>
            Keys.GetString("A15000000");

        public static string A15000001 =>
            Keys.GetString("A15000001");

        public static string A15000002 =>
            Keys.GetString("A15000002");

        public static string A15000003 =>
            Keys.GetString("A15000003");

        public static string A15000004 =>
            Keys.GetString("A15000004");

        public static string A15000005 =>
            Keys.GetString("A15000005");

        public static string A15000006 =>
            Keys.GetString("A15000006");

        public static string A15000007 =>
            Keys.GetString("A15000007");

        public static string A15000008 =>
            Keys.GetString("A15000008");

        public static string A15000009 =>
            Keys.GetString("A15000009");

        public static string A15000010 =>
            Keys.GetString("A15000010");

        public static string A15000011 =>
            Keys.GetString("A15000011");

        public static string A15000012 =>
            Keys.GetString("A15000012");

        public static string A15000013 =>
            Keys.GetString("A15000013");

        public static string A15000014 =>
            Keys.GetString("A15000014");

        public static string A15000015 =>
            Keys.GetString("A15000015");

        public static string A15000016 =>
            Keys.GetString("A15000016");

        public static string A15000017 =>
            Keys.GetString("A15000017");

        public static string A15000018 =>
            Keys.GetString("A15000018");

        /// <summary>
        /// After A15000018 the next name is A15000020, so the numbers in this series are not all
        /// consecutive.
        /// </summary>
        public static string A15000020 =>
            Keys.GetString("A15000020");

        public static string A15000021 =>
            Keys.GetString("A15000021");

        public static string A15000022 =>
            Keys.GetString("A15000022");

        public static string A15000023 =>
            Keys.GetString("A15000023");

        public static string A15000024 =>
            Keys.GetString("A15000024");

        /// <summary>
        /// The numbering skips from 024 to 095 and then continues one by one up to 105.
        /// </summary>
        public static string A15000095 =>
            Keys.GetString("A15000095");

        public static string A15000096 =>
            Keys.GetString("A15000096");

        public static string A15000097 =>
            Keys.GetString("A15000097");

        public static string A15000098 =>
            Keys.GetString("A15000098");

        public static string A15000099 =>
            Keys.GetString("A15000099");

        public static string A15000100 =>
            Keys.GetString("A15000100");

        public static string A15000101 =>
            Keys.GetString("A15000101");

        public static string A15000102 =>
            Keys.GetString("A15000102");

        public static string A15000103 =>
            Keys.GetString("A15000103");

        public static string A15000104 =>
            Keys.GetString("A15000104");

        public static string A15000105 =>
            Keys.GetString("A15000105");

        /// <summary>
        /// After 105 the series goes to 107 and then to 109, from where it runs on up to 119.
        /// </summary>
        public static string A15000107 =>
            Keys.GetString("A15000107");

        public static string A15000109 =>
            Keys.GetString("A15000109");

        public static string A15000110 =>
            Keys.GetString("A15000110");

        public static string A15000111 =>
            Keys.GetString("A15000111");

        public static string A15000112 =>
            Keys.GetString("A15000112");

        public static string A15000113 =>
            Keys.GetString("A15000113");

        public static string A15000114 =>
            Keys.GetString("A15000114");

        public static string A15000115 =>
            Keys.GetString("A15000115");

        public static string A15000116 =>
            Keys.GetString("A15000116");

        public static string A15000117 =>
            Keys.GetString("A15000117");

        public static string A15000118 =>
            Keys.GetString("A15000118");

        public static string A15000119 =>
            Keys.GetString("A15000119");

        /// <summary>
        /// The series resumes at 121 and runs up to 133. The next entry is 135.
        /// </summary>
        public static string A15000121 =>
            Keys.GetString("A15000121");

        public static string A15000122 =>
            Keys.GetString("A15000122");

        public static string A15000123 =>
            Keys.GetString("A15000123");

        public static string A15000124 =>
            Keys.GetString("A15000124");

        public static string A15000125 =>
            Keys.GetString("A15000125");

        public static string A15000126 =>
            Keys.GetString("A15000126");

        public static string A15000127 =>
            Keys.GetString("A15000127");

        public static string A15000128 =>
            Keys.GetString("A15000128");

        public static string A15000129 =>
            Keys.GetString("A15000129");

        public static string A15000130 =>
            Keys.GetString("A15000130");

        public static string A15000131 =>
            Keys.GetString("A15000131");

        public static string A15000132 =>
            Keys.GetString("A15000132");

        public static string A15000133 =>
            Keys.GetString("A15000133");

        /// <summary>
        /// Numbers 135 to 145 follow without a gap.
        /// </summary>
        public static string A15000135 =>
            Keys.GetString("A15000135");

        public static string A15000136 =>
            Keys.GetString("A15000136");

        public static string A15000137 =>
            Keys.GetString("A15000137");

        public static string A15000138 =>
            Keys.GetString("A15000138");

        public static string A15000139 =>
            Keys.GetString("A15000139");

        public static string A15000140 =>
            Keys.GetString("A15000140");

        public static string A15000141 =>
            Keys.GetString("A15000141");

        public static string A15000142 =>
            Keys.GetString("A15000142");

        public static string A15000143 =>
            Keys.GetString("A15000143");

        public static string A15000144 =>
            Keys.GetString("A15000144");

        /// <summary>
        /// Last property of the class. A new key would follow the same pattern: a static getter
        /// whose literal matches the new name exactly.
        /// </summary>
        public static string A15000145 =>
            Keys.GetString("A15000145");
    }
}
