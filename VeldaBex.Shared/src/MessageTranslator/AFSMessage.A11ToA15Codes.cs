/*
 * Exposes three hundred static string properties on AFSMessage, each of which reads one text from
 * Keys by calling GetString with a key identical to the property's own name. No value is stored in
 * this class: every read of a property makes a fresh GetString call, so callers get whatever Keys
 * returns at that moment. The properties hold no state of their own and need no call order; the
 * only state involved is whatever Keys keeps. They are listed in ascending key order, A11 keys
 * first and A15 keys last, which is also numeric order because every key has the same length.
 */
namespace VeldaBex.Shared.MessageTranslator
{
    #region using
    using System.Text;
    using System.Resources;
    using System.Windows.Forms;
    using VeldaBex.Search.Presentation;
	
    #endregion
	
	internal partial class AFSMessage
	{
    #region Message

		/// <summary>
		/// Eleven properties, A11012014 through A11012024, form the first run; each getter passes a
		/// literal equal to its own name, so renaming the property without its literal, or the
		/// reverse, makes the pair disagree and the compiler will not notice.
		/// </summary>
		public static string A11012014 { get { return Keys.GetString("A11012014"); } }

		public static string A11012015 { get { return Keys.GetString("A11012015"); } }

		public static string A11012016 { get { return Keys.GetString("A11012016"); } }

		public static string A11012017 { get { return Keys.GetString("A11012017");} }

		public static string A11012018 { get { return Keys.GetString("A11012018");} }

		public static string A11012019 { get { return Keys.GetString("A11012019");} }

		public static string A11012020 { get { return Keys.GetString("A11012020");} }

		public static string A11012021 { get { return Keys.GetString("A11012021");} }

		public static string A11012022 { get { return Keys.GetString("A11012022");} }

		public static string A11012023 { get { return Keys.GetString("A11012023");} }

		public static string A11012024 { get { return Keys.GetString("A11012024");} }

		/// <summary>
		/// A11013001 is the only key in its run; being static, it and every other property here is
		/// read as AFSMessage.A11013001 without creating an instance.
		/// </summary>
		public static string A11013001 { get { return Keys.GetString("A11013001");} }

		/// <summary>
		/// Two keys in the 014 run. Since every key is nine characters of fixed width, text order
		/// and numeric order agree, so A11014002 sorts after A11014001 either way.
		/// </summary>
		public static string A11014001 { get { return Keys.GetString("A11014001");} }

		public static string A11014002 { get { return Keys.GetString("A11014002");} }

		/// <summary>
		/// Three properties, 001 to 003. Each read calls Keys.GetString again; reading A11015002
		/// twice makes two calls with the text "A11015002" and keeps neither result here.
		/// </summary>
		public static string A11015001 { get { return Keys.GetString("A11015001");} }

		public static string A11015002 { get { return Keys.GetString("A11015002");} }

		public static string A11015003 { get { return Keys.GetString("A11015003");} }

		/// <summary>
		/// Six entries numbered 001 through 006; every A11 run after the first starts at 001 and
		/// counts up by one with no repeats.
		/// </summary>
		public static string A11016001 { get { return Keys.GetString("A11016001");} }

		public static string A11016002 { get { return Keys.GetString("A11016002");} }

		public static string A11016003 { get { return Keys.GetString("A11016003");} }

		public static string A11016004 { get { return Keys.GetString("A11016004");} }

		public static string A11016005 { get { return Keys.GetString("A11016005");} }

		public static string A11016006 { get { return Keys.GetString("A11016006");} }

		/// <summary>
		/// Eight properties, A11017001 to A11017008. Although these getters are public, their reach
		/// is limited by the class itself being internal.
		/// </summary>
		public static string A11017001 { get { return Keys.GetString("A11017001");} }

		public static string A11017002 { get { return Keys.GetString("A11017002");} }

		public static string A11017003 { get { return Keys.GetString("A11017003");} }

		public static string A11017004 { get { return Keys.GetString("A11017004");} }

		public static string A11017005 { get { return Keys.GetString("A11017005");} }

		public static string A11017006 { get { return Keys.GetString("A11017006");} }

