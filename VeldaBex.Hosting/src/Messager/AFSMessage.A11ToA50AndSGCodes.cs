#pragma warning disable 1591
namespace VeldaBex.Hosting.Messager
{
	internal partial class AFSMessage {
		
		/// <summary>
		/// Every property below follows this pattern: a static getter with no setter, whose string
		/// literal is the property's own name, character for character. Keep the two identical when
		/// adding or renaming an entry. Changing only the name alters what callers write, while
		/// changing only the literal alters which entry Keys.GetString is asked for.
		/// </summary>
		public static string A11100133 {
			get {
				// The key is a constant literal, so this text is the only input to the lookup;
				// this class supplies no culture, argument or instance state. What comes back for
				// a key that Keys cannot resolve is decided inside Keys.GetString, not here.
				return Keys.GetString("A11100133");
			}
		}
		
		public static string A11100134 {
			get {
				return Keys.GetString("A11100134");
			}
		}
		
		public static string A11100137 {
			get {
				return Keys.GetString("A11100137");
			}
		}
		
		public static string A11100138 {
			get {
				return Keys.GetString("A11100138");
			}
		}
		
		public static string A11100139 {
			get {
				return Keys.GetString("A11100139");
			}
		}
		
		public static string A11100140 {
			get {
				return Keys.GetString("A11100140");
			}
		}
		
		public static string A11100141 {
			get {
				return Keys.GetString("A11100141");
			}
		}
		
		public static string A11100142 {
			get {
				return Keys.GetString("A11100142");
			}
		}
		
		public static string A11100143 {
			get {
				return Keys.GetString("A11100143");
			}
		}
		
		public static string A11100144 {
			get {
				return Keys.GetString("A11100144");
			}
		}
		
		public static string A11100145 {
			get {
				return Keys.GetString("A11100145");
			}
		}
		
		public static string A11100146 {
			get {
				return Keys.GetString("A11100146");
			}
		}
		
		public static string A11100147 {
			get {
				return Keys.GetString("A11100147");
			}
		}
		
		/// <summary>
		/// Numbers in this run skip values, such as 148 between A11100147 and A11100149. Each
		/// property stands alone, so a gap has no effect on neighbouring lookups, and a new code
		/// can be slotted in at any point.
		/// </summary>
		public static string A11100149 {
			get {
				return Keys.GetString("A11100149");
			}
		}
		
		public static string A11100153 {
			get {
				return Keys.GetString("A11100153");
			}
		}
		
		public static string A11100155 {
			get {
				return Keys.GetString("A11100155");
			}
		}
		
		public static string A11100156 {
			get {
				return Keys.GetString("A11100156");
			}
		}
		
		public static string A11100157 {
			get {
				return Keys.GetString("A11100157");
			}
		}
		
		public static string A11100158 {
			get {
				return Keys.GetString("A11100158");
			}
		}
		
		public static string A11100162 {
			get {
				return Keys.GetString("A11100162");
			}
		}
		
		public static string A11100163 {
			get {
				return Keys.GetString("A11100163");
			}
		}
		
		public static string A11100164 {
			get {
				return Keys.GetString("A11100164");
			}
		}
		
		public static string A11100165 {
			get {
				return Keys.GetString("A11100165");
			}
		}
		
		public static string A11100166 {
			get {
				return Keys.GetString("A11100166");
			}
		}
		
		public static string A11100170 {
			get {
				return Keys.GetString("A11100170");
			}
		}
		
		public static string A11100171 {
			get {
				return Keys.GetString("A11100171");
			}
		}
		
		public static string A11100172 {
			get {
				return Keys.GetString("A11100172");
			}
		}
		
		public static string A11100173 {
			get {
				return Keys.GetString("A11100173");
			}
		}
		
		public static string A11100174 {
			get {
				return Keys.GetString("A11100174");
			}
		}
		
		public static string A11100176 {
			get {
				return Keys.GetString("A11100176");
			}
		}
		
		public static string A11100177 {
			get {
				return Keys.GetString("A11100177");
			}
		}
		
		public static string A11100183 {
			get {
				return Keys.GetString("A11100183");
			}
		}
		
