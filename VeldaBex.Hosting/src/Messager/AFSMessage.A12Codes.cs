/*
 * Exposes a fixed set of message texts as static read-only properties of the internal partial
 * class AFSMessage, one property per message code. Each getter passes a string literal equal to
 * its own name to the class's Keys member through GetString and returns that result unchanged. No
 * state is stored here, and no call order is needed: any property can be read at any time. Because
 * every read performs a fresh lookup, the text a caller receives depends wholly on what
 * Keys.GetString returns at that moment. The codes fall into numbered blocks, and the numbering
 * within them is not continuous.
 */
namespace VeldaBex.Hosting.Messager
{
    internal partial class AFSMessage
    {
        #region Hosting service architecture messages
        /// <summary>
        /// Every property in this region follows the same pattern: the getter hands its own name,
        /// as a string literal, to Keys.GetString and returns the result. The property name and the
        /// literal must stay identical. If one is renamed without the other, callers still compile,
        /// but they get the text for a different key or for a key that does not exist. The getter
        /// adds no null check, no fallback and no caching. Whatever GetString does for a given key,
        /// including for an unknown key, reaches the caller directly, and each read repeats the
        /// lookup.
        /// </summary>
        public static string A12001221 { get { return AFSMessage.Keys.GetString("A12001221"); } }
        /// <summary>
        /// A caller that needs the same message several times in a loop can read the property once
        /// into a local variable. Because this is a property getter rather than a field, each read
        /// calls GetString again.
        /// </summary>
        public static string A12001222 { get { return AFSMessage.Keys.GetString("A12001222"); } }
        public static string A12001223 { get { return AFSMessage.Keys.GetString("A12001223"); } }
        public static string A12001224 { get { return AFSMessage.Keys.GetString("A12001224"); } }
        public static string A12001225 { get { return AFSMessage.Keys.GetString("A12001225"); } }
        public static string A12001226 { get { return AFSMessage.Keys.GetString("A12001226"); } }
        public static string A12001227 { get { return AFSMessage.Keys.GetString("A12001227"); } }
        public static string A12001228 { get { return AFSMessage.Keys.GetString("A12001228"); } }
        public static string A12001229 { get { return AFSMessage.Keys.GetString("A12001229"); } }
        /// <summary>
        /// Each property is static, so callers read it as AFSMessage.A12001230 without an instance.
        /// Because the class is internal, these codes are only reachable from inside the same
        /// assembly.
        /// </summary>
        public static string A12001230 { get { return AFSMessage.Keys.GetString("A12001230"); } }
        public static string A12001231 { get { return AFSMessage.Keys.GetString("A12001231"); } }
        public static string A12001232 { get { return AFSMessage.Keys.GetString("A12001232"); } }
        public static string A12001233 { get { return AFSMessage.Keys.GetString("A12001233"); } }
        public static string A12001234 { get { return AFSMessage.Keys.GetString("A12001234"); } }
        public static string A12001235 { get { return AFSMessage.Keys.GetString("A12001235"); } }
        public static string A12001236 { get { return AFSMessage.Keys.GetString("A12001236"); } }
        public static string A12001237 { get { return AFSMessage.Keys.GetString("A12001237"); } }
        /// <summary>
        /// The sequence skips A12001238: the property after A12001237 is A12001239. Code that
        /// builds a property name from a number, or expects every number in a block to exist here,
        /// cannot rely on an unbroken range.
        /// </summary>
        public static string A12001239 { get { return AFSMessage.Keys.GetString("A12001239"); } }
        public static string A12001240 { get { return AFSMessage.Keys.GetString("A12001240"); } }
        public static string A12001241 { get { return AFSMessage.Keys.GetString("A12001241"); } }
        public static string A12001242 { get { return AFSMessage.Keys.GetString("A12001242"); } }
        public static string A12001243 { get { return AFSMessage.Keys.GetString("A12001243"); } }
        public static string A12001244 { get { return AFSMessage.Keys.GetString("A12001244"); } }
        public static string A12001245 { get { return AFSMessage.Keys.GetString("A12001245"); } }
        /// <summary>
        /// The sequence jumps from A12001245 straight to A12001248, so there are no properties for
        /// 1246 or 1247. This is the last entry of the 1221 block before the numbering moves to
        /// 1300.
        /// </summary>
        public static string A12001248 { get { return AFSMessage.Keys.GetString("A12001248"); } }
        /// <summary>
        /// A new run of codes starts at A12001300 and continues one by one up to A12001368. The
        /// only break is a single skip before A12001370.
        /// </summary>
        public static string A12001300 { get { return AFSMessage.Keys.GetString("A12001300"); } }
        public static string A12001301 { get { return AFSMessage.Keys.GetString("A12001301"); } }
        public static string A12001302 { get { return AFSMessage.Keys.GetString("A12001302"); } }
        public static string A12001303 { get { return AFSMessage.Keys.GetString("A12001303"); } }
        public static string A12001304 { get { return AFSMessage.Keys.GetString("A12001304"); } }
        public static string A12001305 { get { return AFSMessage.Keys.GetString("A12001305"); } }
        public static string A12001306 { get { return AFSMessage.Keys.GetString("A12001306"); } }
        public static string A12001307 { get { return AFSMessage.Keys.GetString("A12001307"); } }
        public static string A12001308 { get { return AFSMessage.Keys.GetString("A12001308"); } }
        public static string A12001309 { get { return AFSMessage.Keys.GetString("A12001309"); } }
        public static string A12001310 { get { return AFSMessage.Keys.GetString("A12001310"); } }
        public static string A12001311 { get { return AFSMessage.Keys.GetString("A12001311"); } }
        public static string A12001312 { get { return AFSMessage.Keys.GetString("A12001312"); } }
        public static string A12001313 { get { return AFSMessage.Keys.GetString("A12001313"); } }
        public static string A12001314 { get { return AFSMessage.Keys.GetString("A12001314"); } }
        public static string A12001315 { get { return AFSMessage.Keys.GetString("A12001315"); } }
        public static string A12001316 { get { return AFSMessage.Keys.GetString("A12001316"); } }
        public static string A12001317 { get { return AFSMessage.Keys.GetString("A12001317"); } }
        /// <summary>
        /// Like every other getter here, this one takes no arguments. A message with placeholders
        /// comes back as the raw text from GetString, and any formatting is up to the caller.
        /// </summary>
        public static string A12001318 { get { return AFSMessage.Keys.GetString("A12001318"); } }
        public static string A12001319 { get { return AFSMessage.Keys.GetString("A12001319"); } }
        public static string A12001320 { get { return AFSMessage.Keys.GetString("A12001320"); } }
        public static string A12001321 { get { return AFSMessage.Keys.GetString("A12001321"); } }
        public static string A12001322 { get { return AFSMessage.Keys.GetString("A12001322"); } }
        public static string A12001323 { get { return AFSMessage.Keys.GetString("A12001323"); } }
        public static string A12001324 { get { return AFSMessage.Keys.GetString("A12001324"); } }
        public static string A12001325 { get { return AFSMessage.Keys.GetString("A12001325"); } }
        public static string A12001326 { get { return AFSMessage.Keys.GetString("A12001326"); } }
        public static string A12001327 { get { return AFSMessage.Keys.GetString("A12001327"); } }
        public static string A12001328 { get { return AFSMessage.Keys.GetString("A12001328"); } }
        public static string A12001329 { get { return AFSMessage.Keys.GetString("A12001329"); } }
        public static string A12001330 { get { return AFSMessage.Keys.GetString("A12001330"); } }
        public static string A12001331 { get { return AFSMessage.Keys.GetString("A12001331"); } }
        public static string A12001332 { get { return AFSMessage.Keys.GetString("A12001332"); } }
        public static string A12001333 { get { return AFSMessage.Keys.GetString("A12001333"); } }
        public static string A12001334 { get { return AFSMessage.Keys.GetString("A12001334"); } }
        public static string A12001335 { get { return AFSMessage.Keys.GetString("A12001335"); } }
        public static string A12001336 { get { return AFSMessage.Keys.GetString("A12001336"); } }
        public static string A12001337 { get { return AFSMessage.Keys.GetString("A12001337"); } }
        /// <summary>
        /// Members of this partial class are matched by name, not by position. Moving a line within
        /// the region, or into another part of AFSMessage, does not change what any caller
        /// receives, as long as the name and literal stay the same.
        /// </summary>
        public static string A12001338 { get { return AFSMessage.Keys.GetString("A12001338"); } }
        public static string A12001339 { get { return AFSMessage.Keys.GetString("A12001339"); } }
        public static string A12001340 { get { return AFSMessage.Keys.GetString("A12001340"); } }
        public static string A12001341 { get { return AFSMessage.Keys.GetString("A12001341"); } }
        public static string A12001342 { get { return AFSMessage.Keys.GetString("A12001342"); } }
        public static string A12001343 { get { return AFSMessage.Keys.GetString("A12001343"); } }
        public static string A12001344 { get { return AFSMessage.Keys.GetString("A12001344"); } }
        public static string A12001345 { get { return AFSMessage.Keys.GetString("A12001345"); } }
        public static string A12001346 { get { return AFSMessage.Keys.GetString("A12001346"); } }
        public static string A12001347 { get { return AFSMessage.Keys.GetString("A12001347"); } }
        public static string A12001348 { get { return AFSMessage.Keys.GetString("A12001348"); } }
        public static string A12001349 { get { return AFSMessage.Keys.GetString("A12001349"); } }
        public static string A12001350 { get { return AFSMessage.Keys.GetString("A12001350"); } }
        public static string A12001351 { get { return AFSMessage.Keys.GetString("A12001351"); } }
        public static string A12001352 { get { return AFSMessage.Keys.GetString("A12001352"); } }
        public static string A12001353 { get { return AFSMessage.Keys.GetString("A12001353"); } }
        public static string A12001354 { get { return AFSMessage.Keys.GetString("A12001354"); } }
        public static string A12001355 { get { return AFSMessage.Keys.GetString("A12001355"); } }
        public static string A12001356 { get { return AFSMessage.Keys.GetString("A12001356"); } }
        public static string A12001357 { get { return AFSMessage.Keys.GetString("A12001357"); } }
        public static string A12001358 { get { return AFSMessage.Keys.GetString("A12001358"); } }
        public static string A12001359 { get { return AFSMessage.Keys.GetString("A12001359"); } }
        public static string A12001360 { get { return AFSMessage.Keys.GetString("A12001360"); } }
        public static string A12001361 { get { return AFSMessage.Keys.GetString("A12001361"); } }
        public static string A12001362 { get { return AFSMessage.Keys.GetString("A12001362"); } }
        public static string A12001363 { get { return AFSMessage.Keys.GetString("A12001363"); } }
        public static string A12001364 { get { return AFSMessage.Keys.GetString("A12001364"); } }
        public static string A12001365 { get { return AFSMessage.Keys.GetString("A12001365"); } }
        public static string A12001366 { get { return AFSMessage.Keys.GetString("A12001366"); } }
        public static string A12001367 { get { return AFSMessage.Keys.GetString("A12001367"); } }
        public static string A12001368 { get { return AFSMessage.Keys.GetString("A12001368"); } }
        /// <summary>
        /// The numbering passes over A12001369 here and resumes at A12001370. This run then
        /// continues without gaps to A12001397.
        /// </summary>
        public static string A12001370 { get { return AFSMessage.Keys.GetString("A12001370"); } }
        public static string A12001371 { get { return AFSMessage.Keys.GetString("A12001371"); } }
        public static string A12001372 { get { return AFSMessage.Keys.GetString("A12001372"); } }
        public static string A12001373 { get { return AFSMessage.Keys.GetString("A12001373"); } }
        public static string A12001374 { get { return AFSMessage.Keys.GetString("A12001374"); } }
        public static string A12001375 { get { return AFSMessage.Keys.GetString("A12001375"); } }
        public static string A12001376 { get { return AFSMessage.Keys.GetString("A12001376"); } }
        public static string A12001377 { get { return AFSMessage.Keys.GetString("A12001377"); } }
        public static string A12001378 { get { return AFSMessage.Keys.GetString("A12001378"); } }
        public static string A12001379 { get { return AFSMessage.Keys.GetString("A12001379"); } }
        public static string A12001380 { get { return AFSMessage.Keys.GetString("A12001380"); } }
        public static string A12001381 { get { return AFSMessage.Keys.GetString("A12001381"); } }
        public static string A12001382 { get { return AFSMessage.Keys.GetString("A12001382"); } }
        public static string A12001383 { get { return AFSMessage.Keys.GetString("A12001383"); } }
        /// <summary>
        /// To add a message in this range, copy an existing line and change both the property name
        /// and the literal to the new code. A property whose literal does not match its name looks
        /// like the others at a glance but reads a different entry.
        /// </summary>
        public static string A12001384 { get { return AFSMessage.Keys.GetString("A12001384"); } }
        public static string A12001385 { get { return AFSMessage.Keys.GetString("A12001385"); } }
        public static string A12001386 { get { return AFSMessage.Keys.GetString("A12001386"); } }
        public static string A12001387 { get { return AFSMessage.Keys.GetString("A12001387"); } }
        public static string A12001388 { get { return AFSMessage.Keys.GetString("A12001388"); } }
        public static string A12001389 { get { return AFSMessage.Keys.GetString("A12001389"); } }
        public static string A12001390 { get { return AFSMessage.Keys.GetString("A12001390"); } }
        public static string A12001391 { get { return AFSMessage.Keys.GetString("A12001391"); } }
        public static string A12001392 { get { return AFSMessage.Keys.GetString("A12001392"); } }
        public static string A12001393 { get { return AFSMessage.Keys.GetString("A12001393"); } }
        public static string A12001394 { get { return AFSMessage.Keys.GetString("A12001394"); } }
        public static string A12001395 { get { return AFSMessage.Keys.GetString("A12001395"); } }
        public static string A12001396 { get { return AFSMessage.Keys.GetString("A12001396"); } }
        public static string A12001397 { get { return AFSMessage.Keys.GetString("A12001397"); } }
        /// <summary>
        /// A12002802 and A12002803 sit between the 1300 and 1400 runs even though their numbers are
        /// far higher. Their position has no effect on behaviour, so search by the full code rather
        /// than relying on numeric order when looking for a property.
        /// </summary>
        public static string A12002802 { get { return AFSMessage.Keys.GetString("A12002802"); } }
        public static string A12002803 { get { return AFSMessage.Keys.GetString("A12002803"); } }
        /// <summary>
        /// The 1400 run starts here and covers every number from A12001400 to A12001499 without a
        /// gap. That gives one hundred consecutive properties, which all use the same forwarding
        /// getter.
        /// </summary>
        public static string A12001400 { get { return AFSMessage.Keys.GetString("A12001400"); } }
        public static string A12001401 { get { return AFSMessage.Keys.GetString("A12001401"); } }
        public static string A12001402 { get { return AFSMessage.Keys.GetString("A12001402"); } }
        public static string A12001403 { get { return AFSMessage.Keys.GetString("A12001403"); } }
        public static string A12001404 { get { return AFSMessage.Keys.GetString("A12001404"); } }
        public static string A12001405 { get { return AFSMessage.Keys.GetString("A12001405"); } }
        public static string A12001406 { get { return AFSMessage.Keys.GetString("A12001406"); } }
        public static string A12001407 { get { return AFSMessage.Keys.GetString("A12001407"); } }
        public static string A12001408 { get { return AFSMessage.Keys.GetString("A12001408"); } }
        public static string A12001409 { get { return AFSMessage.Keys.GetString("A12001409"); } }
        public static string A12001410 { get { return AFSMessage.Keys.GetString("A12001410"); } }
        public static string A12001411 { get { return AFSMessage.Keys.GetString("A12001411"); } }
        public static string A12001412 { get { return AFSMessage.Keys.GetString("A12001412"); } }
        public static string A12001413 { get { return AFSMessage.Keys.GetString("A12001413"); } }
        public static string A12001414 { get { return AFSMessage.Keys.GetString("A12001414"); } }
        public static string A12001415 { get { return AFSMessage.Keys.GetString("A12001415"); } }
        public static string A12001416 { get { return AFSMessage.Keys.GetString("A12001416"); } }
        public static string A12001417 { get { return AFSMessage.Keys.GetString("A12001417"); } }
        public static string A12001418 { get { return AFSMessage.Keys.GetString("A12001418"); } }
        /// <summary>
        /// Duplicate property names are not allowed in a C# class, including across all parts of a
        /// partial class. Adding a code that already exists anywhere in AFSMessage is a compile
        /// error rather than a silent override.
        /// </summary>
        public static string A12001419 { get { return AFSMessage.Keys.GetString("A12001419"); } }
        public static string A12001420 { get { return AFSMessage.Keys.GetString("A12001420"); } }
        public static string A12001421 { get { return AFSMessage.Keys.GetString("A12001421"); } }
        public static string A12001422 { get { return AFSMessage.Keys.GetString("A12001422"); } }
        public static string A12001423 { get { return AFSMessage.Keys.GetString("A12001423"); } }
        public static string A12001424 { get { return AFSMessage.Keys.GetString("A12001424"); } }
        public static string A12001425 { get { return AFSMessage.Keys.GetString("A12001425"); } }
        public static string A12001426 { get { return AFSMessage.Keys.GetString("A12001426"); } }
        public static string A12001427 { get { return AFSMessage.Keys.GetString("A12001427"); } }
        public static string A12001428 { get { return AFSMessage.Keys.GetString("A12001428"); } }
        public static string A12001429 { get { return AFSMessage.Keys.GetString("A12001429"); } }
        public static string A12001430 { get { return AFSMessage.Keys.GetString("A12001430"); } }
        public static string A12001431 { get { return AFSMessage.Keys.GetString("A12001431"); } }
        public static string A12001432 { get { return AFSMessage.Keys.GetString("A12001432"); } }
        public static string A12001433 { get { return AFSMessage.Keys.GetString("A12001433"); } }
        public static string A12001434 { get { return AFSMessage.Keys.GetString("A12001434"); } }
        public static string A12001435 { get { return AFSMessage.Keys.GetString("A12001435"); } }
        public static string A12001436 { get { return AFSMessage.Keys.GetString("A12001436"); } }
        public static string A12001437 { get { return AFSMessage.Keys.GetString("A12001437"); } }
        public static string A12001438 { get { return AFSMessage.Keys.GetString("A12001438"); } }
        public static string A12001439 { get { return AFSMessage.Keys.GetString("A12001439"); } }
        public static string A12001440 { get { return AFSMessage.Keys.GetString("A12001440"); } }
        public static string A12001441 { get { return AFSMessage.Keys.GetString("A12001441"); } }
        public static string A12001442 { get { return AFSMessage.Keys.GetString("A12001442"); } }
        public static string A12001443 { get { return AFSMessage.Keys.GetString("A12001443"); } }
        public static string A12001444 { get { return AFSMessage.Keys.GetString("A12001444"); } }
        public static string A12001445 { get { return AFSMessage.Keys.GetString("A12001445"); } }
        public static string A12001446 { get { return AFSMessage.Keys.GetString("A12001446"); } }
        public static string A12001447 { get { return AFSMessage.Keys.GetString("A12001447"); } }
        public static string A12001448 { get { return AFSMessage.Keys.GetString("A12001448"); } }
        /// <summary>
        /// The literal is passed exactly as written, so case and every digit matter. For example,
        /// "A12001449" and "a12001449" are different strings, and only the first matches this
        /// property's name.
        /// </summary>
        public static string A12001449 { get { return AFSMessage.Keys.GetString("A12001449"); } }
        public static string A12001450 { get { return AFSMessage.Keys.GetString("A12001450"); } }
        public static string A12001451 { get { return AFSMessage.Keys.GetString("A12001451"); } }
        public static string A12001452 { get { return AFSMessage.Keys.GetString("A12001452"); } }
        public static string A12001453 { get { return AFSMessage.Keys.GetString("A12001453"); } }
        public static string A12001454 { get { return AFSMessage.Keys.GetString("A12001454"); } }
        public static string A12001455 { get { return AFSMessage.Keys.GetString("A12001455"); } }
        public static string A12001456 { get { return AFSMessage.Keys.GetString("A12001456"); } }
        public static string A12001457 { get { return AFSMessage.Keys.GetString("A12001457"); } }
        public static string A12001458 { get { return AFSMessage.Keys.GetString("A12001458"); } }
        public static string A12001459 { get { return AFSMessage.Keys.GetString("A12001459"); } }
        public static string A12001460 { get { return AFSMessage.Keys.GetString("A12001460"); } }
        public static string A12001461 { get { return AFSMessage.Keys.GetString("A12001461"); } }
        public static string A12001462 { get { return AFSMessage.Keys.GetString("A12001462"); } }
        public static string A12001463 { get { return AFSMessage.Keys.GetString("A12001463"); } }
        public static string A12001464 { get { return AFSMessage.Keys.GetString("A12001464"); } }
        public static string A12001465 { get { return AFSMessage.Keys.GetString("A12001465"); } }
        public static string A12001466 { get { return AFSMessage.Keys.GetString("A12001466"); } }
        public static string A12001467 { get { return AFSMessage.Keys.GetString("A12001467"); } }
        public static string A12001468 { get { return AFSMessage.Keys.GetString("A12001468"); } }
        public static string A12001469 { get { return AFSMessage.Keys.GetString("A12001469"); } }
        public static string A12001470 { get { return AFSMessage.Keys.GetString("A12001470"); } }
        public static string A12001471 { get { return AFSMessage.Keys.GetString("A12001471"); } }
        public static string A12001472 { get { return AFSMessage.Keys.GetString("A12001472"); } }
        public static string A12001473 { get { return AFSMessage.Keys.GetString("A12001473"); } }
        public static string A12001474 { get { return AFSMessage.Keys.GetString("A12001474"); } }
        public static string A12001475 { get { return AFSMessage.Keys.GetString("A12001475"); } }
        public static string A12001476 { get { return AFSMessage.Keys.GetString("A12001476"); } }
        public static string A12001477 { get { return AFSMessage.Keys.GetString("A12001477"); } }
        public static string A12001478 { get { return AFSMessage.Keys.GetString("A12001478"); } }
        /// <summary>
        /// Since nothing here caches, a caller reading this property twice may get different text
        /// if Keys.GetString returns something different between the two calls. This class itself
        /// holds no copy of any message.
        /// </summary>
        public static string A12001479 { get { return AFSMessage.Keys.GetString("A12001479"); } }
        public static string A12001480 { get { return AFSMessage.Keys.GetString("A12001480"); } }
        public static string A12001481 { get { return AFSMessage.Keys.GetString("A12001481"); } }
        public static string A12001482 { get { return AFSMessage.Keys.GetString("A12001482"); } }
        public static string A12001483 { get { return AFSMessage.Keys.GetString("A12001483"); } }
        public static string A12001484 { get { return AFSMessage.Keys.GetString("A12001484"); } }
        public static string A12001485 { get { return AFSMessage.Keys.GetString("A12001485"); } }
        public static string A12001486 { get { return AFSMessage.Keys.GetString("A12001486"); } }
        public static string A12001487 { get { return AFSMessage.Keys.GetString("A12001487"); } }
        public static string A12001488 { get { return AFSMessage.Keys.GetString("A12001488"); } }
        public static string A12001489 { get { return AFSMessage.Keys.GetString("A12001489"); } }
        public static string A12001490 { get { return AFSMessage.Keys.GetString("A12001490"); } }
        public static string A12001491 { get { return AFSMessage.Keys.GetString("A12001491"); } }
        public static string A12001492 { get { return AFSMessage.Keys.GetString("A12001492"); } }
        public static string A12001493 { get { return AFSMessage.Keys.GetString("A12001493"); } }
        public static string A12001494 { get { return AFSMessage.Keys.GetString("A12001494"); } }
        public static string A12001495 { get { return AFSMessage.Keys.GetString("A12001495"); } }
        public static string A12001496 { get { return AFSMessage.Keys.GetString("A12001496"); } }
        public static string A12001497 { get { return AFSMessage.Keys.GetString("A12001497"); } }
        public static string A12001498 { get { return AFSMessage.Keys.GetString("A12001498"); } }
        public static string A12001499 { get { return AFSMessage.Keys.GetString("A12001499"); } }
        /// <summary>
        /// The A129xx codes form a sparse group placed between the 1400 and 1500 runs. Only 2900,
        /// 2902, 2904, 2909, 2918 and 2919 exist, so most numbers between 2900 and 2919 have no
        /// property.
        /// </summary>
        public static string A12002900 { get { return AFSMessage.Keys.GetString("A12002900"); } }
        public static string A12002902 { get { return AFSMessage.Keys.GetString("A12002902"); } }
        public static string A12002904 { get { return AFSMessage.Keys.GetString("A12002904"); } }
        public static string A12002909 { get { return AFSMessage.Keys.GetString("A12002909"); } }
        public static string A12002918 { get { return AFSMessage.Keys.GetString("A12002918"); } }
        public static string A12002919 { get { return AFSMessage.Keys.GetString("A12002919"); } }
        /// <summary>
        /// The 1500 run starts here and continues without gaps up to A12001537, where it stops.
        /// </summary>
        public static string A12001500 { get { return AFSMessage.Keys.GetString("A12001500"); } }
        public static string A12001501 { get { return AFSMessage.Keys.GetString("A12001501"); } }
        public static string A12001502 { get { return AFSMessage.Keys.GetString("A12001502"); } }
        public static string A12001503 { get { return AFSMessage.Keys.GetString("A12001503"); } }
        public static string A12001504 { get { return AFSMessage.Keys.GetString("A12001504"); } }
        public static string A12001505 { get { return AFSMessage.Keys.GetString("A12001505"); } }
        public static string A12001506 { get { return AFSMessage.Keys.GetString("A12001506"); } }
        public static string A12001507 { get { return AFSMessage.Keys.GetString("A12001507"); } }
        public static string A12001508 { get { return AFSMessage.Keys.GetString("A12001508"); } }
        public static string A12001509 { get { return AFSMessage.Keys.GetString("A12001509"); } }
        public static string A12001510 { get { return AFSMessage.Keys.GetString("A12001510"); } }
        public static string A12001511 { get { return AFSMessage.Keys.GetString("A12001511"); } }
        public static string A12001512 { get { return AFSMessage.Keys.GetString("A12001512"); } }
        public static string A12001513 { get { return AFSMessage.Keys.GetString("A12001513"); } }
        public static string A12001514 { get { return AFSMessage.Keys.GetString("A12001514"); } }
        public static string A12001515 { get { return AFSMessage.Keys.GetString("A12001515"); } }
        public static string A12001516 { get { return AFSMessage.Keys.GetString("A12001516"); } }
        public static string A12001517 { get { return AFSMessage.Keys.GetString("A12001517"); } }
        public static string A12001518 { get { return AFSMessage.Keys.GetString("A12001518"); } }
        /// <summary>
        /// Callers get a plain string, not a code plus message pair. Code that needs the numeric
        /// identifier alongside the text has to keep track of which property it read, because the
        /// returned value carries no trace of its key.
        /// </summary>
        public static string A12001519 { get { return AFSMessage.Keys.GetString("A12001519"); } }
        public static string A12001520 { get { return AFSMessage.Keys.GetString("A12001520"); } }
        public static string A12001521 { get { return AFSMessage.Keys.GetString("A12001521"); } }
        public static string A12001522 { get { return AFSMessage.Keys.GetString("A12001522"); } }
        public static string A12001523 { get { return AFSMessage.Keys.GetString("A12001523"); } }
        public static string A12001524 { get { return AFSMessage.Keys.GetString("A12001524"); } }
        public static string A12001525 { get { return AFSMessage.Keys.GetString("A12001525"); } }
        public static string A12001526 { get { return AFSMessage.Keys.GetString("A12001526"); } }
        public static string A12001527 { get { return AFSMessage.Keys.GetString("A12001527"); } }
        public static string A12001528 { get { return AFSMessage.Keys.GetString("A12001528"); } }
        public static string A12001529 { get { return AFSMessage.Keys.GetString("A12001529"); } }
        public static string A12001530 { get { return AFSMessage.Keys.GetString("A12001530"); } }
        public static string A12001531 { get { return AFSMessage.Keys.GetString("A12001531"); } }
        public static string A12001532 { get { return AFSMessage.Keys.GetString("A12001532"); } }
        public static string A12001533 { get { return AFSMessage.Keys.GetString("A12001533"); } }
        public static string A12001534 { get { return AFSMessage.Keys.GetString("A12001534"); } }
        public static string A12001535 { get { return AFSMessage.Keys.GetString("A12001535"); } }
        public static string A12001536 { get { return AFSMessage.Keys.GetString("A12001536"); } }
        public static string A12001537 { get { return AFSMessage.Keys.GetString("A12001537"); } }
        /// <summary>
        /// A short 1700 run of six codes, A12001700 through A12001705, with no gaps.
        /// </summary>
        public static string A12001700 { get { return AFSMessage.Keys.GetString("A12001700"); } }
        public static string A12001701 { get { return AFSMessage.Keys.GetString("A12001701"); } }
        public static string A12001702 { get { return AFSMessage.Keys.GetString("A12001702"); } }
        public static string A12001703 { get { return AFSMessage.Keys.GetString("A12001703"); } }
        public static string A12001704 { get { return AFSMessage.Keys.GetString("A12001704"); } }
        public static string A12001705 { get { return AFSMessage.Keys.GetString("A12001705"); } }
        /// <summary>
        /// The 1900 run covers A12001900 through A12001914, fifteen consecutive codes.
        /// </summary>
        public static string A12001900 { get { return AFSMessage.Keys.GetString("A12001900"); } }
        public static string A12001901 { get { return AFSMessage.Keys.GetString("A12001901"); } }
        public static string A12001902 { get { return AFSMessage.Keys.GetString("A12001902"); } }
        public static string A12001903 { get { return AFSMessage.Keys.GetString("A12001903"); } }
        public static string A12001904 { get { return AFSMessage.Keys.GetString("A12001904"); } }
        public static string A12001905 { get { return AFSMessage.Keys.GetString("A12001905"); } }
        public static string A12001906 { get { return AFSMessage.Keys.GetString("A12001906"); } }
        public static string A12001907 { get { return AFSMessage.Keys.GetString("A12001907"); } }
        public static string A12001908 { get { return AFSMessage.Keys.GetString("A12001908"); } }
        /// <summary>
        /// As throughout this region, an exception thrown by Keys.GetString is not caught here. It
        /// propagates to whichever code read the property.
        /// </summary>
        public static string A12001909 { get { return AFSMessage.Keys.GetString("A12001909"); } }
        public static string A12001910 { get { return AFSMessage.Keys.GetString("A12001910"); } }
        public static string A12001911 { get { return AFSMessage.Keys.GetString("A12001911"); } }
        public static string A12001912 { get { return AFSMessage.Keys.GetString("A12001912"); } }
        public static string A12001913 { get { return AFSMessage.Keys.GetString("A12001913"); } }
        public static string A12001914 { get { return AFSMessage.Keys.GetString("A12001914"); } }
        /// <summary>
        /// The final run, A12002500 through A12002510, holds eleven consecutive codes and closes
        /// the region.
        /// </summary>
        public static string A12002500 { get { return AFSMessage.Keys.GetString("A12002500"); } }
        public static string A12002501 { get { return AFSMessage.Keys.GetString("A12002501"); } }
        public static string A12002502 { get { return AFSMessage.Keys.GetString("A12002502"); } }
        public static string A12002503 { get { return AFSMessage.Keys.GetString("A12002503"); } }
        public static string A12002504 { get { return AFSMessage.Keys.GetString("A12002504"); } }
        public static string A12002505 { get { return AFSMessage.Keys.GetString("A12002505"); } }
        public static string A12002506 { get { return AFSMessage.Keys.GetString("A12002506"); } }
        public static string A12002507 { get { return AFSMessage.Keys.GetString("A12002507"); } }
        public static string A12002508 { get { return AFSMessage.Keys.GetString("A12002508"); } }
        public static string A12002509 { get { return AFSMessage.Keys.GetString("A12002509"); } }
        /// <summary>
        /// This is the highest-numbered property in the region. Because ordering is by block rather
        /// than strictly by code, a new 25xx code can be appended after this line, while codes for
        /// other blocks belong with their own group.
        /// </summary>
        public static string A12002510 { get { return AFSMessage.Keys.GetString("A12002510"); } }
        #endregion
    }
}
