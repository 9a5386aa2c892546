/*
 * Turns message codes into static string properties on the internal partial AFSMessage class, so
 * callers name a code as a member instead of typing its key string. Each getter passes a string
 * literal spelled exactly like its own property name to Keys.GetString and returns what that call
 * gives back, unchanged. The file declares no fields and keeps no state, so the properties are
 * independent of each other and can be read in any order, any number of times. A misspelt code in
 * calling code fails to compile, because no property of that name exists.
 */
namespace VeldaBex.Shared.MessageTranslator
{
	internal partial class AFSMessage
	{
		/// <summary>
		/// The property is public, but the class containing it is internal, so C# limits its reach
		/// to this assembly and others granted internal access. The A111 codes in this first run
		/// are listed in rising numeric order.
		/// </summary>
		public static string A11100138
		{
			// The literal must match the property name character for character, since it is the
			// only link between the member and the key that is looked up. Nothing here caches the
			// result, so each read makes a new Keys.GetString call.
			get { return Keys.GetString("A11100138"); }
		}

		public static string A11100139
		{
			get { return Keys.GetString("A11100139"); }
		}

		public static string A11100140
		{
			get { return Keys.GetString("A11100140"); }
		}

		public static string A11100141
		{
			get { return Keys.GetString("A11100141"); }
		}

		public static string A11100142
		{
			get { return Keys.GetString("A11100142"); }
		}

		public static string A11100143
		{
			get { return Keys.GetString("A11100143"); }
		}

		public static string A11100144
		{
			get { return Keys.GetString("A11100144"); }
		}

		public static string A11100145
		{
			get { return Keys.GetString("A11100145"); }
		}

		public static string A11100146
		{
			get { return Keys.GetString("A11100146"); }
		}

		public static string A11100147
		{
			get { return Keys.GetString("A11100147"); }
		}

		public static string A11100149
		{
			get { return Keys.GetString("A11100149"); }
		}

		public static string A11100153
		{
			get { return Keys.GetString("A11100153"); }
		}

		public static string A11100155
		{
			get { return Keys.GetString("A11100155"); }
		}

		public static string A11100156
		{
			get { return Keys.GetString("A11100156"); }
		}

		public static string A11100157
		{
			get { return Keys.GetString("A11100157"); }
		}

		public static string A11100158
		{
			get { return Keys.GetString("A11100158"); }
		}

		public static string A11100162
		{
			get { return Keys.GetString("A11100162"); }
		}

		public static string A11100163
		{
			get { return Keys.GetString("A11100163"); }
		}

		public static string A11100164
		{
			get { return Keys.GetString("A11100164"); }
		}

		public static string A11100165
		{
			get { return Keys.GetString("A11100165"); }
		}

		public static string A11100166
		{
			get { return Keys.GetString("A11100166"); }
		}

		public static string A11100170
		{
			get { return Keys.GetString("A11100170"); }
		}

		public static string A11100171
		{
			get { return Keys.GetString("A11100171"); }
		}

		public static string A11100172
		{
			get { return Keys.GetString("A11100172"); }
		}

		public static string A11100173
		{
			get { return Keys.GetString("A11100173"); }
		}

		public static string A11100174
		{
			get { return Keys.GetString("A11100174"); }
		}

		public static string A11100176
		{
			get { return Keys.GetString("A11100176"); }
		}

		public static string A11100177
		{
			get { return Keys.GetString("A11100177"); }
		}

		public static string A11100183
		{
			get { return Keys.GetString("A11100183"); }
		}

		public static string A11100184
		{
			get { return Keys.GetString("A11100184"); }
		}

		public static string A11100186
		{
			get { return Keys.GetString("A11100186"); }
		}

		public static string A11100188
		{
			get { return Keys.GetString("A11100188"); }
		}

		public static string A11100189
		{
			get { return Keys.GetString("A11100189"); }
		}

		public static string A11100190
		{
			get { return Keys.GetString("A11100190"); }
		}

		public static string A11100206
		{
			get { return Keys.GetString("A11100206"); }
		}

		public static string A11100207
		{
			get { return Keys.GetString("A11100207"); }
		}