		public static string A11100184 {
			get {
				return Keys.GetString("A11100184");
			}
		}
		
		public static string A11100186 {
			get {
				return Keys.GetString("A11100186");
			}
		}
		
		public static string A11100188 {
			get {
				return Keys.GetString("A11100188");
			}
		}
		
		public static string A11100189 {
			get {
				return Keys.GetString("A11100189");
			}
		}
		
		public static string A11100190 {
			get {
				return Keys.GetString("A11100190");
			}
		}
		
		public static string A11100206 {
			get {
				return Keys.GetString("A11100206");
			}
		}
		
		public static string A11100207 {
			get {
				return Keys.GetString("A11100207");
			}
		}
		
		/// <summary>
		/// A11447701 and A15447701 further down share their last six digits but are separate
		/// properties with separate literal keys. Neither getter reads the other's entry.
		/// </summary>
		public static string A11447701 {
			get {
				return Keys.GetString("A11447701");
			}
		}
		
		public static string A11447702 {
			get {
				return Keys.GetString("A11447702");
			}
		}
		
		/// <summary>
		/// Declaration order here does not follow numeric order: A15901653 comes before A15901652
		/// and A15901651. No member refers to another, so position in the file never changes a
		/// result, and sorting or regrouping members changes no behaviour.
		/// </summary>
		public static string A15901653 {
			get {
				return Keys.GetString("A15901653");
			}
		}
		
		public static string A15901652 {
			get {
				return Keys.GetString("A15901652");
			}
		}
		
		public static string A15901651 {
			get {
				return Keys.GetString("A15901651");
			}
		}
		
		public static string A15901508 {
			get {
				return Keys.GetString("A15901508");
			}
		}
		
		public static string A15901503 {
			get {
				return Keys.GetString("A15901503");
			}
		}
		
		public static string A15901502 {
			get {
				return Keys.GetString("A15901502");
			}
		}
		
		public static string A15901501 {
			get {
				return Keys.GetString("A15901501");
			}
		}
		
		public static string A15901441 {
			get {
				return Keys.GetString("A15901441");
			}
		}
		
		public static string A15901811 {
			get {
				return Keys.GetString("A15901811");
			}
		}
		
		public static string A15901506 {
			get {
				return Keys.GetString("A15901506");
			}
		}
		
		public static string A15901813 {
			get {
				return Keys.GetString("A15901813");
			}
		}
		
		public static string A15901812 {
			get {
				return Keys.GetString("A15901812");
			}
		}
		
		public static string A15901718 {
			get {
				return Keys.GetString("A15901718");
			}
		}
		
		public static string A15901719 {
			get {
				return Keys.GetString("A15901719");
			}
		}
		
		public static string A15901857 {
			get {
				return Keys.GetString("A15901857");
			}
		}
		
		public static string A15901712 {
			get {
				return Keys.GetString("A15901712");
			}
		}
		
		public static string A15901461 {
			get {
				return Keys.GetString("A15901461");
			}
		}
		
		public static string A15901710 {
			get {
				return Keys.GetString("A15901710");
			}
		}
		
		public static string A15901711 {
			get {
				return Keys.GetString("A15901711");
			}
		}
		
		public static string A15901716 {
			get {
				return Keys.GetString("A15901716");
			}
		}
		
		public static string A15901717 {
			get {
				return Keys.GetString("A15901717");
			}
		}
		
		public static string A15901714 {
			get {
				return Keys.GetString("A15901714");
			}
		}
		
		/// <summary>
		/// Member names must be unique across every partial declaration of AFSMessage. Adding a
		/// code here that already exists as a property in another declaration of the class is a
		/// compile error rather than a second lookup.
		/// </summary>
		public static string A15901266 {
			get {
				return Keys.GetString("A15901266");
			}
		}
		
		public static string A15901267 {
			get {
				return Keys.GetString("A15901267");
			}
		}
		
		public static string A15901264 {
			get {
				return Keys.GetString("A15901264");
			}
		}
		
		public static string A15901265 {
			get {
				return Keys.GetString("A15901265");
			}
		}
		
		public static string A15901262 {
			get {
				return Keys.GetString("A15901262");
			}
		}
		