		public static string A11017007 { get { return Keys.GetString("A11017007");} }

		public static string A11017008 { get { return Keys.GetString("A11017008");} }

		/// <summary>
		/// A11018001 stands alone in its run; the string returned is exactly what Keys.GetString
		/// yields for that key, with no trimming, formatting or fallback applied here.
		/// </summary>
		public static string A11018001 { get { return Keys.GetString("A11018001");} }

		/// <summary>
		/// Two keys; because entries stay sorted, all keys sharing the A11019 prefix sit next to
		/// each other.
		/// </summary>
		public static string A11019001 { get { return Keys.GetString("A11019001");} }

		public static string A11019002 { get { return Keys.GetString("A11019002");} }

		/// <summary>
		/// Six properties, A11020001 to A11020006. Any null or missing-key behaviour comes from
		/// Keys.GetString, since the getter passes its result through unchanged.
		/// </summary>
		public static string A11020001 { get { return Keys.GetString("A11020001");} }

		public static string A11020002 { get { return Keys.GetString("A11020002");} }

		public static string A11020003 { get { return Keys.GetString("A11020003");} }

		public static string A11020004 { get { return Keys.GetString("A11020004");} }

		public static string A11020005 { get { return Keys.GetString("A11020005");} }

		public static string A11020006 { get { return Keys.GetString("A11020006");} }

		/// <summary>
		/// A11021001 and the next property each stand alone in their runs; a new key in either run
		/// goes right after the existing one to keep the ascending order.
		/// </summary>
		public static string A11021001 { get { return Keys.GetString("A11021001");} }

		public static string A11022001 { get { return Keys.GetString("A11022001");} }

		/// <summary>
		/// Twenty-nine properties, A11023001 through A11023029, the third-largest run in the class
		/// after the 048 and 060 runs. Each getter body is a single return of a single call, with
		/// no local state.
		/// </summary>
		public static string A11023001 { get { return Keys.GetString("A11023001");} }

		public static string A11023002 { get { return Keys.GetString("A11023002");} }

		public static string A11023003 { get { return Keys.GetString("A11023003");} }

		public static string A11023004 { get { return Keys.GetString("A11023004");} }

		public static string A11023005 { get { return Keys.GetString("A11023005");} }

		public static string A11023006 { get { return Keys.GetString("A11023006");} }

		public static string A11023007 { get { return Keys.GetString("A11023007");} }

		public static string A11023008 { get { return Keys.GetString("A11023008");} }

		public static string A11023009 { get { return Keys.GetString("A11023009");} }

		public static string A11023010 { get { return Keys.GetString("A11023010");} }

		public static string A11023011 { get { return Keys.GetString("A11023011");} }

		public static string A11023012 { get { return Keys.GetString("A11023012");} }

		public static string A11023013 { get { return Keys.GetString("A11023013");} }

		public static string A11023014 { get { return Keys.GetString("A11023014");} }

		public static string A11023015 { get { return Keys.GetString("A11023015");} }

		public static string A11023016 { get { return Keys.GetString("A11023016");} }

		public static string A11023017 { get { return Keys.GetString("A11023017");} }

		public static string A11023018 { get { return Keys.GetString("A11023018");} }

		public static string A11023019 { get { return Keys.GetString("A11023019");} }

		public static string A11023020 { get { return Keys.GetString("A11023020");} }

		public static string A11023021 { get { return Keys.GetString("A11023021");} }

		public static string A11023022 { get { return Keys.GetString("A11023022");} }

		public static string A11023023 { get { return Keys.GetString("A11023023");} }

		public static string A11023024 { get { return Keys.GetString("A11023024");} }

		public static string A11023025 { get { return Keys.GetString("A11023025");} }

		public static string A11023026 { get { return Keys.GetString("A11023026");} }

		public static string A11023027 { get { return Keys.GetString("A11023027");} }

		public static string A11023028 { get { return Keys.GetString("A11023028");} }

		public static string A11023029 { get { return Keys.GetString("A11023029");} }