		/// <summary>
		/// From here the A159 codes are not in numeric order. The position of a property has no
		/// effect on its result, because lookup goes only by the literal inside the getter. A new
		/// entry can therefore go anywhere, as long as its name is unique across every declaration
		/// of AFSMessage, since C# rejects two members with the same name in different parts of a
		/// partial class.
		/// </summary>
		public static string A15901653
		{
			// Same pattern as the A111 run: the key literal equals the property name, and the
			// value is whatever Keys.GetString returns for it on this read.
			get { return Keys.GetString("A15901653"); }
		}

		public static string A15901652
		{
			get { return Keys.GetString("A15901652"); }
		}

		public static string A15901651
		{
			get { return Keys.GetString("A15901651"); }
		}

		public static string A15901508
		{
			get { return Keys.GetString("A15901508"); }
		}

		public static string A15901503
		{
			get { return Keys.GetString("A15901503"); }
		}

		public static string A15901502
		{
			get { return Keys.GetString("A15901502"); }
		}

		public static string A15901501
		{
			get { return Keys.GetString("A15901501"); }
		}

		public static string A15901441
		{
			get { return Keys.GetString("A15901441"); }
		}

		public static string A15901811
		{
			get { return Keys.GetString("A15901811"); }
		}

		public static string A15901506
		{
			get { return Keys.GetString("A15901506"); }
		}

		public static string A15901813
		{
			get { return Keys.GetString("A15901813"); }
		}

		public static string A15901812
		{
			get { return Keys.GetString("A15901812"); }
		}

		public static string A15901895
		{
			get { return Keys.GetString("A15901895"); }
		}

		public static string A15901894
		{
			get { return Keys.GetString("A15901894"); }
		}

		public static string A15901718
		{
			get { return Keys.GetString("A15901718"); }
		}

		public static string A15901719
		{
			get { return Keys.GetString("A15901719"); }
		}

		public static string A15901891
		{
			get { return Keys.GetString("A15901891"); }
		}

		public static string A15901857
		{
			get { return Keys.GetString("A15901857"); }
		}

		public static string A15901893
		{
			get { return Keys.GetString("A15901893"); }
		}

		public static string A15901892
		{
			get { return Keys.GetString("A15901892"); }
		}

		public static string A15901712
		{
			get { return Keys.GetString("A15901712"); }
		}

		public static string A15901461
		{
			get { return Keys.GetString("A15901461"); }
		}

		public static string A15901710
		{
			get { return Keys.GetString("A15901710"); }
		}

		public static string A15901711
		{
			get { return Keys.GetString("A15901711"); }
		}

		public static string A15901716
		{
			get { return Keys.GetString("A15901716"); }
		}

		public static string A15901717
		{
			get { return Keys.GetString("A15901717"); }
		}

		public static string A15901714
		{
			get { return Keys.GetString("A15901714"); }
		}

		/// <summary>
		/// The A1590126x codes come in pairs in descending order (66/67, 64/65, 62/63, 60/61). They
		/// are still separate members with separate literals, so reordering or regrouping them
		/// changes nothing a caller sees.
		/// </summary>
		public static string A15901266
		{
			get { return Keys.GetString("A15901266"); }
		}

		public static string A15901267
		{
			get { return Keys.GetString("A15901267"); }
		}

		public static string A15901264
		{
			get { return Keys.GetString("A15901264"); }
		}

		public static string A15901265
		{
			get { return Keys.GetString("A15901265"); }
		}

		public static string A15901262
		{
			get { return Keys.GetString("A15901262"); }
		}

		public static string A15901263
		{
			get { return Keys.GetString("A15901263"); }
		}

		public static string A15901260
		{
			get { return Keys.GetString("A15901260"); }
		}

		public static string A15901261
		{
			get { return Keys.GetString("A15901261"); }
		}

		public static string A15901713
		{
			get { return Keys.GetString("A15901713"); }
		}

		public static string A15901704
		{
			get { return Keys.GetString("A15901704"); }
		}

		public static string A15901505
		{
			get { return Keys.GetString("A15901505"); }
		}

		public static string A15901726
		{
			get { return Keys.GetString("A15901726"); }
		}

		public static string A15901471
		{
			get { return Keys.GetString("A15901471"); }
		}

		public static string A15901821
		{
			get { return Keys.GetString("A15901821"); }
		}