		public static string A15901263 {
			get {
				return Keys.GetString("A15901263");
			}
		}
		
		public static string A15901260 {
			get {
				return Keys.GetString("A15901260");
			}
		}
		
		public static string A15901261 {
			get {
				return Keys.GetString("A15901261");
			}
		}
		
		public static string A15901713 {
			get {
				return Keys.GetString("A15901713");
			}
		}
		
		public static string A15901704 {
			get {
				return Keys.GetString("A15901704");
			}
		}
		
		public static string A15901505 {
			get {
				return Keys.GetString("A15901505");
			}
		}
		
		public static string A15901726 {
			get {
				return Keys.GetString("A15901726");
			}
		}
		
		public static string A15901471 {
			get {
				return Keys.GetString("A15901471");
			}
		}
		
		public static string A15901821 {
			get {
				return Keys.GetString("A15901821");
			}
		}
		
		public static string A15901822 {
			get {
				return Keys.GetString("A15901822");
			}
		}
		
		public static string A15901823 {
			get {
				return Keys.GetString("A15901823");
			}
		}
		
		public static string A15901824 {
			get {
				return Keys.GetString("A15901824");
			}
		}
		
		public static string A15901701 {
			get {
				return Keys.GetString("A15901701");
			}
		}
		
		public static string A15901703 {
			get {
				return Keys.GetString("A15901703");
			}
		}
		
		public static string A15901702 {
			get {
				return Keys.GetString("A15901702");
			}
		}
		
		public static string A15901705 {
			get {
				return Keys.GetString("A15901705");
			}
		}
		
		public static string A15901509 {
			get {
				return Keys.GetString("A15901509");
			}
		}
		
		public static string A15901274 {
			get {
				return Keys.GetString("A15901274");
			}
		}
		
		public static string A15901271 {
			get {
				return Keys.GetString("A15901271");
			}
		}
		
		public static string A15901273 {
			get {
				return Keys.GetString("A15901273");
			}
		}
		
		public static string A15901272 {
			get {
				return Keys.GetString("A15901272");
			}
		}
		
		public static string A15901837 {
			get {
				return Keys.GetString("A15901837");
			}
		}
		
		public static string A15901836 {
			get {
				return Keys.GetString("A15901836");
			}
		}
		
		public static string A15901835 {
			get {
				return Keys.GetString("A15901835");
			}
		}
		
		public static string A15901834 {
			get {
				return Keys.GetString("A15901834");
			}
		}
		
		public static string A15901833 {
			get {
				return Keys.GetString("A15901833");
			}
		}
		
		public static string A15901832 {
			get {
				return Keys.GetString("A15901832");
			}
		}
		
		public static string A15901831 {
			get {
				return Keys.GetString("A15901831");
			}
		}
		
		/// <summary>
		/// Being static, each property is read as, for example, AFSMessage.A15901401, with no
		/// object to construct. This declaration holds no fields and no static constructor, so
		/// first access runs no initialisation from this code.
		/// </summary>
		public static string A15901401 {
			get {
				return Keys.GetString("A15901401");
			}
		}
		
		public static string A15901730 {
			get {
				return Keys.GetString("A15901730");
			}
		}
		
		public static string A15901635 {
			get {
				return Keys.GetString("A15901635");
			}
		}
		
		public static string A15901634 {
			get {
				return Keys.GetString("A15901634");
			}
		}
		
		public static string A15901637 {
			get {
				return Keys.GetString("A15901637");
			}
		}
		
		public static string A15901636 {
			get {
				return Keys.GetString("A15901636");
			}
		}
		
		public static string A15901631 {
			get {
				return Keys.GetString("A15901631");
			}
		}
		
		public static string A15901633 {
			get {
				return Keys.GetString("A15901633");
			}
		}
		
		public static string A15901632 {
			get {
				return Keys.GetString("A15901632");
			}
		}
		
		public static string A15901507 {
			get {
				return Keys.GetString("A15901507");
			}
		}
		
		public static string A15901639 {
			get {
				return Keys.GetString("A15901639");
			}
		}
		