		/// <summary>
		/// Two keys in the 024 run; like all others they are read-only, having a getter and no
		/// setter, so callers cannot replace the text through this class.
		/// </summary>
		public static string A11024001 { get { return Keys.GetString("A11024001");} }

		public static string A11024002 { get { return Keys.GetString("A11024002");} }

		/// <summary>
		/// Two keys in the 025 run. The literal passed by each getter matches its name character
		/// for character, a rule the whole class keeps.
		/// </summary>
		public static string A11025001 { get { return Keys.GetString("A11025001");} }

		public static string A11025002 { get { return Keys.GetString("A11025002");} }

		/// <summary>
		/// Nineteen properties, A11026001 to A11026019. With 300 getters sharing one pattern, a
		/// copied line that keeps the old literal would silently return another key's text, so each
		/// literal needs checking against its name.
		/// </summary>
		public static string A11026001 { get { return Keys.GetString("A11026001");} }

		public static string A11026002 { get { return Keys.GetString("A11026002");} }

		public static string A11026003 { get { return Keys.GetString("A11026003");} }

		public static string A11026004 { get { return Keys.GetString("A11026004");} }

		public static string A11026005 { get { return Keys.GetString("A11026005");} }

		public static string A11026006 { get { return Keys.GetString("A11026006");} }

		public static string A11026007 { get { return Keys.GetString("A11026007");} }

		public static string A11026008 { get { return Keys.GetString("A11026008");} }

		public static string A11026009 { get { return Keys.GetString("A11026009");} }

		public static string A11026010 { get { return Keys.GetString("A11026010");} }

		public static string A11026011 { get { return Keys.GetString("A11026011");} }

		public static string A11026012 { get { return Keys.GetString("A11026012");} }

		public static string A11026013 { get { return Keys.GetString("A11026013");} }

		public static string A11026014 { get { return Keys.GetString("A11026014");} }

		public static string A11026015 { get { return Keys.GetString("A11026015");} }

		public static string A11026016 { get { return Keys.GetString("A11026016");} }

		public static string A11026017 { get { return Keys.GetString("A11026017");} }

		public static string A11026018 { get { return Keys.GetString("A11026018");} }

		public static string A11026019 { get { return Keys.GetString("A11026019");} }

		/// <summary>
		/// The 027, 028, 029 and 030 runs each hold exactly one key, all numbered 001, and each is
		/// fetched the same way as the larger runs.
		/// </summary>
		public static string A11027001 { get { return Keys.GetString("A11027001");} }

		public static string A11028001 { get { return Keys.GetString("A11028001");} }

		public static string A11029001 { get { return Keys.GetString("A11029001");} }

		public static string A11030001 { get { return Keys.GetString("A11030001");} }

		/// <summary>
		/// Five properties, A11031001 through A11031005, numbered without gaps.
		/// </summary>
		public static string A11031001 { get { return Keys.GetString("A11031001");} }

		public static string A11031002 { get { return Keys.GetString("A11031002");} }

		public static string A11031003 { get { return Keys.GetString("A11031003");} }

		public static string A11031004 { get { return Keys.GetString("A11031004");} }

		public static string A11031005 { get { return Keys.GetString("A11031005");} }

		/// <summary>
		/// A11032001 is alone in its run; the value is looked up on demand, so nothing is read from
		/// Keys until code touches this property.
		/// </summary>
		public static string A11032001 { get { return Keys.GetString("A11032001");} }

		/// <summary>
		/// Three keys, A11033001 to A11033003, in ascending order.
		/// </summary>
		public static string A11033001 { get { return Keys.GetString("A11033001");} }

		public static string A11033002 { get { return Keys.GetString("A11033002");} }

		public static string A11033003 { get { return Keys.GetString("A11033003");} }

		/// <summary>
		/// Twelve properties, A11034001 through A11034012. The serial passes from 009 to 010 within
		/// the same three-digit field, so the fixed width keeps A11034010 after A11034009 in text
		/// order.
		/// </summary>
		public static string A11034001 { get { return Keys.GetString("A11034001");} }

		public static string A11034002 { get { return Keys.GetString("A11034002");} }

		public static string A11034003 { get { return Keys.GetString("A11034003");} }