		public static string A15901822
		{
			get { return Keys.GetString("A15901822"); }
		}

		public static string A15901823
		{
			get { return Keys.GetString("A15901823"); }
		}

		public static string A15901824
		{
			get { return Keys.GetString("A15901824"); }
		}

		public static string A15901701
		{
			get { return Keys.GetString("A15901701"); }
		}

		public static string A15901703
		{
			get { return Keys.GetString("A15901703"); }
		}

		public static string A15901702
		{
			get { return Keys.GetString("A15901702"); }
		}

		public static string A15901705
		{
			get { return Keys.GetString("A15901705"); }
		}

		public static string A15901509
		{
			get { return Keys.GetString("A15901509"); }
		}

		public static string A15901274
		{
			get { return Keys.GetString("A15901274"); }
		}

		public static string A15901271
		{
			get { return Keys.GetString("A15901271"); }
		}

		public static string A15901273
		{
			get { return Keys.GetString("A15901273"); }
		}

		public static string A15901272
		{
			get { return Keys.GetString("A15901272"); }
		}

		public static string A15901837
		{
			get { return Keys.GetString("A15901837"); }
		}

		public static string A15901836
		{
			get { return Keys.GetString("A15901836"); }
		}

		public static string A15901835
		{
			get { return Keys.GetString("A15901835"); }
		}

		public static string A15901834
		{
			get { return Keys.GetString("A15901834"); }
		}

		public static string A15901833
		{
			get { return Keys.GetString("A15901833"); }
		}

		public static string A15901832
		{
			get { return Keys.GetString("A15901832"); }
		}

		public static string A15901831
		{
			get { return Keys.GetString("A15901831"); }
		}

		public static string A15901401
		{
			get { return Keys.GetString("A15901401"); }
		}

		public static string A15901730
		{
			get { return Keys.GetString("A15901730"); }
		}

		public static string A15901635
		{
			get { return Keys.GetString("A15901635"); }
		}

		public static string A15901634
		{
			get { return Keys.GetString("A15901634"); }
		}

		public static string A15901637
		{
			get { return Keys.GetString("A15901637"); }
		}

		public static string A15901636
		{
			get { return Keys.GetString("A15901636"); }
		}

		public static string A15901631
		{
			get { return Keys.GetString("A15901631"); }
		}

		public static string A15901633
		{
			get { return Keys.GetString("A15901633"); }
		}

		public static string A15901632
		{
			get { return Keys.GetString("A15901632"); }
		}

		public static string A15901507
		{
			get { return Keys.GetString("A15901507"); }
		}

		public static string A15901639
		{
			get { return Keys.GetString("A15901639"); }
		}

		public static string A15901638
		{
			get { return Keys.GetString("A15901638"); }
		}

		public static string A15901421
		{
			get { return Keys.GetString("A15901421"); }
		}

		public static string A15901241
		{
			get { return Keys.GetString("A15901241"); }
		}

		public static string A15901242
		{
			get { return Keys.GetString("A15901242"); }
		}

		public static string A15901243
		{
			get { return Keys.GetString("A15901243"); }
		}

		public static string A15901161
		{
			get { return Keys.GetString("A15901161"); }
		}

		public static string A15901163
		{
			get { return Keys.GetString("A15901163"); }
		}

		public static string A15901162
		{
			get { return Keys.GetString("A15901162"); }
		}

		public static string A15901165
		{
			get { return Keys.GetString("A15901165"); }
		}

		public static string A15901164
		{
			get { return Keys.GetString("A15901164"); }
		}

		public static string A15901842
		{
			get { return Keys.GetString("A15901842"); }
		}

		public static string A15901843
		{
			get { return Keys.GetString("A15901843"); }
		}

		public static string A15901841
		{
			get { return Keys.GetString("A15901841"); }
		}

		public static string A15901846
		{
			get { return Keys.GetString("A15901846"); }
		}

		public static string A15901847
		{
			get { return Keys.GetString("A15901847"); }
		}

		public static string A15901844
		{
			get { return Keys.GetString("A15901844"); }
		}

		public static string A15901845
		{
			get { return Keys.GetString("A15901845"); }
		}

		public static string A15901848
		{
			get { return Keys.GetString("A15901848"); }
		}