		public static string A15901638 {
			get {
				return Keys.GetString("A15901638");
			}
		}
		
		public static string A15901421 {
			get {
				return Keys.GetString("A15901421");
			}
		}
		
		public static string A15901241 {
			get {
				return Keys.GetString("A15901241");
			}
		}
		
		public static string A15901242 {
			get {
				return Keys.GetString("A15901242");
			}
		}
		
		public static string A15901243 {
			get {
				return Keys.GetString("A15901243");
			}
		}
		
		public static string A15901842 {
			get {
				return Keys.GetString("A15901842");
			}
		}
		
		public static string A15901843 {
			get {
				return Keys.GetString("A15901843");
			}
		}
		
		public static string A15901841 {
			get {
				return Keys.GetString("A15901841");
			}
		}
		
		public static string A15901846 {
			get {
				return Keys.GetString("A15901846");
			}
		}
		
		public static string A15901847 {
			get {
				return Keys.GetString("A15901847");
			}
		}
		
		public static string A15901844 {
			get {
				return Keys.GetString("A15901844");
			}
		}
		
		public static string A15901845 {
			get {
				return Keys.GetString("A15901845");
			}
		}
		
		public static string A15901848 {
			get {
				return Keys.GetString("A15901848");
			}
		}
		
		public static string A15901849 {
			get {
				return Keys.GetString("A15901849");
			}
		}
		
		public static string A15901411 {
			get {
				return Keys.GetString("A15901411");
			}
		}
		
		public static string A15901722 {
			get {
				return Keys.GetString("A15901722");
			}
		}
		
		public static string A15901413 {
			get {
				return Keys.GetString("A15901413");
			}
		}
		
		public static string A15901412 {
			get {
				return Keys.GetString("A15901412");
			}
		}
		
		public static string A15901727 {
			get {
				return Keys.GetString("A15901727");
			}
		}
		
		public static string A15901414 {
			get {
				return Keys.GetString("A15901414");
			}
		}
		
		public static string A15901725 {
			get {
				return Keys.GetString("A15901725");
			}
		}
		
		public static string A15901724 {
			get {
				return Keys.GetString("A15901724");
			}
		}
		
		public static string A15901681 {
			get {
				return Keys.GetString("A15901681");
			}
		}
		
		public static string A15901729 {
			get {
				return Keys.GetString("A15901729");
			}
		}
		
		public static string A15901728 {
			get {
				return Keys.GetString("A15901728");
			}
		}
		
		/// <summary>
		/// Concurrent reads from several threads share no data inside these getters, since each one
		/// works only on its own literal. Any sharing between calls happens within Keys.GetString.
		/// </summary>
		public static string A15901601 {
			get {
				return Keys.GetString("A15901601");
			}
		}
		
		public static string A15901721 {
			get {
				return Keys.GetString("A15901721");
			}
		}
		
		public static string A15901720 {
			get {
				return Keys.GetString("A15901720");
			}
		}
		
		public static string A15901259 {
			get {
				return Keys.GetString("A15901259");
			}
		}
		
		public static string A15901258 {
			get {
				return Keys.GetString("A15901258");
			}
		}
		
		public static string A15901257 {
			get {
				return Keys.GetString("A15901257");
			}
		}
		
		public static string A15901256 {
			get {
				return Keys.GetString("A15901256");
			}
		}
		
		public static string A15901255 {
			get {
				return Keys.GetString("A15901255");
			}
		}
		
		public static string A15901254 {
			get {
				return Keys.GetString("A15901254");
			}
		}
		
		public static string A15901253 {
			get {
				return Keys.GetString("A15901253");
			}
		}
		
		public static string A15901252 {
			get {
				return Keys.GetString("A15901252");
			}
		}
		
		public static string A15901251 {
			get {
				return Keys.GetString("A15901251");
			}
		}
		
		public static string A15901250 {
			get {
				return Keys.GetString("A15901250");
			}
		}
		
		public static string A15901853 {
			get {
				return Keys.GetString("A15901853");
			}
		}
		
		public static string A15901852 {
			get {
				return Keys.GetString("A15901852");
			}
		}
		