		public static string A11034004 { get { return Keys.GetString("A11034004");} }

		public static string A11034005 { get { return Keys.GetString("A11034005");} }

		public static string A11034006 { get { return Keys.GetString("A11034006");} }

		public static string A11034007 { get { return Keys.GetString("A11034007");} }

		public static string A11034008 { get { return Keys.GetString("A11034008");} }

		public static string A11034009 { get { return Keys.GetString("A11034009");} }

		public static string A11034010 { get { return Keys.GetString("A11034010");} }

		public static string A11034011 { get { return Keys.GetString("A11034011");} }

		public static string A11034012 { get { return Keys.GetString("A11034012");} }

		/// <summary>
		/// Eight keys, A11035001 to A11035008; none of these getters depends on any other, so they
		/// can be read in any order and any number of times.
		/// </summary>
		public static string A11035001 { get { return Keys.GetString("A11035001");} }

		public static string A11035002 { get { return Keys.GetString("A11035002");} }

		public static string A11035003 { get { return Keys.GetString("A11035003");} }

		public static string A11035004 { get { return Keys.GetString("A11035004");} }

		public static string A11035005 { get { return Keys.GetString("A11035005");} }

		public static string A11035006 { get { return Keys.GetString("A11035006");} }

		public static string A11035007 { get { return Keys.GetString("A11035007");} }

		public static string A11035008 { get { return Keys.GetString("A11035008");} }

		/// <summary>
		/// Two keys in the 036 run; each read passes a literal, and C# interns identical string
		/// literals, so the key text is not rebuilt on each read.
		/// </summary>
		public static string A11036001 { get { return Keys.GetString("A11036001");} }

		public static string A11036002 { get { return Keys.GetString("A11036002");} }

		/// <summary>
		/// Runs 037 to 040 hold one key each, four properties in all.
		/// </summary>
		public static string A11037001 { get { return Keys.GetString("A11037001");} }

		public static string A11038001 { get { return Keys.GetString("A11038001");} }

		public static string A11039001 { get { return Keys.GetString("A11039001");} }

		public static string A11040001 { get { return Keys.GetString("A11040001");} }

		/// <summary>
		/// Seven properties, A11041001 through A11041007. The keys differ only in their final
		/// digit, so a one-character slip in a literal can land on a neighbouring key rather than
		/// failing.
		/// </summary>
		public static string A11041001 { get { return Keys.GetString("A11041001");} }

		public static string A11041002 { get { return Keys.GetString("A11041002");} }

		public static string A11041003 { get { return Keys.GetString("A11041003");} }

		public static string A11041004 { get { return Keys.GetString("A11041004");} }

		public static string A11041005 { get { return Keys.GetString("A11041005");} }

		public static string A11041006 { get { return Keys.GetString("A11041006");} }

		public static string A11041007 { get { return Keys.GetString("A11041007");} }

		/// <summary>
		/// Two keys in the 042 run, followed by the single A11043001.
		/// </summary>
		public static string A11042001 { get { return Keys.GetString("A11042001");} }

		public static string A11042002 { get { return Keys.GetString("A11042002");} }

		public static string A11043001 { get { return Keys.GetString("A11043001");} }

		/// <summary>
		/// Three keys each in the 044 and 045 runs.
		/// </summary>
		public static string A11044001 { get { return Keys.GetString("A11044001");} }

		public static string A11044002 { get { return Keys.GetString("A11044002");} }

		public static string A11044003 { get { return Keys.GetString("A11044003");} }

		public static string A11045001 { get { return Keys.GetString("A11045001");} }

		public static string A11045002 { get { return Keys.GetString("A11045002");} }

		public static string A11045003 { get { return Keys.GetString("A11045003");} }

		/// <summary>
		/// A11046001 alone, then two keys in the 047 run.
		/// </summary>
		public static string A11046001 { get { return Keys.GetString("A11046001");} }

		public static string A11047001 { get { return Keys.GetString("A11047001");} }

		public static string A11047002 { get { return Keys.GetString("A11047002");} }