		public static string A15901849
		{
			get { return Keys.GetString("A15901849"); }
		}

		public static string A15901411
		{
			get { return Keys.GetString("A15901411"); }
		}

		public static string A15901722
		{
			get { return Keys.GetString("A15901722"); }
		}

		public static string A15901413
		{
			get { return Keys.GetString("A15901413"); }
		}

		public static string A15901412
		{
			get { return Keys.GetString("A15901412"); }
		}

		public static string A15901727
		{
			get { return Keys.GetString("A15901727"); }
		}

		public static string A15901414
		{
			get { return Keys.GetString("A15901414"); }
		}

		public static string A15901725
		{
			get { return Keys.GetString("A15901725"); }
		}

		public static string A15901724
		{
			get { return Keys.GetString("A15901724"); }
		}

		public static string A15901681
		{
			get { return Keys.GetString("A15901681"); }
		}

		public static string A15901729
		{
			get { return Keys.GetString("A15901729"); }
		}

		public static string A15901728
		{
			get { return Keys.GetString("A15901728"); }
		}

		public static string A15901601
		{
			get { return Keys.GetString("A15901601"); }
		}

		public static string A15901721
		{
			get { return Keys.GetString("A15901721"); }
		}

		public static string A15901720
		{
			get { return Keys.GetString("A15901720"); }
		}

		public static string A15901259
		{
			get { return Keys.GetString("A15901259"); }
		}

		public static string A15901258
		{
			get { return Keys.GetString("A15901258"); }
		}

		public static string A15901257
		{
			get { return Keys.GetString("A15901257"); }
		}

		public static string A15901256
		{
			get { return Keys.GetString("A15901256"); }
		}

		public static string A15901255
		{
			get { return Keys.GetString("A15901255"); }
		}

		public static string A15901254
		{
			get { return Keys.GetString("A15901254"); }
		}

		public static string A15901253
		{
			get { return Keys.GetString("A15901253"); }
		}

		public static string A15901252
		{
			get { return Keys.GetString("A15901252"); }
		}

		public static string A15901251
		{
			get { return Keys.GetString("A15901251"); }
		}

		public static string A15901250
		{
			get { return Keys.GetString("A15901250"); }
		}

		public static string A15901853
		{
			get { return Keys.GetString("A15901853"); }
		}

		public static string A15901852
		{
			get { return Keys.GetString("A15901852"); }
		}

		public static string A15901855
		{
			get { return Keys.GetString("A15901855"); }
		}

		public static string A15901854
		{
			get { return Keys.GetString("A15901854"); }
		}

		public static string A15901691
		{
			get { return Keys.GetString("A15901691"); }
		}

		public static string A15901856
		{
			get { return Keys.GetString("A15901856"); }
		}

		public static string A15901292
		{
			get { return Keys.GetString("A15901292"); }
		}

		public static string A15901424
		{
			get { return Keys.GetString("A15901424"); }
		}

		public static string A15901425
		{
			get { return Keys.GetString("A15901425"); }
		}

		public static string A15901291
		{
			get { return Keys.GetString("A15901291"); }
		}

		public static string A15901422
		{
			get { return Keys.GetString("A15901422"); }
		}

		public static string A15901423
		{
			get { return Keys.GetString("A15901423"); }
		}

		public static string A15901510
		{
			get { return Keys.GetString("A15901510"); }
		}

		/// <summary>
		/// A15008502 sits among the A15901 codes but has a different prefix, and it is the only
		/// A150 code in this run. Its getter follows the same rule: the name and the literal must
		/// stay identical, or the property will look up a key that its name does not suggest.
		/// </summary>
		public static string A15008502
		{
			get { return Keys.GetString("A15008502"); }
		}

		public static string A15901301
		{
			get { return Keys.GetString("A15901301"); }
		}

		public static string A15901612
		{
			get { return Keys.GetString("A15901612"); }
		}

		public static string A15901611
		{
			get { return Keys.GetString("A15901611"); }
		}

		public static string A15901715
		{
			get { return Keys.GetString("A15901715"); }
		}

		public static string A15901221
		{
			get { return Keys.GetString("A15901221"); }
		}

		public static string A15901886
		{
			get { return Keys.GetString("A15901886"); }
		}