		public static string A15901855 {
			get {
				return Keys.GetString("A15901855");
			}
		}
		
		public static string A15901854 {
			get {
				return Keys.GetString("A15901854");
			}
		}
		
		public static string A15901691 {
			get {
				return Keys.GetString("A15901691");
			}
		}
		
		public static string A15901856 {
			get {
				return Keys.GetString("A15901856");
			}
		}
		
		public static string A15901292 {
			get {
				return Keys.GetString("A15901292");
			}
		}
		
		public static string A15901424 {
			get {
				return Keys.GetString("A15901424");
			}
		}
		
		public static string A15901425 {
			get {
				return Keys.GetString("A15901425");
			}
		}
		
		public static string A15901291 {
			get {
				return Keys.GetString("A15901291");
			}
		}
		
		public static string A15901422 {
			get {
				return Keys.GetString("A15901422");
			}
		}
		
		public static string A15901423 {
			get {
				return Keys.GetString("A15901423");
			}
		}
		
		public static string A15901510 {
			get {
				return Keys.GetString("A15901510");
			}
		}
		
		/// <summary>
		/// A15008502 breaks from the A15901 run around it but is handled the same way. The getter
		/// does no parsing of the code, so its prefix or length carries no meaning in this class.
		/// </summary>
		public static string A15008502 {
			get {
				return Keys.GetString("A15008502");
			}
		}
		
		public static string A15901301 {
			get {
				return Keys.GetString("A15901301");
			}
		}
		
		public static string A15901612 {
			get {
				return Keys.GetString("A15901612");
			}
		}
		
		public static string A15901611 {
			get {
				return Keys.GetString("A15901611");
			}
		}
		
		public static string A15901715 {
			get {
				return Keys.GetString("A15901715");
			}
		}
		
		public static string A15901221 {
			get {
				return Keys.GetString("A15901221");
			}
		}
		
		public static string A15901886 {
			get {
				return Keys.GetString("A15901886");
			}
		}
		
		public static string A15901864 {
			get {
				return Keys.GetString("A15901864");
			}
		}
		
		public static string A15901865 {
			get {
				return Keys.GetString("A15901865");
			}
		}
		
		public static string A15901866 {
			get {
				return Keys.GetString("A15901866");
			}
		}
		
		public static string A15901867 {
			get {
				return Keys.GetString("A15901867");
			}
		}
		
		public static string A15901861 {
			get {
				return Keys.GetString("A15901861");
			}
		}
		
		public static string A15901863 {
			get {
				return Keys.GetString("A15901863");
			}
		}
		
		public static string A15901839 {
			get {
				return Keys.GetString("A15901839");
			}
		}
		
		public static string A15901431 {
			get {
				return Keys.GetString("A15901431");
			}
		}
		
		public static string A15901838 {
			get {
				return Keys.GetString("A15901838");
			}
		}
		
		public static string A15901662 {
			get {
				return Keys.GetString("A15901662");
			}
		}
		
		public static string A15901663 {
			get {
				return Keys.GetString("A15901663");
			}
		}
		
		public static string A15901666 {
			get {
				return Keys.GetString("A15901666");
			}
		}
		
		public static string A15901667 {
			get {
				return Keys.GetString("A15901667");
			}
		}
		
		public static string A15901664 {
			get {
				return Keys.GetString("A15901664");
			}
		}
		
		public static string A15901665 {
			get {
				return Keys.GetString("A15901665");
			}
		}
		
		public static string A15901231 {
			get {
				return Keys.GetString("A15901231");
			}
		}
		
		public static string A15901233 {
			get {
				return Keys.GetString("A15901233");
			}
		}
		
		public static string A15901232 {
			get {
				return Keys.GetString("A15901232");
			}
		}
		
		public static string A15901235 {
			get {
				return Keys.GetString("A15901235");
			}
		}
		
		public static string A15901234 {
			get {
				return Keys.GetString("A15901234");
			}
		}
		
		public static string A15901456 {
			get {
				return Keys.GetString("A15901456");
			}
		}
		