		/// <summary>
		/// Seventy-two properties, A11048001 through A11048072, the largest run and nearly a
		/// quarter of the class's 300 getters. Example: A11048072 passes "A11048072" to
		/// Keys.GetString and returns that result; it sorts before A11049001 because 048 is less
		/// than 049 in the same position.
		/// </summary>
		public static string A11048001 { get { return Keys.GetString("A11048001");} }

		public static string A11048002 { get { return Keys.GetString("A11048002");} }

		public static string A11048003 { get { return Keys.GetString("A11048003");} }

		public static string A11048004 { get { return Keys.GetString("A11048004");} }

		public static string A11048005 { get { return Keys.GetString("A11048005");} }

		public static string A11048006 { get { return Keys.GetString("A11048006");} }

		public static string A11048007 { get { return Keys.GetString("A11048007");} }

		public static string A11048008 { get { return Keys.GetString("A11048008");} }

		public static string A11048009 { get { return Keys.GetString("A11048009");} }

		public static string A11048010 { get { return Keys.GetString("A11048010");} }

		public static string A11048011 { get { return Keys.GetString("A11048011");} }

		public static string A11048012 { get { return Keys.GetString("A11048012");} }

		public static string A11048013 { get { return Keys.GetString("A11048013");} }

		public static string A11048014 { get { return Keys.GetString("A11048014");} }

		public static string A11048015 { get { return Keys.GetString("A11048015");} }

		public static string A11048016 { get { return Keys.GetString("A11048016");} }

		public static string A11048017 { get { return Keys.GetString("A11048017");} }

		public static string A11048018 { get { return Keys.GetString("A11048018");} }

		public static string A11048019 { get { return Keys.GetString("A11048019");} }

		public static string A11048020 { get { return Keys.GetString("A11048020");} }

		public static string A11048021 { get { return Keys.GetString("A11048021");} }

		public static string A11048022 { get { return Keys.GetString("A11048022");} }

		public static string A11048023 { get { return Keys.GetString("A11048023");} }

		public static string A11048024 { get { return Keys.GetString("A11048024");} }

		public static string A11048025 { get { return Keys.GetString("A11048025");} }

		public static string A11048026 { get { return Keys.GetString("A11048026");} }

		public static string A11048027 { get { return Keys.GetString("A11048027");} }

		public static string A11048028 { get { return Keys.GetString("A11048028");} }

		public static string A11048029 { get { return Keys.GetString("A11048029");} }

		public static string A11048030 { get { return Keys.GetString("A11048030");} }

		public static string A11048031 { get { return Keys.GetString("A11048031");} }

		public static string A11048032 { get { return Keys.GetString("A11048032");} }

		public static string A11048033 { get { return Keys.GetString("A11048033");} }

		public static string A11048034 { get { return Keys.GetString("A11048034");} }

		public static string A11048035 { get { return Keys.GetString("A11048035");} }

		/// <summary>
		/// Midpoint of the 048 run: thirty-five keys precede this one and thirty-six follow, all in
		/// unbroken ascending order.
		/// </summary>
		public static string A11048036 { get { return Keys.GetString("A11048036");} }

		public static string A11048037 { get { return Keys.GetString("A11048037");} }

		public static string A11048038 { get { return Keys.GetString("A11048038");} }

		public static string A11048039 { get { return Keys.GetString("A11048039");} }

		public static string A11048040 { get { return Keys.GetString("A11048040");} }

		public static string A11048041 { get { return Keys.GetString("A11048041");} }

		public static string A11048042 { get { return Keys.GetString("A11048042");} }

		public static string A11048043 { get { return Keys.GetString("A11048043");} }

		public static string A11048044 { get { return Keys.GetString("A11048044");} }

		public static string A11048045 { get { return Keys.GetString("A11048045");} }

		public static string A11048046 { get { return Keys.GetString("A11048046");} }

		public static string A11048047 { get { return Keys.GetString("A11048047");} }

		public static string A11048048 { get { return Keys.GetString("A11048048");} }

		public static string A11048049 { get { return Keys.GetString("A11048049");} }

		public static string A11048050 { get { return Keys.GetString("A11048050");} }

