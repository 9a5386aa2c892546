/*
 * Exposes message strings as static read-only properties of the partial AFSMessage class, one
 * property per code. Each getter passes a string literal spelled exactly like its own property
 * name to AFSMessage.Keys.GetString, so callers write AFSMessage.A11100001 instead of passing a
 * key by hand. Nothing is stored here: every read repeats the lookup through the shared
 * AFSMessage.Keys member, and a getter only needs that member to be usable when it runs. The
 * properties are grouped by prefix (A12, A22, A30, A11), but groups are not in numeric order and
 * the numbers skip values inside several groups.
 */
using System.Resources;

namespace VeldaBex.Hosting.Messager
{
	internal partial class AFSMessage
	{
		/// <summary>
		/// Order in the file does not follow numeric order. A12002511 comes first, before the
		/// A120029xx run and the A120026xx and A120027xx runs, and well before the lower-numbered
		/// A12002001 run further down. Find a code by searching for its exact name, not by where
		/// its number would sort.
		/// </summary>
		public static string A12002511
		{
			// The getter has no backing field and no check of its own. Whatever
			// AFSMessage.Keys.GetString returns for the key, or any exception it throws, reaches
			// the caller unchanged on every read.
			get
			{
				// The literal must stay spelled exactly like the property name, and the compiler
				// does not tie the two together. Renaming only the property, or only the string,
				// quietly points the property at a different entry. Traced example: reading
				// AFSMessage.A12002511 evaluates AFSMessage.Keys.GetString("A12002511") and
				// returns that result as is.
				return AFSMessage.Keys.GetString("A12002511");
			}
		}