		/// <summary>
		/// Returned strings go straight to callers with no trimming, formatting or null check.
		/// Whatever Keys.GetString yields reaches the caller unchanged, and any change in that
		/// result between calls shows up on the next read.
		/// </summary>
		public static string A15901873 {
			get {
				return Keys.GetString("A15901873");
			}
		}
		
		public static string A15901872 {
			get {
				return Keys.GetString("A15901872");
			}
		}
		
		public static string A15901871 {
			get {
				return Keys.GetString("A15901871");
			}
		}
		
		public static string A15901876 {
			get {
				return Keys.GetString("A15901876");
			}
		}
		
		public static string A15901875 {
			get {
				return Keys.GetString("A15901875");
			}
		}
		
		public static string A15901874 {
			get {
				return Keys.GetString("A15901874");
			}
		}
		
		public static string A15901671 {
			get {
				return Keys.GetString("A15901671");
			}
		}
		
		public static string A15901504 {
			get {
				return Keys.GetString("A15901504");
			}
		}
		
		public static string A15901204 {
			get {
				return Keys.GetString("A15901204");
			}
		}
		
		public static string A15901205 {
			get {
				return Keys.GetString("A15901205");
			}
		}
		
		public static string A15901723 {
			get {
				return Keys.GetString("A15901723");
			}
		}
		
		public static string A15901201 {
			get {
				return Keys.GetString("A15901201");
			}
		}
		
		public static string A15901202 {
			get {
				return Keys.GetString("A15901202");
			}
		}
		
		public static string A15901203 {
			get {
				return Keys.GetString("A15901203");
			}
		}
		
		public static string A15901446 {
			get {
				return Keys.GetString("A15901446");
			}
		}
		
		public static string A15901447 {
			get {
				return Keys.GetString("A15901447");
			}
		}
		
		public static string A15901444 {
			get {
				return Keys.GetString("A15901444");
			}
		}
		
		public static string A15901445 {
			get {
				return Keys.GetString("A15901445");
			}
		}
		
		public static string A15901442 {
			get {
				return Keys.GetString("A15901442");
			}
		}
		
		public static string A15901443 {
			get {
				return Keys.GetString("A15901443");
			}
		}
		
		public static string A15901440 {
			get {
				return Keys.GetString("A15901440");
			}
		}
		
		public static string A15901281 {
			get {
				return Keys.GetString("A15901281");
			}
		}
		
		public static string A15901801 {
			get {
				return Keys.GetString("A15901801");
			}
		}
		
		public static string A15901640 {
			get {
				return Keys.GetString("A15901640");
			}
		}
		
		public static string A15901641 {
			get {
				return Keys.GetString("A15901641");
			}
		}
		
		public static string A15901293 {
			get {
				return Keys.GetString("A15901293");
			}
		}
		
		public static string A15901511 {
			get {
				return Keys.GetString("A15901511");
			}
		}
		
		public static string A15901295 {
			get {
				return Keys.GetString("A15901295");
			}
		}
		
		public static string A15901294 {
			get {
				return Keys.GetString("A15901294");
			}
		}
		
		public static string A15901213 {
			get {
				return Keys.GetString("A15901213");
			}
		}
		
		public static string A15901212 {
			get {
				return Keys.GetString("A15901212");
			}
		}
		
		public static string A15901211 {
			get {
				return Keys.GetString("A15901211");
			}
		}
		
		public static string A15901448 {
			get {
				return Keys.GetString("A15901448");
			}
		}
		
		public static string A15901455 {
			get {
				return Keys.GetString("A15901455");
			}
		}
		
		public static string A15901454 {
			get {
				return Keys.GetString("A15901454");
			}
		}
		
		public static string A15901457 {
			get {
				return Keys.GetString("A15901457");
			}
		}
		
		public static string A15901449 {
			get {
				return Keys.GetString("A15901449");
			}
		}
		
		public static string A15901451 {
			get {
				return Keys.GetString("A15901451");
			}
		}
		
		public static string A15901450 {
			get {
				return Keys.GetString("A15901450");
			}
		}
		
		public static string A15901453 {
			get {
				return Keys.GetString("A15901453");
			}
		}
		
		public static string A15901452 {
			get {
				return Keys.GetString("A15901452");
			}
		}
		
