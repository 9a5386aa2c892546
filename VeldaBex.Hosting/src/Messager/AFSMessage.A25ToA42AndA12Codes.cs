#pragma warning disable 1591

namespace VeldaBex.Hosting.Messager {
    internal partial class AFSMessage {
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25040021 {
            // The property is static and get-only, with no setter and no backing field. Callers
            // therefore cannot replace the text through it, and nothing from one read is kept for
            // the next.
            get {
                // The quoted literal is the lookup key, not the property name; here both read
                // A25040021, and that match is what lets a caller find a text by its code.
                // Whatever GetString yields is returned unchanged, with no null check and no
                // fallback text.
                return AFSMessage.Keys.GetString("A25040021");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25040022 {
            get {
                // Each read of A25040022 makes its own GetString call. A caller that shows the
                // same message several times and needs one consistent value should read it once
                // and keep the result.
                return AFSMessage.Keys.GetString("A25040022");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25040023 {
            get {
                // Keys is reached through the class name rather than through an instance, so this
                // getter works without any AFSMessage object being created.
                return AFSMessage.Keys.GetString("A25040023");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060001 {
            get {
                // A25060001 is declared right after A25040023, although A25050001 comes further
                // down. Declaration order has no effect on lookup, because each getter names its
                // key directly.
                return AFSMessage.Keys.GetString("A25060001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060002 {
            get {
                // Every key in this file is nine characters long: the letter A followed by eight
                // digits. A literal that drops or doubles a digit still compiles; it just asks
                // GetString for a different key.
                return AFSMessage.Keys.GetString("A25060002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060011 {
            get {
                // A25060011 differs from A25060001 by one digit. If a neighbouring getter is
                // copied to make a new entry and only the property name is edited, two properties
                // end up returning the same text.
                return AFSMessage.Keys.GetString("A25060011");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060012 {
            get {
                return AFSMessage.Keys.GetString("A25060012");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060013 {
            get {
                // The getter applies no formatting. If a text needs values inserted, that happens
                // only after the caller has received the raw string.
                return AFSMessage.Keys.GetString("A25060013");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060014 {
            get {
                return AFSMessage.Keys.GetString("A25060014");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060015 {
            get {
                return AFSMessage.Keys.GetString("A25060015");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060021 {
            get {
                // A25060021 and A25060022, like every other run of consecutive codes here, are
                // independent properties. Nothing in this code groups, lists or iterates over
                // them, so a caller must name each one explicitly.
                return AFSMessage.Keys.GetString("A25060021");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060022 {
            get {
                return AFSMessage.Keys.GetString("A25060022");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060031 {
            get {
                // Renaming A25060031 with an IDE refactoring updates its callers but leaves this
                // string alone, so the renamed property still returns the A25060031 text. Changing
                // the literal instead silently retargets every existing caller.
                return AFSMessage.Keys.GetString("A25060031");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25060032 {
            get {
                return AFSMessage.Keys.GetString("A25060032");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050001 {
            get {
                // A25050001 comes after the A25060 codes, so the file is not in numeric order. A
                // new property can go at any position without affecting the others.
                return AFSMessage.Keys.GetString("A25050001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050002 {
            get {
                return AFSMessage.Keys.GetString("A25050002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050011 {
            get {
                // Every getter is a single return with no branch. A read of A25050011 can
                // therefore differ from an earlier read only through what GetString itself
                // returns.
                return AFSMessage.Keys.GetString("A25050011");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050012 {
            get {
                return AFSMessage.Keys.GetString("A25050012");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050013 {
            get {
                return AFSMessage.Keys.GetString("A25050013");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050014 {
            get {
                return AFSMessage.Keys.GetString("A25050014");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050015 {
            get {
                // Nothing at compile time checks that this literal matches the property name, or
                // that an entry for A25050015 exists. A mismatch shows up only as wrong or missing
                // text when the property is read.
                return AFSMessage.Keys.GetString("A25050015");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050016 {
            get {
                return AFSMessage.Keys.GetString("A25050016");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050017 {
            get {
                return AFSMessage.Keys.GetString("A25050017");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050018 {
            get {
                // A25050018 sits next to A25050017 both in the code and in value. A literal pasted
                // from the wrong neighbour still compiles, and the two properties then share one
                // text.
                return AFSMessage.Keys.GetString("A25050018");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050021 {
            get {
                return AFSMessage.Keys.GetString("A25050021");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050022 {
            get {
                return AFSMessage.Keys.GetString("A25050022");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050023 {
            get {
                return AFSMessage.Keys.GetString("A25050023");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050031 {
            get {
                // A25050031 begins a run of three codes that are declared separately. Removing one
                // of them breaks only the callers that name it; the others stay untouched.
                return AFSMessage.Keys.GetString("A25050031");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050032 {
            get {
                return AFSMessage.Keys.GetString("A25050032");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050033 {
            get {
                return AFSMessage.Keys.GetString("A25050033");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050041 {
            get {
                return AFSMessage.Keys.GetString("A25050041");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050042 {
            get {
                return AFSMessage.Keys.GetString("A25050042");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050043 {
            get {
                // Because each property wraps one literal key, callers that use A25050043 depend
                // on that exact string. Editing the literal here changes the message for all of
                // them at once.
                return AFSMessage.Keys.GetString("A25050043");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050044 {
            get {
                return AFSMessage.Keys.GetString("A25050044");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050045 {
            get {
                return AFSMessage.Keys.GetString("A25050045");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050046 {
            get {
                return AFSMessage.Keys.GetString("A25050046");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050047 {
            get {
                return AFSMessage.Keys.GetString("A25050047");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050048 {
            get {
                return AFSMessage.Keys.GetString("A25050048");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050051 {
            get {
                // A25050051 to A25050054 close the A25 codes in this file. The getters that follow
                // look up keys with other leading digits in the same way.
                return AFSMessage.Keys.GetString("A25050051");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050052 {
            get {
                return AFSMessage.Keys.GetString("A25050052");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050053 {
            get {
                return AFSMessage.Keys.GetString("A25050053");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A25050054 {
            get {
                return AFSMessage.Keys.GetString("A25050054");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A11099999 {
            get {
                // A11099999 falls outside the ranges the file name suggests. The file also holds
                // A11, A13, A19, A30 and A41 codes, so the name is not a reliable index of its
                // contents.
                return AFSMessage.Keys.GetString("A11099999");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A13099999 {
            get {
                return AFSMessage.Keys.GetString("A13099999");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A19099999 {
            get {
                // A11099999, A13099999 and A19099999 share everything except the third character.
                // A slip there fetches another existing entry instead of failing visibly.
                return AFSMessage.Keys.GetString("A19099999");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A11099998 {
            get {
                // A11099998 is one below A11099999 but is declared after the whole 99999 trio.
                // Each getter finds its text by its literal, so this interleaving changes nothing
                // at run time.
                return AFSMessage.Keys.GetString("A11099998");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A13099998 {
            get {
                return AFSMessage.Keys.GetString("A13099998");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A19099998 {
            get {
                return AFSMessage.Keys.GetString("A19099998");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30000000 {
            get {
                // A30000000 is the first A30 key. Its run of zeros is simply part of the literal
                // and gets no special handling in this getter.
                return AFSMessage.Keys.GetString("A30000000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30101000 {
            get {
                return AFSMessage.Keys.GetString("A30101000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30101001 {
            get {
                // A30101001 differs from A30101000 in the final digit alone. Both are separate
                // lookups, and neither falls back on the other.
                return AFSMessage.Keys.GetString("A30101001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30102000 {
            get {
                return AFSMessage.Keys.GetString("A30102000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30102001 {
            get {
                return AFSMessage.Keys.GetString("A30102001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30102002 {
            get {
                // A30102002 ends the A30102 group. Its getter has the same shape as every other,
                // so moving it elsewhere in the class would not change behavior.
                return AFSMessage.Keys.GetString("A30102002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30201000 {
            get {
                return AFSMessage.Keys.GetString("A30201000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30202000 {
            get {
                return AFSMessage.Keys.GetString("A30202000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203001 {
            get {
                // A30203001 starts a run of consecutive codes that each have their own getter. A
                // further code in this run would need a new property, because no key is built from
                // a number at run time.
                return AFSMessage.Keys.GetString("A30203001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203002 {
            get {
                return AFSMessage.Keys.GetString("A30203002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203003 {
            get {
                return AFSMessage.Keys.GetString("A30203003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203004 {
            get {
                return AFSMessage.Keys.GetString("A30203004");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203005 {
            get {
                return AFSMessage.Keys.GetString("A30203005");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203006 {
            get {
                return AFSMessage.Keys.GetString("A30203006");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203007 {
            get {
                return AFSMessage.Keys.GetString("A30203007");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203011 {
            get {
                // A30203011 continues the pattern with a different tens digit. The 0x, 1x and 4x
                // runs of A30203 keys differ from each other only in that position, so
                // copy-and-edit work here calls for a careful check of both digits.
                return AFSMessage.Keys.GetString("A30203011");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203012 {
            get {
                return AFSMessage.Keys.GetString("A30203012");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203013 {
            get {
                return AFSMessage.Keys.GetString("A30203013");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203014 {
            get {
                return AFSMessage.Keys.GetString("A30203014");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203015 {
            get {
                return AFSMessage.Keys.GetString("A30203015");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203016 {
            get {
                return AFSMessage.Keys.GetString("A30203016");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203017 {
            get {
                return AFSMessage.Keys.GetString("A30203017");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203041 {
            get {
                // A30203041 opens the 4x run of A30203 codes. As with the others, the property
                // returns what GetString gives back for this exact string.
                return AFSMessage.Keys.GetString("A30203041");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203042 {
            get {
                return AFSMessage.Keys.GetString("A30203042");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203043 {
            get {
                return AFSMessage.Keys.GetString("A30203043");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203044 {
            get {
                return AFSMessage.Keys.GetString("A30203044");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203045 {
            get {
                return AFSMessage.Keys.GetString("A30203045");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203046 {
            get {
                return AFSMessage.Keys.GetString("A30203046");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203047 {
            get {
                return AFSMessage.Keys.GetString("A30203047");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203090 {
            get {
                // A30203090 begins a short run of 9x codes. No shared helper sits between the
                // properties and GetString, so each can be changed or removed on its own.
                return AFSMessage.Keys.GetString("A30203090");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203091 {
            get {
                return AFSMessage.Keys.GetString("A30203091");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203092 {
            get {
                return AFSMessage.Keys.GetString("A30203092");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30204001 {
            get {
                // A30204001 to A30204004 form a small block with their own getters. The getters
                // are trivial, so the only thing to keep correct when editing them is the literal.
                return AFSMessage.Keys.GetString("A30204001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30204002 {
            get {
                return AFSMessage.Keys.GetString("A30204002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30204003 {
            get {
                return AFSMessage.Keys.GetString("A30204003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30204004 {
            get {
                return AFSMessage.Keys.GetString("A30204004");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30205001 {
            get {
                return AFSMessage.Keys.GetString("A30205001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30205002 {
            get {
                return AFSMessage.Keys.GetString("A30205002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30205003 {
            get {
                return AFSMessage.Keys.GetString("A30205003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30206000 {
            get {
                // A30206000 ends in three zeros yet is treated exactly like A30206001. The getter
                // gives no meaning to any digit; the whole string is the key.
                return AFSMessage.Keys.GetString("A30206000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30206001 {
            get {
                return AFSMessage.Keys.GetString("A30206001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30206002 {
            get {
                return AFSMessage.Keys.GetString("A30206002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301420 {
            get {
                // A30301420 and A30301020 differ only in the seventh character (4 versus 0), while
                // A30302420 differs from A30301420 in the sixth. These near twins make a mistyped
                // literal easy to miss when reading.
                return AFSMessage.Keys.GetString("A30301420");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301430 {
            get {
                return AFSMessage.Keys.GetString("A30301430");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301440 {
            get {
                return AFSMessage.Keys.GetString("A30301440");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301450 {
            get {
                return AFSMessage.Keys.GetString("A30301450");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301460 {
            get {
                return AFSMessage.Keys.GetString("A30301460");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301020 {
            get {
                // A30301020 begins the A30301 codes whose seventh character is 0, declared after
                // the ones with 4. Their relative order is irrelevant, because lookup uses the
                // literal alone.
                return AFSMessage.Keys.GetString("A30301020");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301030 {
            get {
                return AFSMessage.Keys.GetString("A30301030");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301040 {
            get {
                return AFSMessage.Keys.GetString("A30301040");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301050 {
            get {
                return AFSMessage.Keys.GetString("A30301050");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301060 {
            get {
                return AFSMessage.Keys.GetString("A30301060");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301070 {
            get {
                return AFSMessage.Keys.GetString("A30301070");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301080 {
            get {
                return AFSMessage.Keys.GetString("A30301080");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301090 {
            get {
                return AFSMessage.Keys.GetString("A30301090");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302420 {
            get {
                // A30302420 mirrors A30301420 with the sixth character changed to 2. Callers
                // wanting the A30302 variant must name this property; nothing maps one family onto
                // the other.
                return AFSMessage.Keys.GetString("A30302420");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302430 {
            get {
                return AFSMessage.Keys.GetString("A30302430");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302440 {
            get {
                return AFSMessage.Keys.GetString("A30302440");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302450 {
            get {
                return AFSMessage.Keys.GetString("A30302450");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302460 {
            get {
                return AFSMessage.Keys.GetString("A30302460");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302020 {
            get {
                return AFSMessage.Keys.GetString("A30302020");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302030 {
            get {
                return AFSMessage.Keys.GetString("A30302030");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302040 {
            get {
                return AFSMessage.Keys.GetString("A30302040");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302050 {
            get {
                return AFSMessage.Keys.GetString("A30302050");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302060 {
            get {
                return AFSMessage.Keys.GetString("A30302060");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302070 {
            get {
                return AFSMessage.Keys.GetString("A30302070");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302080 {
            get {
                return AFSMessage.Keys.GetString("A30302080");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302090 {
            get {
                return AFSMessage.Keys.GetString("A30302090");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30303420 {
            get {
                // A30303420 is the only A30303 key in the x420 style in this file. Its getter
                // otherwise behaves exactly like its neighbours.
                return AFSMessage.Keys.GetString("A30303420");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301120 {
            get {
                // A30301120 returns to the A30301 prefix after A30303420, so keys sharing a prefix
                // are not kept together. Searching by literal is the dependable way to find one.
                return AFSMessage.Keys.GetString("A30301120");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301130 {
            get {
                return AFSMessage.Keys.GetString("A30301130");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301140 {
            get {
                return AFSMessage.Keys.GetString("A30301140");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301150 {
            get {
                return AFSMessage.Keys.GetString("A30301150");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301160 {
            get {
                return AFSMessage.Keys.GetString("A30301160");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301180 {
            get {
                // A30301180 follows A30301160 directly in the declarations. This getter, like
                // every other, makes one independent GetString call.
                return AFSMessage.Keys.GetString("A30301180");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302120 {
            get {
                return AFSMessage.Keys.GetString("A30302120");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302130 {
            get {
                return AFSMessage.Keys.GetString("A30302130");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302140 {
            get {
                return AFSMessage.Keys.GetString("A30302140");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302150 {
            get {
                return AFSMessage.Keys.GetString("A30302150");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302160 {
            get {
                return AFSMessage.Keys.GetString("A30302160");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302180 {
            get {
                return AFSMessage.Keys.GetString("A30302180");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30303020 {
            get {
                // A30303020 sits apart from A30301020 and A30302020, which share its last four
                // characters. Declaration position has no effect on which text comes back.
                return AFSMessage.Keys.GetString("A30303020");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30304000 {
            get {
                return AFSMessage.Keys.GetString("A30304000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30401000 {
            get {
                // A30401000 opens the A304 codes. From here the same 0x0, x20 and 1x0 patterns
                // repeat under new prefixes, so the risk of a one-digit slip stays the same.
                return AFSMessage.Keys.GetString("A30401000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30402000 {
            get {
                return AFSMessage.Keys.GetString("A30402000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403020 {
            get {
                return AFSMessage.Keys.GetString("A30403020");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403030 {
            get {
                return AFSMessage.Keys.GetString("A30403030");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403040 {
            get {
                return AFSMessage.Keys.GetString("A30403040");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403050 {
            get {
                return AFSMessage.Keys.GetString("A30403050");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403060 {
            get {
                return AFSMessage.Keys.GetString("A30403060");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403070 {
            get {
                return AFSMessage.Keys.GetString("A30403070");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403080 {
            get {
                return AFSMessage.Keys.GetString("A30403080");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403090 {
            get {
                return AFSMessage.Keys.GetString("A30403090");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403420 {
            get {
                // A30403420 and A30404420 differ only in the sixth character. Editing one does not
                // touch the other, because each getter holds its own copy of the key.
                return AFSMessage.Keys.GetString("A30403420");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403430 {
            get {
                return AFSMessage.Keys.GetString("A30403430");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403440 {
            get {
                return AFSMessage.Keys.GetString("A30403440");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403450 {
            get {
                return AFSMessage.Keys.GetString("A30403450");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30403460 {
            get {
                return AFSMessage.Keys.GetString("A30403460");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404020 {
            get {
                return AFSMessage.Keys.GetString("A30404020");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404030 {
            get {
                return AFSMessage.Keys.GetString("A30404030");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404040 {
            get {
                return AFSMessage.Keys.GetString("A30404040");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404050 {
            get {
                return AFSMessage.Keys.GetString("A30404050");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404060 {
            get {
                return AFSMessage.Keys.GetString("A30404060");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404070 {
            get {
                return AFSMessage.Keys.GetString("A30404070");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404080 {
            get {
                return AFSMessage.Keys.GetString("A30404080");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404090 {
            get {
                return AFSMessage.Keys.GetString("A30404090");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404420 {
            get {
                return AFSMessage.Keys.GetString("A30404420");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404430 {
            get {
                return AFSMessage.Keys.GetString("A30404430");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404440 {
            get {
                return AFSMessage.Keys.GetString("A30404440");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404450 {
            get {
                return AFSMessage.Keys.GetString("A30404450");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404460 {
            get {
                return AFSMessage.Keys.GetString("A30404460");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404120 {
            get {
                // A30404120 through A30404180 repeat the 1x0 pattern for the A30404 prefix.
                // A30404180 is declared before A30404160, which again shows that order carries no
                // meaning.
                return AFSMessage.Keys.GetString("A30404120");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404130 {
            get {
                return AFSMessage.Keys.GetString("A30404130");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404140 {
            get {
                return AFSMessage.Keys.GetString("A30404140");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404150 {
            get {
                return AFSMessage.Keys.GetString("A30404150");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404180 {
            get {
                return AFSMessage.Keys.GetString("A30404180");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404160 {
            get {
                return AFSMessage.Keys.GetString("A30404160");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404900 {
            get {
                // A30404900 to A30404902 end the A30404 codes. These getters, too, pass the
                // literal straight through with no extra handling.
                return AFSMessage.Keys.GetString("A30404900");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404901 {
            get {
                return AFSMessage.Keys.GetString("A30404901");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30404902 {
            get {
                return AFSMessage.Keys.GetString("A30404902");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30603000 {
            get {
                // A30603000 starts the A306 codes. The pattern of one literal per get-only
                // property holds here unchanged.
                return AFSMessage.Keys.GetString("A30603000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30604000 {
            get {
                return AFSMessage.Keys.GetString("A30604000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30605000 {
            get {
                return AFSMessage.Keys.GetString("A30605000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30606001 {
            get {
                // A30606001 to A30606004 are four separate getters. A caller has to choose one by
                // name; nothing lets it pick a text from a runtime number.
                return AFSMessage.Keys.GetString("A30606001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30606002 {
            get {
                return AFSMessage.Keys.GetString("A30606002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30606003 {
            get {
                return AFSMessage.Keys.GetString("A30606003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30606004 {
            get {
                return AFSMessage.Keys.GetString("A30606004");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30701000 {
            get {
                // A30701000 and the two codes after it differ in their fifth character. Each reads
                // a different entry through GetString.
                return AFSMessage.Keys.GetString("A30701000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30702000 {
            get {
                return AFSMessage.Keys.GetString("A30702000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30703000 {
            get {
                return AFSMessage.Keys.GetString("A30703000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30303001 {
            get {
                // A30303001 and A30303002 are declared among the A307 codes rather than beside
                // A30303020. Their position in the class does not affect lookup.
                return AFSMessage.Keys.GetString("A30303001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30303002 {
            get {
                return AFSMessage.Keys.GetString("A30303002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30704000 {
            get {
                // A30704000 to A30704003 form another consecutive run. Every read asks GetString
                // afresh; nothing is shared between them.
                return AFSMessage.Keys.GetString("A30704000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30704001 {
            get {
                return AFSMessage.Keys.GetString("A30704001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30704002 {
            get {
                return AFSMessage.Keys.GetString("A30704002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30704003 {
            get {
                return AFSMessage.Keys.GetString("A30704003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A41000001 {
            get {
                // A41000001 begins the A41 codes. The set jumps from A41000004 to A41000009, so
                // only the codes declared here have properties.
                return AFSMessage.Keys.GetString("A41000001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A41000002 {
            get {
                return AFSMessage.Keys.GetString("A41000002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A41000003 {
            get {
                return AFSMessage.Keys.GetString("A41000003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A41000004 {
            get {
                return AFSMessage.Keys.GetString("A41000004");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A41000009 {
            get {
                return AFSMessage.Keys.GetString("A41000009");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A41000010 {
            get {
                return AFSMessage.Keys.GetString("A41000010");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000001 {
            get {
                // A42000001 to A42000008 are the A42 codes in this file. Their getters follow the
                // same single-call form as all the rest.
                return AFSMessage.Keys.GetString("A42000001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000002 {
            get {
                return AFSMessage.Keys.GetString("A42000002");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000003 {
            get {
                return AFSMessage.Keys.GetString("A42000003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000004 {
            get {
                return AFSMessage.Keys.GetString("A42000004");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000005 {
            get {
                return AFSMessage.Keys.GetString("A42000005");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000006 {
            get {
                return AFSMessage.Keys.GetString("A42000006");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000007 {
            get {
                return AFSMessage.Keys.GetString("A42000007");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A42000008 {
            get {
                return AFSMessage.Keys.GetString("A42000008");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203008 {
            get {
                // A30203008 is declared well after A30203007 and the rest of its run. Declaration
                // order does not matter, but anyone scanning the run for a code will not find it
                // next to its neighbours.
                return AFSMessage.Keys.GetString("A30203008");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203018 {
            get {
                // A30203018 and A30203048 likewise extend runs declared much earlier. Each one is
                // an independent lookup by its own literal.
                return AFSMessage.Keys.GetString("A30203018");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30203048 {
            get {
                return AFSMessage.Keys.GetString("A30203048");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30301900 {
            get {
                // A30301900, A30302900 and A30303900 differ only in the sixth character, matching
                // the prefixes of the earlier A3030x groups. Each returns its own entry.
                return AFSMessage.Keys.GetString("A30301900");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30302900 {
            get {
                return AFSMessage.Keys.GetString("A30302900");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A30303900 {
            get {
                return AFSMessage.Keys.GetString("A30303900");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000000 {
            get {
                // A12000000 opens the A12 codes, which run to the end of the class. Its zeros are
                // part of the literal, and the getter treats them like any other digits.
                return AFSMessage.Keys.GetString("A12000000");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000100 {
            get {
                return AFSMessage.Keys.GetString("A12000100");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000105 {
            get {
                // A12000105, A12000106 and A12000107 are declared in sequence. Swapping two of
                // these literals would compile but would swap the texts their callers show.
                return AFSMessage.Keys.GetString("A12000105");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000106 {
            get {
                return AFSMessage.Keys.GetString("A12000106");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000107 {
            get {
                return AFSMessage.Keys.GetString("A12000107");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000113 {
            get {
                return AFSMessage.Keys.GetString("A12000113");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000116 {
            get {
                return AFSMessage.Keys.GetString("A12000116");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000201 {
            get {
                return AFSMessage.Keys.GetString("A12000201");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000202 {
            get {
                return AFSMessage.Keys.GetString("A12000202");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000203 {
            get {
                return AFSMessage.Keys.GetString("A12000203");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000204 {
            get {
                return AFSMessage.Keys.GetString("A12000204");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000205 {
            get {
                return AFSMessage.Keys.GetString("A12000205");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000206 {
            get {
                return AFSMessage.Keys.GetString("A12000206");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000207 {
            get {
                return AFSMessage.Keys.GetString("A12000207");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000208 {
            get {
                return AFSMessage.Keys.GetString("A12000208");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000209 {
            get {
                return AFSMessage.Keys.GetString("A12000209");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000210 {
            get {
                return AFSMessage.Keys.GetString("A12000210");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000211 {
            get {
                return AFSMessage.Keys.GetString("A12000211");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12000512 {
            get {
                // A12000512 stands alone between the A120002 and A120010 codes. Its getter holds
                // no extra logic.
                return AFSMessage.Keys.GetString("A12000512");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001001 {
            get {
                // A12001001 is followed by A12001003, so the A12001 codes declared here are not a
                // complete run. A code with no property can only be reached by calling the lookup
                // directly.
                return AFSMessage.Keys.GetString("A12001001");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001003 {
            get {
                return AFSMessage.Keys.GetString("A12001003");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001004 {
            get {
                return AFSMessage.Keys.GetString("A12001004");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001005 {
            get {
                return AFSMessage.Keys.GetString("A12001005");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001006 {
            get {
                return AFSMessage.Keys.GetString("A12001006");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001007 {
            get {
                return AFSMessage.Keys.GetString("A12001007");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001008 {
            get {
                return AFSMessage.Keys.GetString("A12001008");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001009 {
            get {
                return AFSMessage.Keys.GetString("A12001009");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001010 {
            get {
                return AFSMessage.Keys.GetString("A12001010");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001011 {
            get {
                return AFSMessage.Keys.GetString("A12001011");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001012 {
            get {
                return AFSMessage.Keys.GetString("A12001012");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001013 {
            get {
                return AFSMessage.Keys.GetString("A12001013");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001014 {
            get {
                return AFSMessage.Keys.GetString("A12001014");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001015 {
            get {
                return AFSMessage.Keys.GetString("A12001015");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001016 {
            get {
                return AFSMessage.Keys.GetString("A12001016");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001017 {
            get {
                return AFSMessage.Keys.GetString("A12001017");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001018 {
            get {
                return AFSMessage.Keys.GetString("A12001018");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001019 {
            get {
                return AFSMessage.Keys.GetString("A12001019");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001020 {
            get {
                return AFSMessage.Keys.GetString("A12001020");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001021 {
            get {
                return AFSMessage.Keys.GetString("A12001021");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001022 {
            get {
                return AFSMessage.Keys.GetString("A12001022");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001023 {
            get {
                return AFSMessage.Keys.GetString("A12001023");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001024 {
            get {
                return AFSMessage.Keys.GetString("A12001024");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001025 {
            get {
                return AFSMessage.Keys.GetString("A12001025");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001026 {
            get {
                return AFSMessage.Keys.GetString("A12001026");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001027 {
            get {
                return AFSMessage.Keys.GetString("A12001027");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001028 {
            get {
                return AFSMessage.Keys.GetString("A12001028");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001029 {
            get {
                return AFSMessage.Keys.GetString("A12001029");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001030 {
            get {
                return AFSMessage.Keys.GetString("A12001030");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001031 {
            get {
                return AFSMessage.Keys.GetString("A12001031");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001032 {
            get {
                return AFSMessage.Keys.GetString("A12001032");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001033 {
            get {
                return AFSMessage.Keys.GetString("A12001033");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001034 {
            get {
                return AFSMessage.Keys.GetString("A12001034");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001037 {
            get {
                // A12001037 follows A12001034. Each of these getters has the same single-lookup
                // shape, so adding a missing neighbour means one more property with its own
                // literal.
                return AFSMessage.Keys.GetString("A12001037");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001100 {
            get {
                // A12001100 starts the A120011 codes. As elsewhere, neither the property name nor
                // its position ties it to the text; only the literal does.
                return AFSMessage.Keys.GetString("A12001100");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001101 {
            get {
                return AFSMessage.Keys.GetString("A12001101");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001102 {
            get {
                return AFSMessage.Keys.GetString("A12001102");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001103 {
            get {
                return AFSMessage.Keys.GetString("A12001103");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001104 {
            get {
                return AFSMessage.Keys.GetString("A12001104");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001105 {
            get {
                return AFSMessage.Keys.GetString("A12001105");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001106 {
            get {
                return AFSMessage.Keys.GetString("A12001106");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001107 {
            get {
                return AFSMessage.Keys.GetString("A12001107");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001108 {
            get {
                return AFSMessage.Keys.GetString("A12001108");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001109 {
            get {
                return AFSMessage.Keys.GetString("A12001109");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001110 {
            get {
                return AFSMessage.Keys.GetString("A12001110");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001111 {
            get {
                return AFSMessage.Keys.GetString("A12001111");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001113 {
            get {
                return AFSMessage.Keys.GetString("A12001113");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001114 {
            get {
                return AFSMessage.Keys.GetString("A12001114");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001115 {
            get {
                return AFSMessage.Keys.GetString("A12001115");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001117 {
            get {
                return AFSMessage.Keys.GetString("A12001117");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001118 {
            get {
                return AFSMessage.Keys.GetString("A12001118");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001119 {
            get {
                return AFSMessage.Keys.GetString("A12001119");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001120 {
            get {
                return AFSMessage.Keys.GetString("A12001120");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001121 {
            get {
                return AFSMessage.Keys.GetString("A12001121");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001122 {
            get {
                return AFSMessage.Keys.GetString("A12001122");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001123 {
            get {
                return AFSMessage.Keys.GetString("A12001123");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001129 {
            get {
                return AFSMessage.Keys.GetString("A12001129");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001130 {
            get {
                return AFSMessage.Keys.GetString("A12001130");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001200 {
            get {
                // A12001200 starts the last block, A12001200 to A12001220. Within it, the codes
                // jump from A12001205 to A12001208.
                return AFSMessage.Keys.GetString("A12001200");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001201 {
            get {
                return AFSMessage.Keys.GetString("A12001201");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001202 {
            get {
                return AFSMessage.Keys.GetString("A12001202");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001203 {
            get {
                return AFSMessage.Keys.GetString("A12001203");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001204 {
            get {
                return AFSMessage.Keys.GetString("A12001204");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001205 {
            get {
                return AFSMessage.Keys.GetString("A12001205");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001208 {
            get {
                return AFSMessage.Keys.GetString("A12001208");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001209 {
            get {
                return AFSMessage.Keys.GetString("A12001209");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001210 {
            get {
                return AFSMessage.Keys.GetString("A12001210");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001211 {
            get {
                return AFSMessage.Keys.GetString("A12001211");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001212 {
            get {
                return AFSMessage.Keys.GetString("A12001212");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001213 {
            get {
                return AFSMessage.Keys.GetString("A12001213");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001214 {
            get {
                return AFSMessage.Keys.GetString("A12001214");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001215 {
            get {
                return AFSMessage.Keys.GetString("A12001215");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001216 {
            get {
                return AFSMessage.Keys.GetString("A12001216");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001217 {
            get {
                return AFSMessage.Keys.GetString("A12001217");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001218 {
            get {
                return AFSMessage.Keys.GetString("A12001218");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001219 {
            get {
                return AFSMessage.Keys.GetString("A12001219");
            }
        }
        
        /// <summary>
        ///   返回消息字符串。
        /// </summary>
        public static string A12001220 {
            get {
                // A12001220 is the last property in the class. Like every getter above it, each
                // read calls GetString once with its own literal and returns that result
                // unchanged.
                return AFSMessage.Keys.GetString("A12001220");
            }
        }
    }
}