		public static string A15901864
		{
			get { return Keys.GetString("A15901864"); }
		}

		public static string A15901865
		{
			get { return Keys.GetString("A15901865"); }
		}

		public static string A15901866
		{
			get { return Keys.GetString("A15901866"); }
		}

		public static string A15901867
		{
			get { return Keys.GetString("A15901867"); }
		}

		public static string A15901861
		{
			get { return Keys.GetString("A15901861"); }
		}

		public static string A15901863
		{
			get { return Keys.GetString("A15901863"); }
		}

		public static string A15901887
		{
			get { return Keys.GetString("A15901887"); }
		}

		public static string A15901839
		{
			get { return Keys.GetString("A15901839"); }
		}

		public static string A15901431
		{
			get { return Keys.GetString("A15901431"); }
		}

		public static string A15901838
		{
			get { return Keys.GetString("A15901838"); }
		}

		public static string A15901883
		{
			get { return Keys.GetString("A15901883"); }
		}

		public static string A15901662
		{
			get { return Keys.GetString("A15901662"); }
		}

		public static string A15901663
		{
			get { return Keys.GetString("A15901663"); }
		}

		public static string A15901666
		{
			get { return Keys.GetString("A15901666"); }
		}

		public static string A15901667
		{
			get { return Keys.GetString("A15901667"); }
		}

		public static string A15901664
		{
			get { return Keys.GetString("A15901664"); }
		}

		public static string A15901665
		{
			get { return Keys.GetString("A15901665"); }
		}

		public static string A15901884
		{
			get { return Keys.GetString("A15901884"); }
		}

		public static string A15901231
		{
			get { return Keys.GetString("A15901231"); }
		}

		public static string A15901233
		{
			get { return Keys.GetString("A15901233"); }
		}

		public static string A15901232
		{
			get { return Keys.GetString("A15901232"); }
		}

		public static string A15901235
		{
			get { return Keys.GetString("A15901235"); }
		}

		public static string A15901234
		{
			get { return Keys.GetString("A15901234"); }
		}

		public static string A15901456
		{
			get { return Keys.GetString("A15901456"); }
		}

		public static string A15901873
		{
			get { return Keys.GetString("A15901873"); }
		}

		public static string A15901872
		{
			get { return Keys.GetString("A15901872"); }
		}

		public static string A15901871
		{
			get { return Keys.GetString("A15901871"); }
		}

		public static string A15901876
		{
			get { return Keys.GetString("A15901876"); }
		}

		public static string A15901875
		{
			get { return Keys.GetString("A15901875"); }
		}

		public static string A15901874
		{
			get { return Keys.GetString("A15901874"); }
		}

		public static string A15901671
		{
			get { return Keys.GetString("A15901671"); }
		}

		public static string A15901888
		{
			get { return Keys.GetString("A15901888"); }
		}

		public static string A15901504
		{
			get { return Keys.GetString("A15901504"); }
		}

		public static string A15901204
		{
			get { return Keys.GetString("A15901204"); }
		}

		public static string A15901205
		{
			get { return Keys.GetString("A15901205"); }
		}

		public static string A15901723
		{
			get { return Keys.GetString("A15901723"); }
		}

		public static string A15901201
		{
			get { return Keys.GetString("A15901201"); }
		}

		public static string A15901202
		{
			get { return Keys.GetString("A15901202"); }
		}

		public static string A15901203
		{
			get { return Keys.GetString("A15901203"); }
		}

		public static string A15901446
		{
			get { return Keys.GetString("A15901446"); }
		}

		public static string A15901447
		{
			get { return Keys.GetString("A15901447"); }
		}

		public static string A15901444
		{
			get { return Keys.GetString("A15901444"); }
		}

		public static string A15901445
		{
			get { return Keys.GetString("A15901445"); }
		}

		public static string A15901442
		{
			get { return Keys.GetString("A15901442"); }
		}

		public static string A15901443
		{
			get { return Keys.GetString("A15901443"); }
		}

		public static string A15901440
		{
			get { return Keys.GetString("A15901440"); }
		}

		/// <summary>
		/// Renaming a property here without also changing its literal still compiles, but callers
		/// then get the text for the old key under the new name. Both places must change together.
		/// </summary>
		public static string A15901281
		{
			get { return Keys.GetString("A15901281"); }
		}