		public static string A15901851 {
			get {
				return Keys.GetString("A15901851");
			}
		}
		
		/// <summary>
		/// Keys are passed as text, not numbers. A25020012 reaches Keys.GetString exactly as
		/// written, with its leading letter and zeros as part of the key.
		/// </summary>
		public static string A25020012 {
			get {
				return Keys.GetString("A25020012");
			}
		}
		
		public static string A15447701 {
			get {
				return Keys.GetString("A15447701");
			}
		}
		
		public static string A15447702 {
			get {
				return Keys.GetString("A15447702");
			}
		}
		
		public static string A15901128 {
			get {
				return Keys.GetString("A15901128");
			}
		}
		
		public static string A15901135 {
			get {
				return Keys.GetString("A15901135");
			}
		}
		
		public static string A15901166 {
			get {
				return Keys.GetString("A15901166");
			}
		}
		
		public static string A15901167 {
			get {
				return Keys.GetString("A15901167");
			}
		}
		
		public static string A15901168 {
			get {
				return Keys.GetString("A15901168");
			}
		}
		
		public static string A15901169 {
			get {
				return Keys.GetString("A15901169");
			}
		}
		
		public static string A15901170 {
			get {
				return Keys.GetString("A15901170");
			}
		}
		
		public static string A15901171 {
			get {
				return Keys.GetString("A15901171");
			}
		}
		
		public static string A15901173 {
			get {
				return Keys.GetString("A15901173");
			}
		}
		
		public static string A15901175 {
			get {
				return Keys.GetString("A15901175");
			}
		}
		
		public static string A15901172 {
			get {
				return Keys.GetString("A15901172");
			}
		}
		
		public static string A15901174 {
			get {
				return Keys.GetString("A15901174");
			}
		}
		
		public static string A15901613 {
			get {
				return Keys.GetString("A15901613");
			}
		}
		
		public static string A15901614 {
			get {
				return Keys.GetString("A15901614");
			}
		}
		
		public static string A15901668 {
			get {
				return Keys.GetString("A15901668");
			}
		}
		
		public static string A15901814 {
			get {
				return Keys.GetString("A15901814");
			}
		}
		
		public static string A15901881 {
			get {
				return Keys.GetString("A15901881");
			}
		}
		
		public static string A15901882 {
			get {
				return Keys.GetString("A15901882");
			}
		}
		
		public static string A15901883 {
			get {
				return Keys.GetString("A15901883");
			}
		}
		
		public static string A15901884 {
			get {
				return Keys.GetString("A15901884");
			}
		}
		
		public static string A15901887 {
			get {
				return Keys.GetString("A15901887");
			}
		}
		
		public static string A15901888 {
			get {
				return Keys.GetString("A15901888");
			}
		}
		
		public static string A15901891 {
			get {
				return Keys.GetString("A15901891");
			}
		}
		
		public static string A15901892 {
			get {
				return Keys.GetString("A15901892");
			}
		}
		
		public static string A15901893 {
			get {
				return Keys.GetString("A15901893");
			}
		}
		
		public static string A15901894 {
			get {
				return Keys.GetString("A15901894");
			}
		}
		
		public static string A15901895 {
			get {
				return Keys.GetString("A15901895");
			}
		}
		
		public static string A15901868 {
			get {
				return Keys.GetString("A15901868");
			}
		}
		
		/// <summary>
		/// The A50011 codes run from 001 to 024, with A50011100 placed between 023 and 024. As with
		/// the rest, placement is cosmetic, and each getter resolves only its own literal.
		/// </summary>
		public static string A50011001 {
			get {
				return Keys.GetString("A50011001");
			}
		}
		
		public static string A50011002 {
			get {
				return Keys.GetString("A50011002");
			}
		}
		
		public static string A50011003 {
			get {
				return Keys.GetString("A50011003");
			}
		}
		
		public static string A50011004 {
			get {
				return Keys.GetString("A50011004");
			}
		}
		
		public static string A50011005 {
			get {
				return Keys.GetString("A50011005");
			}
		}
		
		public static string A50011006 {
			get {
				return Keys.GetString("A50011006");
			}
		}
		