		/// <summary>
		/// The A120029xx run has properties only for 01, 03, 05 to 08, 10, 14 to 17, 20 and 21. It
		/// skips 02, 04, 09, 11 to 13, 18 and 19. Code that names an unlisted member such as
		/// A12002902 fails at compile time, because the class has no such static property; it does
		/// not fail later during a lookup.
		/// </summary>
		public static string A12002901
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002901");
			}
		}

		public static string A12002903
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002903");
			}
		}

		public static string A12002905
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002905");
			}
		}

		public static string A12002906
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002906");
			}
		}

		public static string A12002907
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002907");
			}
		}

		public static string A12002908
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002908");
			}
		}

		public static string A12002910
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002910");
			}
		}

		public static string A12002914
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002914");
			}
		}

		public static string A12002915
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002915");
			}
		}

		public static string A12002916
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002916");
			}
		}

		public static string A12002917
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002917");
			}
		}

		public static string A12002920
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002920");
			}
		}

		public static string A12002921
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002921");
			}
		}

		/// <summary>
		/// The A120026xx run covers every number from A12002600 to A12002618. When extending it,
		/// check that the new literal matches the new name. A pasted getter that still reads
		/// "A12002618" under the name A12002619 would compile and silently return the 2618 entry.
		/// </summary>
		public static string A12002600
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002600");
			}
		}

		public static string A12002601
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002601");
			}
		}

		public static string A12002602
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002602");
			}
		}

		public static string A12002603
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002603");
			}
		}

		public static string A12002604
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002604");
			}
		}

		public static string A12002605
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002605");
			}
		}

		public static string A12002606
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002606");
			}
		}

		public static string A12002607
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002607");
			}
		}

		public static string A12002608
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002608");
			}
		}

		public static string A12002609
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002609");
			}
		}

		public static string A12002610
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002610");
			}
		}

		public static string A12002611
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002611");
			}
		}

		public static string A12002612
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002612");
			}
		}

		public static string A12002613
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002613");
			}
		}

		public static string A12002614
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002614");
			}
		}

		public static string A12002615
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002615");
			}
		}

		public static string A12002616
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002616");
			}
		}

		public static string A12002617
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002617");
			}
		}

		public static string A12002618
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002618");
			}
		}

		/// <summary>
		/// The A120027xx run covers every number from 00 to 15. These members are properties, not
		/// const fields, so none of them can serve as a compile-time constant. For example, none
		/// can be an attribute argument, a switch case label or a default parameter value.
		/// </summary>
		public static string A12002700
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002700");
			}
		}

		public static string A12002701
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002701");
			}
		}

		public static string A12002702
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002702");
			}
		}

		public static string A12002703
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002703");
			}
		}

		public static string A12002704
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002704");
			}
		}

		public static string A12002705
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002705");
			}
		}

		public static string A12002706
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002706");
			}
		}

		public static string A12002707
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002707");
			}
		}

		public static string A12002708
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002708");
			}
		}

		public static string A12002709
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002709");
			}
		}

		public static string A12002710
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002710");
			}
		}

		public static string A12002711
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002711");
			}
		}

		public static string A12002712
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002712");
			}
		}

		public static string A12002713
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002713");
			}
		}

		public static string A12002714
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002714");
			}
		}

		public static string A12002715
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002715");
			}
		}

		/// <summary>
		/// This run goes from A12002001 through A12002046 with no gaps. It starts at 01, while the
		/// 26xx and 27xx runs above start at 00. It is also placed after those higher-numbered
		/// runs, another case where file order does not match numeric order.
		/// </summary>
		public static string A12002001
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002001");
			}
		}

		public static string A12002002
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002002");
			}
		}

		public static string A12002003
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002003");
			}
		}

		public static string A12002004
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002004");
			}
		}

		public static string A12002005
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002005");
			}
		}

		public static string A12002006
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002006");
			}
		}

		public static string A12002007
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002007");
			}
		}

		public static string A12002008
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002008");
			}
		}

		public static string A12002009
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002009");
			}
		}

		public static string A12002010
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002010");
			}
		}

		public static string A12002011
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002011");
			}
		}

		public static string A12002012
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002012");
			}
		}

		public static string A12002013
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002013");
			}
		}

		public static string A12002014
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002014");
			}
		}

		public static string A12002015
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002015");
			}
		}

		public static string A12002016
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002016");
			}
		}

		public static string A12002017
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002017");
			}
		}

		public static string A12002018
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002018");
			}
		}

		public static string A12002019
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002019");
			}
		}

		public static string A12002020
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002020");
			}
		}

		public static string A12002021
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002021");
			}
		}

		public static string A12002022
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002022");
			}
		}

		public static string A12002023
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002023");
			}
		}

		public static string A12002024
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002024");
			}
		}

		public static string A12002025
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002025");
			}
		}

		public static string A12002026
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002026");
			}
		}

		public static string A12002027
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002027");
			}
		}

		public static string A12002028
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002028");
			}
		}

		public static string A12002029
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002029");
			}
		}

		public static string A12002030
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002030");
			}
		}

		public static string A12002031
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002031");
			}
		}

		public static string A12002032
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002032");
			}
		}

		public static string A12002033
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002033");
			}
		}

		public static string A12002034
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002034");
			}
		}

		public static string A12002035
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002035");
			}
		}

		public static string A12002036
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002036");
			}
		}

		public static string A12002037
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002037");
			}
		}

		public static string A12002038
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002038");
			}
		}

		public static string A12002039
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002039");
			}
		}

		public static string A12002040
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002040");
			}
		}

		public static string A12002041
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002041");
			}
		}

		public static string A12002042
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002042");
			}
		}

		public static string A12002043
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002043");
			}
		}

		public static string A12002044
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002044");
			}
		}

		public static string A12002045
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002045");
			}
		}

		public static string A12002046
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002046");
			}
		}

		/// <summary>
		/// A12002100, A12002101 and A12002200 form a short tail after the 20xx run. The 21xx block
		/// has just 00 and 01, and the 22xx block has only 00.
		/// </summary>
		public static string A12002100
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002100");
			}
		}

		public static string A12002101
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002101");
			}
		}

		public static string A12002200
		{
			get
			{
				return AFSMessage.Keys.GetString("A12002200");
			}
		}

		/// <summary>
		/// These two codes share the A12 prefix but have 4477 where the codes above have 0020. A
		/// search on a prefix such as A12002 will not find them.
		/// </summary>
		public static string A12447701
		{
			get
			{
				return AFSMessage.Keys.GetString("A12447701");
			}
		}

		public static string A12447702
		{
			get
			{
				return AFSMessage.Keys.GetString("A12447702");
			}
		}

		/// <summary>
		/// The A22 group starts here with the A22030 block. That block holds only the suffixes
		/// 0001, 0002, 0011, 0012 and 0034 to 0036, so the numbers jump from 12 straight to 34.
		/// </summary>
		public static string A22030001
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030001");
			}
		}

		public static string A22030002
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030002");
			}
		}

		public static string A22030011
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030011");
			}
		}

		public static string A22030012
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030012");
			}
		}

		public static string A22030034
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030034");
			}
		}

		public static string A22030035
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030035");
			}
		}

		public static string A22030036
		{
			get
			{
				return AFSMessage.Keys.GetString("A22030036");
			}
		}

		/// <summary>
		/// The A22040 block pairs its suffixes as 01/02, 11/12, 21/22, 31/32 and 41/42. It then
		/// runs 51 to 54 and jumps to 56, skipping A22040055.
		/// </summary>
		public static string A22040001
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040001");
			}
		}

		public static string A22040002
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040002");
			}
		}

		public static string A22040011
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040011");
			}
		}

		public static string A22040012
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040012");
			}
		}

		public static string A22040021
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040021");
			}
		}

		public static string A22040022
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040022");
			}
		}

		public static string A22040031
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040031");
			}
		}

		public static string A22040032
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040032");
			}
		}

		public static string A22040041
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040041");
			}
		}

		public static string A22040042
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040042");
			}
		}

		public static string A22040051
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040051");
			}
		}

		public static string A22040052
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040052");
			}
		}

		public static string A22040053
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040053");
			}
		}

		public static string A22040054
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040054");
			}
		}

		public static string A22040056
		{
			get
			{
				return AFSMessage.Keys.GetString("A22040056");
			}
		}

		/// <summary>
		/// The A22060 block comes before the A22050 block further down, even though its number is
		/// higher. Inside it, the suffixes run 01, 02, 11 to 13, 22 to 29, 31, 32, 41, 42, 51, 52
		/// and 61. There is no 21 and no 30.
		/// </summary>
		public static string A22060001
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060001");
			}
		}

		public static string A22060002
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060002");
			}
		}

		public static string A22060011
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060011");
			}
		}

		public static string A22060012
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060012");
			}
		}

		public static string A22060013
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060013");
			}
		}

		/// <summary>
		/// Between A22060013 and A22060022 the numbers skip 14 to 21. A22060022 is the first of an
		/// unbroken stretch that ends at A22060029.
		/// </summary>
		public static string A22060022
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060022");
			}
		}

		public static string A22060023
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060023");
			}
		}

		public static string A22060024
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060024");
			}
		}

		public static string A22060025
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060025");
			}
		}

		public static string A22060026
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060026");
			}
		}

		public static string A22060027
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060027");
			}
		}

		public static string A22060028
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060028");
			}
		}

		public static string A22060029
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060029");
			}
		}

		public static string A22060031
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060031");
			}
		}

		public static string A22060032
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060032");
			}
		}

		public static string A22060041
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060041");
			}
		}

		public static string A22060042
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060042");
			}
		}

		public static string A22060051
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060051");
			}
		}

		public static string A22060052
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060052");
			}
		}

		public static string A22060061
		{
			get
			{
				return AFSMessage.Keys.GetString("A22060061");
			}
		}

		/// <summary>
		/// The A22050 block is placed after the A22060 block. It holds the suffixes 01, 02, 11, 12,
		/// 21 to 23, 31 to 33, 61 and 62. Nothing in the file depends on this order; each property
		/// is reached only by its name.
		/// </summary>
		public static string A22050001
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050001");
			}
		}

		public static string A22050002
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050002");
			}
		}

		public static string A22050011
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050011");
			}
		}

		public static string A22050012
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050012");
			}
		}

		public static string A22050021
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050021");
			}
		}

		public static string A22050022
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050022");
			}
		}

		public static string A22050023
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050023");
			}
		}

		public static string A22050031
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050031");
			}
		}

		public static string A22050032
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050032");
			}
		}

		public static string A22050033
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050033");
			}
		}

		public static string A22050061
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050061");
			}
		}

		public static string A22050062
		{
			get
			{
				return AFSMessage.Keys.GetString("A22050062");
			}
		}

		/// <summary>
		/// The A22070 block covers every number from 0001 to 0006. After it, the group jumps
		/// straight to the A22090 block; no A22080 code is declared in this file.
		/// </summary>
		public static string A22070001
		{
			get
			{
				return AFSMessage.Keys.GetString("A22070001");
			}
		}

		public static string A22070002
		{
			get
			{
				return AFSMessage.Keys.GetString("A22070002");
			}
		}

		public static string A22070003
		{
			get
			{
				return AFSMessage.Keys.GetString("A22070003");
			}
		}

		public static string A22070004
		{
			get
			{
				return AFSMessage.Keys.GetString("A22070004");
			}
		}

		public static string A22070005
		{
			get
			{
				return AFSMessage.Keys.GetString("A22070005");
			}
		}

		public static string A22070006
		{
			get
			{
				return AFSMessage.Keys.GetString("A22070006");
			}
		}

		/// <summary>
		/// The A22090 block covers every number from 0001 to 0005 and ends the A22 group. Like
		/// every other getter here, these go through the same AFSMessage.Keys member, so any change
		/// to how that member looks up keys changes the result of every property at once.
		/// </summary>
		public static string A22090001
		{
			get
			{
				return AFSMessage.Keys.GetString("A22090001");
			}
		}

		public static string A22090002
		{
			get
			{
				return AFSMessage.Keys.GetString("A22090002");
			}
		}

		public static string A22090003
		{
			get
			{
				return AFSMessage.Keys.GetString("A22090003");
			}
		}

		public static string A22090004
		{
			get
			{
				return AFSMessage.Keys.GetString("A22090004");
			}
		}

		public static string A22090005
		{
			get
			{
				return AFSMessage.Keys.GetString("A22090005");
			}
		}

		/// <summary>
		/// The A30 group starts with A30805000 to A30805005. The rest of the A30805 run, 006 to
		/// 009, comes after the A30906 block below rather than straight after this one.
		/// </summary>
		public static string A30805000
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805000");
			}
		}

		public static string A30805001
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805001");
			}
		}

		public static string A30805002
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805002");
			}
		}

		public static string A30805003
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805003");
			}
		}

		public static string A30805004
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805004");
			}
		}

		public static string A30805005
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805005");
			}
		}

		/// <summary>
		/// The three A30906 codes, 001 to 003, sit in the middle of the A30805 run, splitting it
		/// between 005 and 006. A search for A30805 therefore finds matches on both sides of this
		/// block.
		/// </summary>
		public static string A30906001
		{
			get
			{
				return AFSMessage.Keys.GetString("A30906001");
			}
		}

		public static string A30906002
		{
			get
			{
				return AFSMessage.Keys.GetString("A30906002");
			}
		}

		public static string A30906003
		{
			get
			{
				return AFSMessage.Keys.GetString("A30906003");
			}
		}

		/// <summary>
		/// The A30805 run resumes here at 006 and ends at 009. With the first part above, A30805
		/// covers 000 through 009 with no gaps.
		/// </summary>
		public static string A30805006
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805006");
			}
		}

		public static string A30805007
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805007");
			}
		}

		public static string A30805008
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805008");
			}
		}

		public static string A30805009
		{
			get
			{
				return AFSMessage.Keys.GetString("A30805009");
			}
		}

		/// <summary>
		/// The A11 group starts here and is the longest run in the file, from A11100000 to
		/// A11100132. It contains several skipped numbers, noted where each one occurs. The first
		/// eleven codes, 000 to 010, have no gaps.
		/// </summary>
		public static string A11100000
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100000");
			}
		}

		public static string A11100001
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100001");
			}
		}

		public static string A11100002
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100002");
			}
		}

		public static string A11100003
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100003");
			}
		}

		public static string A11100004
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100004");
			}
		}

		public static string A11100005
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100005");
			}
		}

		public static string A11100006
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100006");
			}
		}

		public static string A11100007
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100007");
			}
		}

		public static string A11100008
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100008");
			}
		}

		public static string A11100009
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100009");
			}
		}

		public static string A11100010
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100010");
			}
		}

		/// <summary>
		/// The numbering goes from A11100010 straight to A11100012. The class has no A11100011
		/// member, so a reference to that name is rejected by the compiler.
		/// </summary>
		public static string A11100012
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100012");
			}
		}

		public static string A11100013
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100013");
			}
		}

		public static string A11100014
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100014");
			}
		}

		public static string A11100015
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100015");
			}
		}

		public static string A11100016
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100016");
			}
		}

		public static string A11100017
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100017");
			}
		}

		public static string A11100018
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100018");
			}
		}

		public static string A11100019
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100019");
			}
		}

		public static string A11100020
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100020");
			}
		}

		public static string A11100021
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100021");
			}
		}

		public static string A11100022
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100022");
			}
		}

		public static string A11100023
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100023");
			}
		}

		public static string A11100024
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100024");
			}
		}

		public static string A11100025
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100025");
			}
		}

		public static string A11100026
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100026");
			}
		}

		public static string A11100027
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100027");
			}
		}

		public static string A11100028
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100028");
			}
		}

		public static string A11100029
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100029");
			}
		}

		public static string A11100030
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100030");
			}
		}

		public static string A11100031
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100031");
			}
		}

		public static string A11100032
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100032");
			}
		}

		public static string A11100033
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100033");
			}
		}

		public static string A11100034
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100034");
			}
		}

		public static string A11100035
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100035");
			}
		}

		public static string A11100036
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100036");
			}
		}

		public static string A11100037
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100037");
			}
		}

		public static string A11100038
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100038");
			}
		}

		public static string A11100039
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100039");
			}
		}

		public static string A11100040
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100040");
			}
		}

		public static string A11100041
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100041");
			}
		}

		public static string A11100042
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100042");
			}
		}

		public static string A11100043
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100043");
			}
		}

		public static string A11100044
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100044");
			}
		}

		public static string A11100045
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100045");
			}
		}

		public static string A11100046
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100046");
			}
		}

		public static string A11100047
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100047");
			}
		}

		public static string A11100048
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100048");
			}
		}

		public static string A11100049
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100049");
			}
		}

		public static string A11100050
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100050");
			}
		}

		public static string A11100051
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100051");
			}
		}

		public static string A11100052
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100052");
			}
		}

		public static string A11100053
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100053");
			}
		}

		public static string A11100054
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100054");
			}
		}

		public static string A11100055
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100055");
			}
		}

		/// <summary>
		/// A11100056 is skipped: the sequence goes from 055 to 057 and then continues without a
		/// break to 063.
		/// </summary>
		public static string A11100057
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100057");
			}
		}

		public static string A11100058
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100058");
			}
		}

		public static string A11100059
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100059");
			}
		}

		public static string A11100060
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100060");
			}
		}

		public static string A11100061
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100061");
			}
		}

		public static string A11100062
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100062");
			}
		}

		public static string A11100063
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100063");
			}
		}

		/// <summary>
		/// The numbering jumps from A11100063 to A11100070, skipping 064 to 069. From 070 it
		/// continues without a break up to 107.
		/// </summary>
		public static string A11100070
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100070");
			}
		}

		public static string A11100071
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100071");
			}
		}

		public static string A11100072
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100072");
			}
		}

		public static string A11100073
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100073");
			}
		}

		public static string A11100074
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100074");
			}
		}

		public static string A11100075
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100075");
			}
		}

		public static string A11100076
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100076");
			}
		}

		public static string A11100077
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100077");
			}
		}

		public static string A11100078
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100078");
			}
		}

		public static string A11100079
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100079");
			}
		}

		public static string A11100080
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100080");
			}
		}

		public static string A11100081
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100081");
			}
		}

		public static string A11100082
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100082");
			}
		}

		public static string A11100083
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100083");
			}
		}

		public static string A11100084
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100084");
			}
		}

		public static string A11100085
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100085");
			}
		}

		public static string A11100086
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100086");
			}
		}

		public static string A11100087
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100087");
			}
		}

		public static string A11100088
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100088");
			}
		}

		public static string A11100089
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100089");
			}
		}

		public static string A11100090
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100090");
			}
		}

		public static string A11100091
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100091");
			}
		}

		public static string A11100092
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100092");
			}
		}

		public static string A11100093
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100093");
			}
		}

		public static string A11100094
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100094");
			}
		}

		public static string A11100095
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100095");
			}
		}

		public static string A11100096
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100096");
			}
		}

		public static string A11100097
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100097");
			}
		}

		public static string A11100098
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100098");
			}
		}

		public static string A11100099
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100099");
			}
		}

		public static string A11100100
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100100");
			}
		}

		public static string A11100101
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100101");
			}
		}

		public static string A11100102
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100102");
			}
		}

		public static string A11100103
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100103");
			}
		}

		public static string A11100104
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100104");
			}
		}

		public static string A11100105
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100105");
			}
		}

		public static string A11100106
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100106");
			}
		}

		public static string A11100107
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100107");
			}
		}

		/// <summary>
		/// A11100108 is skipped: the sequence goes from 107 to 109.
		/// </summary>
		public static string A11100109
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100109");
			}
		}

		public static string A11100110
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100110");
			}
		}

		public static string A11100111
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100111");
			}
		}

		public static string A11100112
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100112");
			}
		}

		/// <summary>
		/// A11100113 is skipped: the sequence goes from 112 to 114 and then runs without a break to
		/// 125.
		/// </summary>
		public static string A11100114
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100114");
			}
		}

		public static string A11100115
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100115");
			}
		}

		public static string A11100116
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100116");
			}
		}

		public static string A11100117
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100117");
			}
		}

		public static string A11100118
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100118");
			}
		}

		public static string A11100119
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100119");
			}
		}

		public static string A11100120
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100120");
			}
		}

		public static string A11100121
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100121");
			}
		}

		public static string A11100122
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100122");
			}
		}

		public static string A11100123
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100123");
			}
		}

		public static string A11100124
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100124");
			}
		}

		public static string A11100125
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100125");
			}
		}

		/// <summary>
		/// A11100126 is skipped: the sequence goes from 125 to 127 and then runs without a break to
		/// this file's last code.
		/// </summary>
		public static string A11100127
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100127");
			}
		}

		public static string A11100128
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100128");
			}
		}

		public static string A11100129
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100129");
			}
		}

		public static string A11100130
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100130");
			}
		}

		public static string A11100131
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100131");
			}
		}

		/// <summary>
		/// A11100132 is the last property in the file. A new code can go after it using the same
		/// getter shape with a matching literal. Nothing else in this file lists the codes, so no
		/// table or array here needs to change when one is added.
		/// </summary>
		public static string A11100132
		{
			get
			{
				return AFSMessage.Keys.GetString("A11100132");
			}
		}
	}
}