		public static string A15901801
		{
			get { return Keys.GetString("A15901801"); }
		}

		public static string A15901640
		{
			get { return Keys.GetString("A15901640"); }
		}

		public static string A15901641
		{
			get { return Keys.GetString("A15901641"); }
		}

		public static string A15901293
		{
			get { return Keys.GetString("A15901293"); }
		}

		public static string A15901511
		{
			get { return Keys.GetString("A15901511"); }
		}

		public static string A15901295
		{
			get { return Keys.GetString("A15901295"); }
		}

		public static string A15901294
		{
			get { return Keys.GetString("A15901294"); }
		}

		public static string A15901213
		{
			get { return Keys.GetString("A15901213"); }
		}

		public static string A15901212
		{
			get { return Keys.GetString("A15901212"); }
		}

		public static string A15901211
		{
			get { return Keys.GetString("A15901211"); }
		}

		public static string A15901882
		{
			get { return Keys.GetString("A15901882"); }
		}

		public static string A15901448
		{
			get { return Keys.GetString("A15901448"); }
		}

		public static string A15901881
		{
			get { return Keys.GetString("A15901881"); }
		}

		public static string A15901455
		{
			get { return Keys.GetString("A15901455"); }
		}

		public static string A15901454
		{
			get { return Keys.GetString("A15901454"); }
		}

		public static string A15901457
		{
			get { return Keys.GetString("A15901457"); }
		}

		public static string A15901449
		{
			get { return Keys.GetString("A15901449"); }
		}

		public static string A15901451
		{
			get { return Keys.GetString("A15901451"); }
		}

		public static string A15901450
		{
			get { return Keys.GetString("A15901450"); }
		}

		public static string A15901453
		{
			get { return Keys.GetString("A15901453"); }
		}

		public static string A15901452
		{
			get { return Keys.GetString("A15901452"); }
		}

		public static string A15901851
		{
			get { return Keys.GetString("A15901851"); }
		}

		/// <summary>
		/// The A26 codes start here and are grouped by the two digits after A260 (02, 03, 04, 06,
		/// then 05). The 06 group comes before the 05 group, and within 06 the 02x codes run 23,
		/// 22, 21. None of this ordering changes any result, because each getter carries its own
		/// literal.
		/// </summary>
		public static string A26020011
		{
			// Like every getter in the file, this one adds no checks and no fallback of its own.
			// Whatever Keys.GetString returns for the key, including null if that is its result,
			// reaches the caller as is.
			get { return Keys.GetString("A26020011"); }
		}

		public static string A26030001
		{
			get { return Keys.GetString("A26030001"); }
		}

		public static string A26030002
		{
			get { return Keys.GetString("A26030002"); }
		}

		public static string A26030011
		{
			get { return Keys.GetString("A26030011"); }
		}

		public static string A26030012
		{
			get { return Keys.GetString("A26030012"); }
		}

		public static string A26030021
		{
			get { return Keys.GetString("A26030021"); }
		}

		public static string A26030022
		{
			get { return Keys.GetString("A26030022"); }
		}

		public static string A26030023
		{
			get { return Keys.GetString("A26030023"); }
		}

		public static string A26030024
		{
			get { return Keys.GetString("A26030024"); }
		}

		public static string A26030031
		{
			get { return Keys.GetString("A26030031"); }
		}

		public static string A26030032
		{
			get { return Keys.GetString("A26030032"); }
		}

		public static string A26030033
		{
			get { return Keys.GetString("A26030033"); }
		}

		public static string A26030041
		{
			get { return Keys.GetString("A26030041"); }
		}

		public static string A26040001
		{
			get { return Keys.GetString("A26040001"); }
		}

		public static string A26040002
		{
			get { return Keys.GetString("A26040002"); }
		}

		public static string A26040011
		{
			get { return Keys.GetString("A26040011"); }
		}

		public static string A26040012
		{
			get { return Keys.GetString("A26040012"); }
		}

		public static string A26040021
		{
			get { return Keys.GetString("A26040021"); }
		}

		public static string A26040022
		{
			get { return Keys.GetString("A26040022"); }
		}