		public static string A11048051 { get { return Keys.GetString("A11048051");} }

		public static string A11048052 { get { return Keys.GetString("A11048052");} }

		public static string A11048053 { get { return Keys.GetString("A11048053");} }

		public static string A11048054 { get { return Keys.GetString("A11048054");} }

		public static string A11048055 { get { return Keys.GetString("A11048055");} }

		public static string A11048056 { get { return Keys.GetString("A11048056");} }

		public static string A11048057 { get { return Keys.GetString("A11048057");} }

		public static string A11048058 { get { return Keys.GetString("A11048058");} }

		public static string A11048059 { get { return Keys.GetString("A11048059");} }

		public static string A11048060 { get { return Keys.GetString("A11048060");} }

		public static string A11048061 { get { return Keys.GetString("A11048061");} }

		public static string A11048062 { get { return Keys.GetString("A11048062");} }

		public static string A11048063 { get { return Keys.GetString("A11048063");} }

		public static string A11048064 { get { return Keys.GetString("A11048064");} }

		public static string A11048065 { get { return Keys.GetString("A11048065");} }

		public static string A11048066 { get { return Keys.GetString("A11048066");} }

		public static string A11048067 { get { return Keys.GetString("A11048067");} }

		public static string A11048068 { get { return Keys.GetString("A11048068");} }

		public static string A11048069 { get { return Keys.GetString("A11048069");} }

		public static string A11048070 { get { return Keys.GetString("A11048070");} }

		public static string A11048071 { get { return Keys.GetString("A11048071");} }

		public static string A11048072 { get { return Keys.GetString("A11048072");} }

		/// <summary>
		/// Nine keys, A11049001 to A11049009.
		/// </summary>
		public static string A11049001 { get { return Keys.GetString("A11049001");} }

		public static string A11049002 { get { return Keys.GetString("A11049002");} }

		public static string A11049003 { get { return Keys.GetString("A11049003");} }

		public static string A11049004 { get { return Keys.GetString("A11049004");} }

		public static string A11049005 { get { return Keys.GetString("A11049005");} }

		public static string A11049006 { get { return Keys.GetString("A11049006");} }

		public static string A11049007 { get { return Keys.GetString("A11049007");} }

		public static string A11049008 { get { return Keys.GetString("A11049008");} }

		public static string A11049009 { get { return Keys.GetString("A11049009");} }

		/// <summary>
		/// Six keys, A11050001 through A11050006.
		/// </summary>
		public static string A11050001 { get { return Keys.GetString("A11050001");} }

		public static string A11050002 { get { return Keys.GetString("A11050002");} }

		public static string A11050003 { get { return Keys.GetString("A11050003");} }

		public static string A11050004 { get { return Keys.GetString("A11050004");} }

		public static string A11050005 { get { return Keys.GetString("A11050005");} }

		public static string A11050006 { get { return Keys.GetString("A11050006");} }

		/// <summary>
		/// A11051001 and A11052001 each stand alone in their runs.
		/// </summary>
		public static string A11051001 { get { return Keys.GetString("A11051001");} }

		public static string A11052001 { get { return Keys.GetString("A11052001");} }

		/// <summary>
		/// Fifty properties, A11060001 through A11060050, the second-largest run and the last of
		/// the A11 keys; 291 A11 getters in all precede the A15 ones.
		/// </summary>
		public static string A11060001 { get { return Keys.GetString("A11060001");} }

		public static string A11060002 { get { return Keys.GetString("A11060002");} }

		public static string A11060003 { get { return Keys.GetString("A11060003");} }

		public static string A11060004 { get { return Keys.GetString("A11060004");} }

		public static string A11060005 { get { return Keys.GetString("A11060005");} }

		public static string A11060006 { get { return Keys.GetString("A11060006");} }

		public static string A11060007 { get { return Keys.GetString("A11060007");} }

		public static string A11060008 { get { return Keys.GetString("A11060008");} }

		public static string A11060009 { get { return Keys.GetString("A11060009");} }

		public static string A11060010 { get { return Keys.GetString("A11060010");} }

		public static string A11060011 { get { return Keys.GetString("A11060011");} }