		public static string A50011007 {
			get {
				return Keys.GetString("A50011007");
			}
		}
		
		public static string A50011008 {
			get {
				return Keys.GetString("A50011008");
			}
		}
		
		public static string A50011009 {
			get {
				return Keys.GetString("A50011009");
			}
		}
		
		public static string A50011010 {
			get {
				return Keys.GetString("A50011010");
			}
		}
		
		public static string A50011011 {
			get {
				return Keys.GetString("A50011011");
			}
		}
		
		public static string A50011012 {
			get {
				return Keys.GetString("A50011012");
			}
		}
		
		public static string A50011013 {
			get {
				return Keys.GetString("A50011013");
			}
		}
		
		public static string A50011014 {
			get {
				return Keys.GetString("A50011014");
			}
		}
		
		public static string A50011015 {
			get {
				return Keys.GetString("A50011015");
			}
		}
		
		public static string A50011016 {
			get {
				return Keys.GetString("A50011016");
			}
		}
		
		public static string A50011017 {
			get {
				return Keys.GetString("A50011017");
			}
		}
		
		public static string A50011018 {
			get {
				return Keys.GetString("A50011018");
			}
		}
		
		public static string A50011019 {
			get {
				return Keys.GetString("A50011019");
			}
		}
		
		public static string A50011020 {
			get {
				return Keys.GetString("A50011020");
			}
		}
		
		public static string A50011021 {
			get {
				return Keys.GetString("A50011021");
			}
		}
		
		public static string A50011022 {
			get {
				return Keys.GetString("A50011022");
			}
		}
		
		public static string A50011023 {
			get {
				return Keys.GetString("A50011023");
			}
		}
		
		public static string A50011100 {
			get {
				return Keys.GetString("A50011100");
			}
		}
		
		public static string A50011024 {
			get {
				return Keys.GetString("A50011024");
			}
		}
		
		public static string A50012001 {
			get {
				return Keys.GetString("A50012001");
			}
		}
		
		public static string A50012002 {
			get {
				return Keys.GetString("A50012002");
			}
		}
		
		public static string A15901741 {
			get {
				return Keys.GetString("A15901741");
			}
		}
		
		public static string A15901742 {
			get {
				return Keys.GetString("A15901742");
			}
		}
		
		public static string A15901743 {
			get {
				return Keys.GetString("A15901743");
			}
		}
		
		/// <summary>
		/// The SG keys are short, but they go through the same call as the A codes. Only SG1 to
		/// SG10, SG18 and SG20 have properties in this declaration. Code that asks for any other SG
		/// number will not compile against AFSMessage until a property with that name is declared.
		/// </summary>
		public static string SG1 {
			get {
				return Keys.GetString("SG1");
			}
		}
		
		public static string SG2 {
			get {
				return Keys.GetString("SG2");
			}
		}
		
		public static string SG3 {
			get {
				return Keys.GetString("SG3");
			}
		}
		
		public static string SG4 {
			get {
				return Keys.GetString("SG4");
			}
		}
		
		public static string SG5 {
			get {
				return Keys.GetString("SG5");
			}
		}
		
		public static string SG6 {
			get {
				return Keys.GetString("SG6");
			}
		}
		
		public static string SG7 {
			get {
				return Keys.GetString("SG7");
			}
		}
		
		public static string SG8 {
			get {
				return Keys.GetString("SG8");
			}
		}
		
		public static string SG9 {
			get {
				return Keys.GetString("SG9");
			}
		}
		
		/// <summary>
		/// SG10 and SG1 are distinct literals even though one begins with the other. Each getter
		/// hands over its full literal, not a shortened or numeric form.
		/// </summary>
		public static string SG10 {
			get {
				return Keys.GetString("SG10");
			}
		}
		
		public static string SG18 {
			get {
				return Keys.GetString("SG18");
			}
		}
		
		/// <summary>
		/// With no setter, callers cannot replace a message through this class. Changing the text
		/// means changing what Keys.GetString returns for the SG20 key.
		/// </summary>
		public static string SG20 {
			get {
				return Keys.GetString("SG20");
			}
		}
	}
}
#pragma warning restore 1591