		public static string A26040023
		{
			get { return Keys.GetString("A26040023"); }
		}

		public static string A26040024
		{
			get { return Keys.GetString("A26040024"); }
		}

		public static string A26040031
		{
			get { return Keys.GetString("A26040031"); }
		}

		public static string A26040032
		{
			get { return Keys.GetString("A26040032"); }
		}

		public static string A26040033
		{
			get { return Keys.GetString("A26040033"); }
		}

		public static string A26040034
		{
			get { return Keys.GetString("A26040034"); }
		}

		public static string A26040041
		{
			get { return Keys.GetString("A26040041"); }
		}

		public static string A26040042
		{
			get { return Keys.GetString("A26040042"); }
		}

		public static string A26040043
		{
			get { return Keys.GetString("A26040043"); }
		}

		public static string A26040057
		{
			get { return Keys.GetString("A26040057"); }
		}

		public static string A26040058
		{
			get { return Keys.GetString("A26040058"); }
		}

		public static string A26040059
		{
			get { return Keys.GetString("A26040059"); }
		}

		public static string A26040060
		{
			get { return Keys.GetString("A26040060"); }
		}

		public static string A26040061
		{
			get { return Keys.GetString("A26040061"); }
		}

		public static string A26040062
		{
			get { return Keys.GetString("A26040062"); }
		}

		/// <summary>
		/// The A2606 group is placed before the A2605 group. As with the earlier runs, a maintainer
		/// looking for a code should search by name rather than expect numeric order.
		/// </summary>
		public static string A26060001
		{
			get { return Keys.GetString("A26060001"); }
		}

		public static string A26060002
		{
			get { return Keys.GetString("A26060002"); }
		}

		public static string A26060011
		{
			get { return Keys.GetString("A26060011"); }
		}

		public static string A26060012
		{
			get { return Keys.GetString("A26060012"); }
		}

		public static string A26060013
		{
			get { return Keys.GetString("A26060013"); }
		}

		public static string A26060014
		{
			get { return Keys.GetString("A26060014"); }
		}

		public static string A26060023
		{
			get { return Keys.GetString("A26060023"); }
		}

		public static string A26060022
		{
			get { return Keys.GetString("A26060022"); }
		}

		public static string A26060021
		{
			get { return Keys.GetString("A26060021"); }
		}

		public static string A26060031
		{
			get { return Keys.GetString("A26060031"); }
		}

		public static string A26060032
		{
			get { return Keys.GetString("A26060032"); }
		}

		/// <summary>
		/// The A2605 group closes the file. Its properties follow the same one-line pattern, with
		/// no shared state, so adding or removing one does not affect any other.
		/// </summary>
		public static string A26050001
		{
			get { return Keys.GetString("A26050001"); }
		}

		public static string A26050002
		{
			get { return Keys.GetString("A26050002"); }
		}

		public static string A26050011
		{
			get { return Keys.GetString("A26050011"); }
		}

		public static string A26050012
		{
			get { return Keys.GetString("A26050012"); }
		}

		public static string A26050013
		{
			get { return Keys.GetString("A26050013"); }
		}

		public static string A26050014
		{
			get { return Keys.GetString("A26050014"); }
		}

		public static string A26050021
		{
			get { return Keys.GetString("A26050021"); }
		}

		public static string A26050022
		{
			get { return Keys.GetString("A26050022"); }
		}

		public static string A26050023
		{
			get { return Keys.GetString("A26050023"); }
		}

		public static string A26050031
		{
			get { return Keys.GetString("A26050031"); }
		}

		public static string A26050032
		{
			get { return Keys.GetString("A26050032"); }
		}

		public static string A26050033
		{
			get { return Keys.GetString("A26050033"); }
		}

		public static string A26050041
		{
			get { return Keys.GetString("A26050041"); }
		}

		public static string A26050042
		{
			get { return Keys.GetString("A26050042"); }
		}

		public static string A26050043
		{
			get { return Keys.GetString("A26050043"); }
		}

		public static string A26050044
		{
			// A new code is added by copying this pattern and changing the name in both the
			// property and the literal. The file ends here, so an entry appended after this getter
			// must still sit inside the class braces that follow.
			get { return Keys.GetString("A26050044"); }
		}
	}
}
