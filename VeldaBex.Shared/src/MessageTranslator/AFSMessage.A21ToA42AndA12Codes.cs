/*
 * Exposes message texts as static string properties of AFSMessage, each fetched on every read by
 * passing its own code to Keys.GetString. Each getter has the same shape: no field, no argument,
 * no state, and a string literal that spells out the property's own name. Callers pick a text by
 * member name, so a mistyped code fails at compile time, while the text itself is whatever
 * Keys.GetString returns for that key. The members fall into families that share a leading prefix
 * (A21, A25, A30, A41, A42 and A12). The order in which they are declared has no meaning, because
 * a lookup depends only on its literal.
 */
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Shared.MessageTranslator
{
	internal partial class AFSMessage
	{
		/// <summary>
		/// Every property below follows this pattern. It is a static getter with no backing field
		/// that passes its nine-character code, an "A" plus eight digits, to Keys.GetString and
		/// returns the result unchanged. For example, reading AFSMessage.A21040012 makes the call
		/// Keys.GetString("A21040012"), and the caller gets exactly what that call returns.
		/// </summary>
		public static string A21040012 {
			get {
				// The literal, not the property name, is what reaches Keys. The two match only by
				// convention. Renaming the property alone keeps the old lookup. Editing the
				// literal alone makes the property fetch a different text under an unchanged name.
				return Keys.GetString("A21040012");
			}
		}

		/// <summary>
		/// The rest of the A2104 family uses three-digit tails grouped by tens: 021 to 024, 031 to
		/// 038 and 041 to 043. Each tail gets its own property and its own lookup. No getter works
		/// out one code from another or falls back to a sibling.
		/// </summary>
		public static string A21040021 {
			get {
				return Keys.GetString("A21040021");
			}
		}

		public static string A21040022 {
			get {
				return Keys.GetString("A21040022");
			}
		}

		public static string A21040023 {
			get {
				return Keys.GetString("A21040023");
			}
		}

		/// <summary>
		/// Nothing here caches a value, so every read of a property is a fresh call to
		/// Keys.GetString. Code that reads the same property twice makes two lookups, and any
		/// caching or reuse happens inside Keys, not here.
		/// </summary>
		public static string A21040024 {
			get {
				return Keys.GetString("A21040024");
			}
		}

		/// <summary>
		/// A21040031 starts the longest run in this family, eight members up to A21040038. Nothing
		/// lists the codes automatically. A new tail such as 039 therefore needs its own property
		/// with a matching literal before callers can name it.
		/// </summary>
		public static string A21040031 {
			get {
				return Keys.GetString("A21040031");
			}
		}

		public static string A21040032 {
			get {
				return Keys.GetString("A21040032");
			}
		}

		public static string A21040033 {
			get {
				return Keys.GetString("A21040033");
			}
		}

		public static string A21040034 {
			get {
				return Keys.GetString("A21040034");
			}
		}

		public static string A21040035 {
			get {
				return Keys.GetString("A21040035");
			}
		}

		public static string A21040036 {
			get {
				return Keys.GetString("A21040036");
			}
		}

		public static string A21040037 {
			get {
				return Keys.GetString("A21040037");
			}
		}

		public static string A21040038 {
			get {
				return Keys.GetString("A21040038");
			}
		}

		public static string A21040041 {
			get {
				return Keys.GetString("A21040041");
			}
		}

		public static string A21040042 {
			get {
				return Keys.GetString("A21040042");
			}
		}

		public static string A21040043 {
			get {
				return Keys.GetString("A21040043");
			}
		}

		/// <summary>
		/// The A2106 family begins here, declared ahead of A2105. Each getter stands alone, so
		/// families can sit anywhere in the class, and moving or sorting them changes no behaviour.
		/// </summary>
		public static string A21060001 {
			get {
				return Keys.GetString("A21060001");
			}
		}

		public static string A21060002 {
			get {
				return Keys.GetString("A21060002");
			}
		}

		public static string A21060011 {
			get {
				return Keys.GetString("A21060011");
			}
		}

		public static string A21060012 {
			get {
				return Keys.GetString("A21060012");
			}
		}

		public static string A21060013 {
			get {
				return Keys.GetString("A21060013");
			}
		}

		public static string A21060014 {
			get {
				return Keys.GetString("A21060014");
			}
		}

		/// <summary>
		/// A21060023 is declared before A21060022 and A21060021. Since each getter resolves only
		/// its own literal, these three can be reordered freely. What matters is that each name and
		/// its literal still agree.
		/// </summary>
		public static string A21060023 {
			get {
				return Keys.GetString("A21060023");
			}
		}

		public static string A21060022 {
			get {
				return Keys.GetString("A21060022");
			}
		}

		public static string A21060021 {
			get {
				return Keys.GetString("A21060021");
			}
		}

		public static string A21060031 {
			get {
				return Keys.GetString("A21060031");
			}
		}

		public static string A21060032 {
			get {
				return Keys.GetString("A21060032");
			}
		}

		/// <summary>
		/// The A2105 family has twenty members: tails 001 and 002, then runs 011 to 014, 021 to
		/// 023, 031 to 033, 041 to 044 and 051 to 054. A caller that needs one of these codes must
		/// name the matching property directly.
		/// </summary>
		public static string A21050001 {
			get {
				return Keys.GetString("A21050001");
			}
		}

		public static string A21050002 {
			get {
				return Keys.GetString("A21050002");
			}
		}

		public static string A21050011 {
			get {
				return Keys.GetString("A21050011");
			}
		}

		public static string A21050012 {
			get {
				return Keys.GetString("A21050012");
			}
		}

		public static string A21050013 {
			get {
				return Keys.GetString("A21050013");
			}
		}

		public static string A21050014 {
			get {
				return Keys.GetString("A21050014");
			}
		}

		public static string A21050021 {
			get {
				return Keys.GetString("A21050021");
			}
		}

		public static string A21050022 {
			get {
				return Keys.GetString("A21050022");
			}
		}

		public static string A21050023 {
			get {
				return Keys.GetString("A21050023");
			}
		}

		/// <summary>
		/// The thirties run of A2105 stops at 033, while the forties and fifties runs that follow
		/// go to 044 and 054. Each tail is a separate key, so the length of one run says nothing
		/// about another.
		/// </summary>
		public static string A21050031 {
			get {
				return Keys.GetString("A21050031");
			}
		}

		public static string A21050032 {
			get {
				return Keys.GetString("A21050032");
			}
		}

		public static string A21050033 {
			get {
				return Keys.GetString("A21050033");
			}
		}

		public static string A21050041 {
			get {
				return Keys.GetString("A21050041");
			}
		}

		public static string A21050042 {
			get {
				return Keys.GetString("A21050042");
			}
		}

		public static string A21050043 {
			get {
				return Keys.GetString("A21050043");
			}
		}

		public static string A21050044 {
			get {
				return Keys.GetString("A21050044");
			}
		}

		public static string A21050051 {
			get {
				return Keys.GetString("A21050051");
			}
		}

		public static string A21050052 {
			get {
				return Keys.GetString("A21050052");
			}
		}

		public static string A21050053 {
			get {
				return Keys.GetString("A21050053");
			}
		}

		public static string A21050054 {
			get {
				return Keys.GetString("A21050054");
			}
		}

		/// <summary>
		/// The A2108 family has eighteen members: 001 to 004, 011 to 016, 021 to 023, 031 to 033,
		/// and 041 and 042. The 011 to 016 run is the longest stretch of consecutive tails in it.
		/// </summary>
		public static string A21080001 {
			get {
				return Keys.GetString("A21080001");
			}
		}

		public static string A21080002 {
			get {
				return Keys.GetString("A21080002");
			}
		}

		public static string A21080003 {
			get {
				return Keys.GetString("A21080003");
			}
		}

		public static string A21080004 {
			get {
				return Keys.GetString("A21080004");
			}
		}

		public static string A21080011 {
			get {
				return Keys.GetString("A21080011");
			}
		}

		public static string A21080012 {
			get {
				return Keys.GetString("A21080012");
			}
		}

		public static string A21080013 {
			get {
				return Keys.GetString("A21080013");
			}
		}

		public static string A21080014 {
			get {
				return Keys.GetString("A21080014");
			}
		}

		public static string A21080015 {
			get {
				return Keys.GetString("A21080015");
			}
		}

		public static string A21080016 {
			get {
				return Keys.GetString("A21080016");
			}
		}

		public static string A21080021 {
			get {
				return Keys.GetString("A21080021");
			}
		}

		public static string A21080022 {
			get {
				return Keys.GetString("A21080022");
			}
		}

		public static string A21080023 {
			get {
				return Keys.GetString("A21080023");
			}
		}

		public static string A21080031 {
			get {
				return Keys.GetString("A21080031");
			}
		}

		public static string A21080032 {
			get {
				return Keys.GetString("A21080032");
			}
		}

		public static string A21080033 {
			get {
				return Keys.GetString("A21080033");
			}
		}

		public static string A21080041 {
			get {
				return Keys.GetString("A21080041");
			}
		}

		public static string A21080042 {
			get {
				return Keys.GetString("A21080042");
			}
		}

		/// <summary>
		/// A2107 and A2109 each hold just two codes, 001 and 002. A short family still gets a
		/// separate property per code, with no shared helper between them.
		/// </summary>
		public static string A21070001 {
			get {
				return Keys.GetString("A21070001");
			}
		}

		public static string A21070002 {
			get {
				return Keys.GetString("A21070002");
			}
		}

		public static string A21090001 {
			get {
				return Keys.GetString("A21090001");
			}
		}

		public static string A21090002 {
			get {
				return Keys.GetString("A21090002");
			}
		}

		/// <summary>
		/// The A25 prefix starts here with the A2503 family: tails 001, 002, 011, 012, 031 and 032.
		/// A code under A25 and one under A21 with the same tail are separate keys.
		/// Keys.GetString("A25030011") and Keys.GetString("A21050011") are independent lookups.
		/// </summary>
		public static string A25030001 {
			get {
				return Keys.GetString("A25030001");
			}
		}

		public static string A25030002 {
			get {
				return Keys.GetString("A25030002");
			}
		}

		public static string A25030011 {
			get {
				return Keys.GetString("A25030011");
			}
		}

		public static string A25030012 {
			get {
				return Keys.GetString("A25030012");
			}
		}

		public static string A25030031 {
			get {
				return Keys.GetString("A25030031");
			}
		}

		public static string A25030032 {
			get {
				return Keys.GetString("A25030032");
			}
		}

		/// <summary>
		/// The A2504 family has seven members (001, 002, 011, 012 and 021 to 023). It keeps the
		/// same tens-grouped tail layout as the families before it.
		/// </summary>
		public static string A25040001 {
			get {
				return Keys.GetString("A25040001");
			}
		}

		public static string A25040002 {
			get {
				return Keys.GetString("A25040002");
			}
		}

		public static string A25040011 {
			get {
				return Keys.GetString("A25040011");
			}
		}

		public static string A25040012 {
			get {
				return Keys.GetString("A25040012");
			}
		}

		public static string A25040021 {
			get {
				return Keys.GetString("A25040021");
			}
		}

		public static string A25040022 {
			get {
				return Keys.GetString("A25040022");
			}
		}

		public static string A25040023 {
			get {
				return Keys.GetString("A25040023");
			}
		}

		/// <summary>
		/// The A2506 family has eleven members: 001, 002, 011 to 015, 021, 022, 031 and 032. Its
		/// 011 run goes one further than the matching run in A2106, which stops at 014.
		/// </summary>
		public static string A25060001 {
			get {
				return Keys.GetString("A25060001");
			}
		}

		public static string A25060002 {
			get {
				return Keys.GetString("A25060002");
			}
		}

		public static string A25060011 {
			get {
				return Keys.GetString("A25060011");
			}
		}

		public static string A25060012 {
			get {
				return Keys.GetString("A25060012");
			}
		}

		public static string A25060013 {
			get {
				return Keys.GetString("A25060013");
			}
		}

		public static string A25060014 {
			get {
				return Keys.GetString("A25060014");
			}
		}

		public static string A25060015 {
			get {
				return Keys.GetString("A25060015");
			}
		}

		public static string A25060021 {
			get {
				return Keys.GetString("A25060021");
			}
		}

		public static string A25060022 {
			get {
				return Keys.GetString("A25060022");
			}
		}

		public static string A25060031 {
			get {
				return Keys.GetString("A25060031");
			}
		}

		public static string A25060032 {
			get {
				return Keys.GetString("A25060032");
			}
		}

		/// <summary>
		/// The A2505 family is the largest under A25, with twenty-eight members. It spans 001 and
		/// 002, 011 to 018, 021 to 023, 031 to 033, 041 to 048 and 051 to 054.
		/// </summary>
		public static string A25050001 {
			get {
				return Keys.GetString("A25050001");
			}
		}

		public static string A25050002 {
			get {
				return Keys.GetString("A25050002");
			}
		}

		public static string A25050011 {
			get {
				return Keys.GetString("A25050011");
			}
		}

		public static string A25050012 {
			get {
				return Keys.GetString("A25050012");
			}
		}

		public static string A25050013 {
			get {
				return Keys.GetString("A25050013");
			}
		}

		public static string A25050014 {
			get {
				return Keys.GetString("A25050014");
			}
		}

		public static string A25050015 {
			get {
				return Keys.GetString("A25050015");
			}
		}

		public static string A25050016 {
			get {
				return Keys.GetString("A25050016");
			}
		}

		/// <summary>
		/// A25050017 and A25050018 go beyond the 011 run's length in the matching A21 family. Like
		/// every member here, each is a plain pass-through to Keys.
		/// </summary>
		public static string A25050017 {
			get {
				return Keys.GetString("A25050017");
			}
		}

		public static string A25050018 {
			get {
				return Keys.GetString("A25050018");
			}
		}

		public static string A25050021 {
			get {
				return Keys.GetString("A25050021");
			}
		}

		public static string A25050022 {
			get {
				return Keys.GetString("A25050022");
			}
		}

		public static string A25050023 {
			get {
				return Keys.GetString("A25050023");
			}
		}

		public static string A25050031 {
			get {
				return Keys.GetString("A25050031");
			}
		}

		public static string A25050032 {
			get {
				return Keys.GetString("A25050032");
			}
		}

		public static string A25050033 {
			get {
				return Keys.GetString("A25050033");
			}
		}

		public static string A25050041 {
			get {
				return Keys.GetString("A25050041");
			}
		}

		public static string A25050042 {
			get {
				return Keys.GetString("A25050042");
			}
		}

		public static string A25050043 {
			get {
				return Keys.GetString("A25050043");
			}
		}

		public static string A25050044 {
			get {
				return Keys.GetString("A25050044");
			}
		}

		public static string A25050045 {
			get {
				return Keys.GetString("A25050045");
			}
		}

		public static string A25050046 {
			get {
				return Keys.GetString("A25050046");
			}
		}

		/// <summary>
		/// The forties run of A2505 goes up to 048, twice the length of the matching A21 run.
		/// Callers must still use the exact property, because no range or index lookup exists.
		/// </summary>
		public static string A25050047 {
			get {
				return Keys.GetString("A25050047");
			}
		}

		public static string A25050048 {
			get {
				return Keys.GetString("A25050048");
			}
		}

		public static string A25050051 {
			get {
				return Keys.GetString("A25050051");
			}
		}

		public static string A25050052 {
			get {
				return Keys.GetString("A25050052");
			}
		}

		public static string A25050053 {
			get {
				return Keys.GetString("A25050053");
			}
		}

		public static string A25050054 {
			get {
				return Keys.GetString("A25050054");
			}
		}

		/// <summary>
		/// The A30 prefix begins with A30000000, whose trailing eight digits are all zero. It is
		/// still an ordinary key passed to Keys.GetString, with no special handling in its getter.
		/// </summary>
		public static string A30000000 {
			get {
				return Keys.GetString("A30000000");
			}
		}

		public static string A30101000 {
			get {
				return Keys.GetString("A30101000");
			}
		}

		public static string A30101001 {
			get {
				return Keys.GetString("A30101001");
			}
		}

		public static string A30102000 {
			get {
				return Keys.GetString("A30102000");
			}
		}

		public static string A30102001 {
			get {
				return Keys.GetString("A30102001");
			}
		}

		public static string A30102002 {
			get {
				return Keys.GetString("A30102002");
			}
		}

		public static string A30201000 {
			get {
				return Keys.GetString("A30201000");
			}
		}

		public static string A30202000 {
			get {
				return Keys.GetString("A30202000");
			}
		}

		/// <summary>
		/// The A30203 family is spread out: runs 001 to 007, 011 to 017 and 041 to 047 here, 090 to
		/// 092 below, and 008, 018 and 048 declared near the end of the class. All of them belong
		/// to the same prefix regardless of where they sit.
		/// </summary>
		public static string A30203001 {
			get {
				return Keys.GetString("A30203001");
			}
		}

		public static string A30203002 {
			get {
				return Keys.GetString("A30203002");
			}
		}

		public static string A30203003 {
			get {
				return Keys.GetString("A30203003");
			}
		}

		public static string A30203004 {
			get {
				return Keys.GetString("A30203004");
			}
		}

		public static string A30203005 {
			get {
				return Keys.GetString("A30203005");
			}
		}

		public static string A30203006 {
			get {
				return Keys.GetString("A30203006");
			}
		}

		public static string A30203007 {
			get {
				return Keys.GetString("A30203007");
			}
		}

		public static string A30203011 {
			get {
				return Keys.GetString("A30203011");
			}
		}

		public static string A30203012 {
			get {
				return Keys.GetString("A30203012");
			}
		}

		public static string A30203013 {
			get {
				return Keys.GetString("A30203013");
			}
		}

		public static string A30203014 {
			get {
				return Keys.GetString("A30203014");
			}
		}

		public static string A30203015 {
			get {
				return Keys.GetString("A30203015");
			}
		}

		public static string A30203016 {
			get {
				return Keys.GetString("A30203016");
			}
		}

		public static string A30203017 {
			get {
				return Keys.GetString("A30203017");
			}
		}

		public static string A30203041 {
			get {
				return Keys.GetString("A30203041");
			}
		}

		public static string A30203042 {
			get {
				return Keys.GetString("A30203042");
			}
		}

		public static string A30203043 {
			get {
				return Keys.GetString("A30203043");
			}
		}

		public static string A30203044 {
			get {
				return Keys.GetString("A30203044");
			}
		}

		public static string A30203045 {
			get {
				return Keys.GetString("A30203045");
			}
		}

		public static string A30203046 {
			get {
				return Keys.GetString("A30203046");
			}
		}

		public static string A30203047 {
			get {
				return Keys.GetString("A30203047");
			}
		}

		/// <summary>
		/// Tails 090 to 092 close the A30203 runs declared in this part of the class. Each is still
		/// a single direct lookup.
		/// </summary>
		public static string A30203090 {
			get {
				return Keys.GetString("A30203090");
			}
		}

		public static string A30203091 {
			get {
				return Keys.GetString("A30203091");
			}
		}

		public static string A30203092 {
			get {
				return Keys.GetString("A30203092");
			}
		}

		public static string A30204001 {
			get {
				return Keys.GetString("A30204001");
			}
		}

		public static string A30204002 {
			get {
				return Keys.GetString("A30204002");
			}
		}

		public static string A30204003 {
			get {
				return Keys.GetString("A30204003");
			}
		}

		public static string A30204004 {
			get {
				return Keys.GetString("A30204004");
			}
		}

		public static string A30205001 {
			get {
				return Keys.GetString("A30205001");
			}
		}

		public static string A30205002 {
			get {
				return Keys.GetString("A30205002");
			}
		}

		public static string A30205003 {
			get {
				return Keys.GetString("A30205003");
			}
		}

		public static string A30206000 {
			get {
				return Keys.GetString("A30206000");
			}
		}

		public static string A30206001 {
			get {
				return Keys.GetString("A30206001");
			}
		}

		public static string A30206002 {
			get {
				return Keys.GetString("A30206002");
			}
		}

		/// <summary>
		/// In the A30301 family, the tails 420 to 460 are declared before 020 to 090, and the
		/// A30302 family repeats that order. As everywhere in this class, the order has no effect
		/// on which text a property returns.
		/// </summary>
		public static string A30301420 {
			get {
				return Keys.GetString("A30301420");
			}
		}

		public static string A30301430 {
			get {
				return Keys.GetString("A30301430");
			}
		}

		public static string A30301440 {
			get {
				return Keys.GetString("A30301440");
			}
		}

		public static string A30301450 {
			get {
				return Keys.GetString("A30301450");
			}
		}

		public static string A30301460 {
			get {
				return Keys.GetString("A30301460");
			}
		}

		/// <summary>
		/// A30301020 to A30301090 step by ten and mirror the 420 to 460 block above in form. Each
		/// value is still requested by its exact full code, so nothing is computed from the steps.
		/// </summary>
		public static string A30301020 {
			get {
				return Keys.GetString("A30301020");
			}
		}

		public static string A30301030 {
			get {
				return Keys.GetString("A30301030");
			}
		}

		public static string A30301040 {
			get {
				return Keys.GetString("A30301040");
			}
		}

		public static string A30301050 {
			get {
				return Keys.GetString("A30301050");
			}
		}

		public static string A30301060 {
			get {
				return Keys.GetString("A30301060");
			}
		}

		public static string A30301070 {
			get {
				return Keys.GetString("A30301070");
			}
		}

		public static string A30301080 {
			get {
				return Keys.GetString("A30301080");
			}
		}

		public static string A30301090 {
			get {
				return Keys.GetString("A30301090");
			}
		}

		/// <summary>
		/// The A30302 family uses the same tails as A30301: 420 to 460, then 020 to 090. Its codes
		/// differ from A30301 only in the sixth character, and each is its own key.
		/// </summary>
		public static string A30302420 {
			get {
				return Keys.GetString("A30302420");
			}
		}

		public static string A30302430 {
			get {
				return Keys.GetString("A30302430");
			}
		}

		public static string A30302440 {
			get {
				return Keys.GetString("A30302440");
			}
		}

		public static string A30302450 {
			get {
				return Keys.GetString("A30302450");
			}
		}

		public static string A30302460 {
			get {
				return Keys.GetString("A30302460");
			}
		}

		public static string A30302020 {
			get {
				return Keys.GetString("A30302020");
			}
		}

		public static string A30302030 {
			get {
				return Keys.GetString("A30302030");
			}
		}

		public static string A30302040 {
			get {
				return Keys.GetString("A30302040");
			}
		}

		public static string A30302050 {
			get {
				return Keys.GetString("A30302050");
			}
		}

		public static string A30302060 {
			get {
				return Keys.GetString("A30302060");
			}
		}

		public static string A30302070 {
			get {
				return Keys.GetString("A30302070");
			}
		}

		public static string A30302080 {
			get {
				return Keys.GetString("A30302080");
			}
		}

		public static string A30302090 {
			get {
				return Keys.GetString("A30302090");
			}
		}

		/// <summary>
		/// Only tails 420 and 020 of A30303 are declared at this point. Its 001, 002 and 900
		/// members appear further down. All of them are separate properties, whatever their
		/// position.
		/// </summary>
		public static string A30303420 {
			get {
				return Keys.GetString("A30303420");
			}
		}

		public static string A30303020 {
			get {
				return Keys.GetString("A30303020");
			}
		}

		public static string A30304000 {
			get {
				return Keys.GetString("A30304000");
			}
		}

		/// <summary>
		/// A30401000 and A30402000 each stand alone. The A30403 and A30404 families that follow use
		/// the same ten-step tails as the A303 families, 020 to 090 and 420 to 460.
		/// </summary>
		public static string A30401000 {
			get {
				return Keys.GetString("A30401000");
			}
		}

		public static string A30402000 {
			get {
				return Keys.GetString("A30402000");
			}
		}

		public static string A30403020 {
			get {
				return Keys.GetString("A30403020");
			}
		}

		public static string A30403030 {
			get {
				return Keys.GetString("A30403030");
			}
		}

		public static string A30403040 {
			get {
				return Keys.GetString("A30403040");
			}
		}

		public static string A30403050 {
			get {
				return Keys.GetString("A30403050");
			}
		}

		public static string A30403060 {
			get {
				return Keys.GetString("A30403060");
			}
		}

		public static string A30403070 {
			get {
				return Keys.GetString("A30403070");
			}
		}

		public static string A30403080 {
			get {
				return Keys.GetString("A30403080");
			}
		}

		public static string A30403090 {
			get {
				return Keys.GetString("A30403090");
			}
		}

		public static string A30403420 {
			get {
				return Keys.GetString("A30403420");
			}
		}

		public static string A30403430 {
			get {
				return Keys.GetString("A30403430");
			}
		}

		public static string A30403440 {
			get {
				return Keys.GetString("A30403440");
			}
		}

		public static string A30403450 {
			get {
				return Keys.GetString("A30403450");
			}
		}

		public static string A30403460 {
			get {
				return Keys.GetString("A30403460");
			}
		}

		public static string A30404020 {
			get {
				return Keys.GetString("A30404020");
			}
		}

		public static string A30404030 {
			get {
				return Keys.GetString("A30404030");
			}
		}

		public static string A30404040 {
			get {
				return Keys.GetString("A30404040");
			}
		}

		public static string A30404050 {
			get {
				return Keys.GetString("A30404050");
			}
		}

		public static string A30404060 {
			get {
				return Keys.GetString("A30404060");
			}
		}

		public static string A30404070 {
			get {
				return Keys.GetString("A30404070");
			}
		}

		public static string A30404080 {
			get {
				return Keys.GetString("A30404080");
			}
		}

		public static string A30404090 {
			get {
				return Keys.GetString("A30404090");
			}
		}

		public static string A30404420 {
			get {
				return Keys.GetString("A30404420");
			}
		}

		public static string A30404430 {
			get {
				return Keys.GetString("A30404430");
			}
		}

		public static string A30404440 {
			get {
				return Keys.GetString("A30404440");
			}
		}

		public static string A30404450 {
			get {
				return Keys.GetString("A30404450");
			}
		}

		public static string A30404460 {
			get {
				return Keys.GetString("A30404460");
			}
		}

		/// <summary>
		/// A30404900 to A30404902 add a 900 series to the A30404 family. They are declared directly
		/// after its 460 tail.
		/// </summary>
		public static string A30404900 {
			get {
				return Keys.GetString("A30404900");
			}
		}

		public static string A30404901 {
			get {
				return Keys.GetString("A30404901");
			}
		}

		public static string A30404902 {
			get {
				return Keys.GetString("A30404902");
			}
		}

		/// <summary>
		/// The A306 and A307 codes here are single entries or short runs: 603000 to 605000, 606001
		/// to 606004, and 701000 to 703000. Each is a direct lookup.
		/// </summary>
		public static string A30603000 {
			get {
				return Keys.GetString("A30603000");
			}
		}

		public static string A30604000 {
			get {
				return Keys.GetString("A30604000");
			}
		}

		public static string A30605000 {
			get {
				return Keys.GetString("A30605000");
			}
		}

		public static string A30606001 {
			get {
				return Keys.GetString("A30606001");
			}
		}

		public static string A30606002 {
			get {
				return Keys.GetString("A30606002");
			}
		}

		public static string A30606003 {
			get {
				return Keys.GetString("A30606003");
			}
		}

		public static string A30606004 {
			get {
				return Keys.GetString("A30606004");
			}
		}

		public static string A30701000 {
			get {
				return Keys.GetString("A30701000");
			}
		}

		public static string A30702000 {
			get {
				return Keys.GetString("A30702000");
			}
		}

		public static string A30703000 {
			get {
				return Keys.GetString("A30703000");
			}
		}

		/// <summary>
		/// A30303001 and A30303002 belong to the A30303 family declared further up. Placing them
		/// here has no effect, because a property's position does not take part in the lookup.
		/// </summary>
		public static string A30303001 {
			get {
				return Keys.GetString("A30303001");
			}
		}

		public static string A30303002 {
			get {
				return Keys.GetString("A30303002");
			}
		}

		/// <summary>
		/// A30704000 to A30704003 extend the A307 series declared just above. Like every getter in
		/// this class, each calls GetString with its own code and nothing more.
		/// </summary>
		public static string A30704000 {
			get {
				return Keys.GetString("A30704000");
			}
		}

		public static string A30704001 {
			get {
				return Keys.GetString("A30704001");
			}
		}

		public static string A30704002 {
			get {
				return Keys.GetString("A30704002");
			}
		}

		public static string A30704003 {
			get {
				return Keys.GetString("A30704003");
			}
		}

		/// <summary>
		/// The A41 family is one consecutive run of eleven codes, A41000001 through A41000011.
		/// </summary>
		public static string A41000001 {
			get {
				return Keys.GetString("A41000001");
			}
		}

		public static string A41000002 {
			get {
				return Keys.GetString("A41000002");
			}
		}

		public static string A41000003 {
			get {
				return Keys.GetString("A41000003");
			}
		}

		public static string A41000004 {
			get {
				return Keys.GetString("A41000004");
			}
		}

		public static string A41000005 {
			get {
				return Keys.GetString("A41000005");
			}
		}

		public static string A41000006 {
			get {
				return Keys.GetString("A41000006");
			}
		}

		public static string A41000007 {
			get {
				return Keys.GetString("A41000007");
			}
		}

		public static string A41000008 {
			get {
				return Keys.GetString("A41000008");
			}
		}

		public static string A41000009 {
			get {
				return Keys.GetString("A41000009");
			}
		}

		public static string A41000010 {
			get {
				return Keys.GetString("A41000010");
			}
		}

		public static string A41000011 {
			get {
				return Keys.GetString("A41000011");
			}
		}

		/// <summary>
		/// The A42 family is a consecutive run of eight codes, A42000001 through A42000008. It
		/// follows the same one-property-per-code rule.
		/// </summary>
		public static string A42000001 {
			get {
				return Keys.GetString("A42000001");
			}
		}

		public static string A42000002 {
			get {
				return Keys.GetString("A42000002");
			}
		}

		public static string A42000003 {
			get {
				return Keys.GetString("A42000003");
			}
		}

		public static string A42000004 {
			get {
				return Keys.GetString("A42000004");
			}
		}

		public static string A42000005 {
			get {
				return Keys.GetString("A42000005");
			}
		}

		public static string A42000006 {
			get {
				return Keys.GetString("A42000006");
			}
		}

		public static string A42000007 {
			get {
				return Keys.GetString("A42000007");
			}
		}

		public static string A42000008 {
			get {
				return Keys.GetString("A42000008");
			}
		}

		/// <summary>
		/// A30203008, A30203018 and A30203048 each extend one of the A30203 runs that end at 007,
		/// 017 and 047 earlier in the class. Declaring them here instead changes nothing for
		/// callers.
		/// </summary>
		public static string A30203008 {
			get {
				return Keys.GetString("A30203008");
			}
		}

		public static string A30203018 {
			get {
				return Keys.GetString("A30203018");
			}
		}

		public static string A30203048 {
			get {
				return Keys.GetString("A30203048");
			}
		}

		/// <summary>
		/// A30301900, A30302900 and A30303900 each add a 900 tail to their A303 family, matching
		/// the pattern of A30404900.
		/// </summary>
		public static string A30301900 {
			get {
				return Keys.GetString("A30301900");
			}
		}

		public static string A30302900 {
			get {
				return Keys.GetString("A30302900");
			}
		}

		public static string A30303900 {
			get {
				return Keys.GetString("A30303900");
			}
		}

		/// <summary>
		/// The A12 prefix comes last in the class and has two families, A12000 and A12001. Its
		/// codes follow the same nine-character shape as the rest.
		/// </summary>
		public static string A12000000 {
			get {
				return Keys.GetString("A12000000");
			}
		}

		/// <summary>
		/// The A12000 tails are uneven: 000, 100, 105 to 107, 113, 116, 201 to 211 and 512. Because
		/// codes are never built from pieces, only these exact values can be requested through this
		/// class.
		/// </summary>
		public static string A12000100 {
			get {
				return Keys.GetString("A12000100");
			}
		}

		public static string A12000105 {
			get {
				return Keys.GetString("A12000105");
			}
		}

		public static string A12000106 {
			get {
				return Keys.GetString("A12000106");
			}
		}

		public static string A12000107 {
			get {
				return Keys.GetString("A12000107");
			}
		}

		public static string A12000113 {
			get {
				return Keys.GetString("A12000113");
			}
		}

		public static string A12000116 {
			get {
				return Keys.GetString("A12000116");
			}
		}

		/// <summary>
		/// A12000201 through A12000211 is the one long consecutive run in the A12000 family, eleven
		/// members.
		/// </summary>
		public static string A12000201 {
			get {
				return Keys.GetString("A12000201");
			}
		}

		public static string A12000202 {
			get {
				return Keys.GetString("A12000202");
			}
		}

		public static string A12000203 {
			get {
				return Keys.GetString("A12000203");
			}
		}

		public static string A12000204 {
			get {
				return Keys.GetString("A12000204");
			}
		}

		public static string A12000205 {
			get {
				return Keys.GetString("A12000205");
			}
		}

		public static string A12000206 {
			get {
				return Keys.GetString("A12000206");
			}
		}

		public static string A12000207 {
			get {
				return Keys.GetString("A12000207");
			}
		}

		public static string A12000208 {
			get {
				return Keys.GetString("A12000208");
			}
		}

		public static string A12000209 {
			get {
				return Keys.GetString("A12000209");
			}
		}

		public static string A12000210 {
			get {
				return Keys.GetString("A12000210");
			}
		}

		public static string A12000211 {
			get {
				return Keys.GetString("A12000211");
			}
		}

		/// <summary>
		/// A12000512 is the only A12000 tail in the 500s. It is declared between the 200s run and
		/// the A12001 family.
		/// </summary>
		public static string A12000512 {
			get {
				return Keys.GetString("A12000512");
			}
		}

		/// <summary>
		/// The A12001 family covers tails 001 and 003 through 018. Each one is looked up on its
		/// own, just like the earlier families.
		/// </summary>
		public static string A12001001 {
			get {
				return Keys.GetString("A12001001");
			}
		}

		public static string A12001003 {
			get {
				return Keys.GetString("A12001003");
			}
		}

		public static string A12001004 {
			get {
				return Keys.GetString("A12001004");
			}
		}

		public static string A12001005 {
			get {
				return Keys.GetString("A12001005");
			}
		}

		public static string A12001006 {
			get {
				return Keys.GetString("A12001006");
			}
		}

		public static string A12001007 {
			get {
				return Keys.GetString("A12001007");
			}
		}

		public static string A12001008 {
			get {
				return Keys.GetString("A12001008");
			}
		}

		public static string A12001009 {
			get {
				return Keys.GetString("A12001009");
			}
		}

		public static string A12001010 {
			get {
				return Keys.GetString("A12001010");
			}
		}

		public static string A12001011 {
			get {
				return Keys.GetString("A12001011");
			}
		}

		public static string A12001012 {
			get {
				return Keys.GetString("A12001012");
			}
		}

		public static string A12001013 {
			get {
				return Keys.GetString("A12001013");
			}
		}

		public static string A12001014 {
			get {
				return Keys.GetString("A12001014");
			}
		}

		public static string A12001015 {
			get {
				return Keys.GetString("A12001015");
			}
		}

		public static string A12001016 {
			get {
				return Keys.GetString("A12001016");
			}
		}

		public static string A12001017 {
			get {
				return Keys.GetString("A12001017");
			}
		}

		/// <summary>
		/// A12001018 is the last member in this part of AFSMessage. Because the class is partial,
		/// its other parts may declare more members. A property with the same name in another part
		/// is a compile error, so check for that before adding a new code there.
		/// </summary>
		public static string A12001018 {
			get {
				return Keys.GetString("A12001018");
			}
		}
	}
}