		public static string A11060012 { get { return Keys.GetString("A11060012");} }

		public static string A11060013 { get { return Keys.GetString("A11060013");} }

		public static string A11060014 { get { return Keys.GetString("A11060014");} }

		public static string A11060015 { get { return Keys.GetString("A11060015");} }

		public static string A11060016 { get { return Keys.GetString("A11060016");} }

		public static string A11060017 { get { return Keys.GetString("A11060017");} }

		public static string A11060018 { get { return Keys.GetString("A11060018");} }

		public static string A11060019 { get { return Keys.GetString("A11060019");} }

		public static string A11060020 { get { return Keys.GetString("A11060020");} }

		public static string A11060021 { get { return Keys.GetString("A11060021");} }

		public static string A11060022 { get { return Keys.GetString("A11060022");} }

		public static string A11060023 { get { return Keys.GetString("A11060023");} }

		public static string A11060024 { get { return Keys.GetString("A11060024");} }

		/// <summary>
		/// Halfway through the 060 run: twenty-four keys come before this one and twenty-five
		/// after.
		/// </summary>
		public static string A11060025 { get { return Keys.GetString("A11060025");} }

		public static string A11060026 { get { return Keys.GetString("A11060026");} }

		public static string A11060027 { get { return Keys.GetString("A11060027");} }

		public static string A11060028 { get { return Keys.GetString("A11060028");} }

		public static string A11060029 { get { return Keys.GetString("A11060029");} }

		public static string A11060030 { get { return Keys.GetString("A11060030");} }

		public static string A11060031 { get { return Keys.GetString("A11060031");} }

		public static string A11060032 { get { return Keys.GetString("A11060032");} }

		public static string A11060033 { get { return Keys.GetString("A11060033");} }

		public static string A11060034 { get { return Keys.GetString("A11060034");} }

		public static string A11060035 { get { return Keys.GetString("A11060035");} }

		public static string A11060036 { get { return Keys.GetString("A11060036");} }

		public static string A11060037 { get { return Keys.GetString("A11060037");} }

		public static string A11060038 { get { return Keys.GetString("A11060038");} }

		public static string A11060039 { get { return Keys.GetString("A11060039");} }

		public static string A11060040 { get { return Keys.GetString("A11060040");} }

		public static string A11060041 { get { return Keys.GetString("A11060041");} }

		public static string A11060042 { get { return Keys.GetString("A11060042");} }

		public static string A11060043 { get { return Keys.GetString("A11060043");} }

		public static string A11060044 { get { return Keys.GetString("A11060044");} }

		public static string A11060045 { get { return Keys.GetString("A11060045");} }

		public static string A11060046 { get { return Keys.GetString("A11060046");} }

		public static string A11060047 { get { return Keys.GetString("A11060047");} }

		public static string A11060048 { get { return Keys.GetString("A11060048");} }

		public static string A11060049 { get { return Keys.GetString("A11060049");} }

		public static string A11060050 { get { return Keys.GetString("A11060050");} }

		/// <summary>
		/// Nine A15 keys, A15000000 to A15000008, close the class. Unlike the A11 runs after the
		/// first, this run starts at 000, so its count is one more than its last serial: 008 plus
		/// one gives nine.
		/// </summary>
		public static string A15000000 { get { return Keys.GetString("A15000000");} }

		public static string A15000001 { get { return Keys.GetString("A15000001");} }

		public static string A15000002 { get { return Keys.GetString("A15000002");} }

		public static string A15000003 { get { return Keys.GetString("A15000003");} }

		public static string A15000004 { get { return Keys.GetString("A15000004");} }

		public static string A15000005 { get { return Keys.GetString("A15000005");} }

		public static string A15000006 { get { return Keys.GetString("A15000006");} }

		public static string A15000007 { get { return Keys.GetString("A15000007");} }

		/// <summary>
		/// A15000008 is the last key; a new A15 key would go after it to keep the ascending order
		/// that holds from the first property to here.
		/// </summary>
		public static string A15000008 { get { return Keys.GetString("A15000008");} }
    #endregion
	}
}
