/*
 * Exposes a fixed set of message codes as static, read-only string properties on the internal
 * partial class AFSMessage. Each property hands its own name, written as a string literal, to
 * Keys.GetString and returns the result unchanged. The properties hold no fields and share no
 * state, so they can be read in any order and any number of times, and any caching, fallback or
 * failure behavior comes from Keys.GetString alone. Because the class is internal, these public
 * members are reachable only inside the declaring assembly or where that assembly grants access.
 * Other declarations of the partial class may add members, but none may reuse one of these
 * property names.
 */
namespace VeldaBex.Shared.MessageTranslator
{
    using VeldaBex.Common;

    internal partial class AFSMessage
    {
        /// <summary>
        /// Sets the pattern every property below repeats: a static getter with no setter and no
        /// backing field. Callers cannot assign a value, and each read calls Keys.GetString again
        /// instead of returning a stored string.
        /// </summary>
        public static string A15000009
        {
            get
            {
                // No check or catch wraps this call, so whatever Keys.GetString returns or throws
                // reaches the caller as is. That includes a null or empty string, which this
                // getter passes on without comment.
                return Keys.GetString("A15000009");
            }
        }

        public static string A15000010
        {
            get
            {
                return Keys.GetString("A15000010");
            }
        }

        public static string A15000011
        {
            get
            {
                return Keys.GetString("A15000011");
            }
        }

        public static string A15000012
        {
            get
            {
                return Keys.GetString("A15000012");
            }
        }

        public static string A15000013
        {
            get
            {
                return Keys.GetString("A15000013");
            }
        }

        public static string A15000014
        {
            get
            {
                return Keys.GetString("A15000014");
            }
        }

        public static string A15000015
        {
            get
            {
                return Keys.GetString("A15000015");
            }
        }

        public static string A15000016
        {
            get
            {
                return Keys.GetString("A15000016");
            }
        }

        public static string A15000017
        {
            get
            {
                return Keys.GetString("A15000017");
            }
        }

        public static string A15000018
        {
            get
            {
                return Keys.GetString("A15000018");
            }
        }

        public static string A15000020
        {
            get
            {
                return Keys.GetString("A15000020");
            }
        }

        public static string A15000021
        {
            get
            {
                return Keys.GetString("A15000021");
            }
        }

        public static string A15000022
        {
            get
            {
                return Keys.GetString("A15000022");
            }
        }

        public static string A15000023
        {
            get
            {
                return Keys.GetString("A15000023");
            }
        }

        public static string A15000024
        {
            get
            {
                return Keys.GetString("A15000024");
            }
        }

        /// <summary>
        /// Codes do not have to be contiguous: this property follows A15000024 directly. The lookup
        /// depends only on the literal, never on a property's position or on its numeric neighbors.
        /// </summary>
        public static string A15000095
        {
            get
            {
                // Reading AFSMessage.A15000095 twice makes two calls to
                // Keys.GetString("A15000095"). Whether both calls return the same string is up to
                // Keys, so a caller that needs one consistent value within an operation should
                // read the property once into a local.
                return Keys.GetString("A15000095");
            }
        }

        public static string A15000096
        {
            get
            {
                return Keys.GetString("A15000096");
            }
        }

        public static string A15000097
        {
            get
            {
                return Keys.GetString("A15000097");
            }
        }

        public static string A15000098
        {
            get
            {
                return Keys.GetString("A15000098");
            }
        }

        public static string A15000099
        {
            get
            {
                return Keys.GetString("A15000099");
            }
        }

        public static string A15000100
        {
            get
            {
                return Keys.GetString("A15000100");
            }
        }

        public static string A15000101
        {
            get
            {
                return Keys.GetString("A15000101");
            }
        }

        public static string A15000102
        {
            get
            {
                return Keys.GetString("A15000102");
            }
        }

        public static string A15000103
        {
            get
            {
                return Keys.GetString("A15000103");
            }
        }

        public static string A15000104
        {
            get
            {
                return Keys.GetString("A15000104");
            }
        }

        public static string A15000105
        {
            get
            {
                return Keys.GetString("A15000105");
            }
        }

        public static string A15000107
        {
            get
            {
                return Keys.GetString("A15000107");
            }
        }

        public static string A15000109
        {
            get
            {
                return Keys.GetString("A15000109");
            }
        }

        public static string A15000110
        {
            get
            {
                return Keys.GetString("A15000110");
            }
        }

        public static string A15000111
        {
            get
            {
                return Keys.GetString("A15000111");
            }
        }

        public static string A15000112
        {
            get
            {
                return Keys.GetString("A15000112");
            }
        }

        public static string A15000113
        {
            get
            {
                return Keys.GetString("A15000113");
            }
        }

        public static string A15000114
        {
            get
            {
                return Keys.GetString("A15000114");
            }
        }

        public static string A15000115
        {
            get
            {
                return Keys.GetString("A15000115");
            }
        }

        public static string A15000116
        {
            get
            {
                return Keys.GetString("A15000116");
            }
        }

        public static string A15000117
        {
            get
            {
                return Keys.GetString("A15000117");
            }
        }

        public static string A15000118
        {
            get
            {
                return Keys.GetString("A15000118");
            }
        }

        public static string A15000119
        {
            get
            {
                return Keys.GetString("A15000119");
            }
        }

        public static string A15000121
        {
            get
            {
                return Keys.GetString("A15000121");
            }
        }

        public static string A15000122
        {
            get
            {
                return Keys.GetString("A15000122");
            }
        }

        public static string A15000123
        {
            get
            {
                return Keys.GetString("A15000123");
            }
        }

        public static string A15000124
        {
            get
            {
                return Keys.GetString("A15000124");
            }
        }

        public static string A15000125
        {
            get
            {
                return Keys.GetString("A15000125");
            }
        }

        public static string A15000126
        {
            get
            {
                return Keys.GetString("A15000126");
            }
        }

        public static string A15000127
        {
            get
            {
                return Keys.GetString("A15000127");
            }
        }

        public static string A15000128
        {
            get
            {
                return Keys.GetString("A15000128");
            }
        }

        public static string A15000129
        {
            get
            {
                return Keys.GetString("A15000129");
            }
        }

        public static string A15000130
        {
            get
            {
                return Keys.GetString("A15000130");
            }
        }

        public static string A15000131
        {
            get
            {
                return Keys.GetString("A15000131");
            }
        }

        public static string A15000132
        {
            get
            {
                return Keys.GetString("A15000132");
            }
        }

        public static string A15000133
        {
            get
            {
                return Keys.GetString("A15000133");
            }
        }

        public static string A15000135
        {
            get
            {
                return Keys.GetString("A15000135");
            }
        }

        public static string A15000136
        {
            get
            {
                return Keys.GetString("A15000136");
            }
        }

        public static string A15000137
        {
            get
            {
                return Keys.GetString("A15000137");
            }
        }

        public static string A15000138
        {
            get
            {
                return Keys.GetString("A15000138");
            }
        }

        public static string A15000139
        {
            get
            {
                return Keys.GetString("A15000139");
            }
        }

        public static string A15000140
        {
            get
            {
                return Keys.GetString("A15000140");
            }
        }

        public static string A15000141
        {
            get
            {
                return Keys.GetString("A15000141");
            }
        }

        public static string A15000142
        {
            get
            {
                return Keys.GetString("A15000142");
            }
        }

        public static string A15000143
        {
            get
            {
                return Keys.GetString("A15000143");
            }
        }

        public static string A15000144
        {
            get
            {
                return Keys.GetString("A15000144");
            }
        }

        public static string A15000145
        {
            get
            {
                return Keys.GetString("A15000145");
            }
        }

        public static string A15000146
        {
            get
            {
                return Keys.GetString("A15000146");
            }
        }

        public static string A15000147
        {
            get
            {
                return Keys.GetString("A15000147");
            }
        }

        public static string A15000148
        {
            get
            {
                return Keys.GetString("A15000148");
            }
        }

        public static string A15000149
        {
            get
            {
                return Keys.GetString("A15000149");
            }
        }

        public static string A15000150
        {
            get
            {
                return Keys.GetString("A15000150");
            }
        }

        public static string A15000151
        {
            get
            {
                return Keys.GetString("A15000151");
            }
        }

        public static string A15000152
        {
            get
            {
                return Keys.GetString("A15000152");
            }
        }

        public static string A15000153
        {
            get
            {
                return Keys.GetString("A15000153");
            }
        }

        public static string A15000154
        {
            get
            {
                return Keys.GetString("A15000154");
            }
        }

        public static string A15000155
        {
            get
            {
                return Keys.GetString("A15000155");
            }
        }

        public static string A15000156
        {
            get
            {
                return Keys.GetString("A15000156");
            }
        }

        public static string A15000157
        {
            get
            {
                return Keys.GetString("A15000157");
            }
        }

        public static string A15000158
        {
            get
            {
                return Keys.GetString("A15000158");
            }
        }

        public static string A15000161
        {
            get
            {
                return Keys.GetString("A15000161");
            }
        }

        public static string A15000162
        {
            get
            {
                return Keys.GetString("A15000162");
            }
        }

        public static string A15000163
        {
            get
            {
                return Keys.GetString("A15000163");
            }
        }

        public static string A15000164
        {
            get
            {
                return Keys.GetString("A15000164");
            }
        }

        public static string A15000165
        {
            get
            {
                return Keys.GetString("A15000165");
            }
        }

        public static string A15000166
        {
            get
            {
                return Keys.GetString("A15000166");
            }
        }

        public static string A15000167
        {
            get
            {
                return Keys.GetString("A15000167");
            }
        }

        public static string A15000168
        {
            get
            {
                return Keys.GetString("A15000168");
            }
        }

        public static string A15000169
        {
            get
            {
                return Keys.GetString("A15000169");
            }
        }

        public static string A15000170
        {
            get
            {
                return Keys.GetString("A15000170");
            }
        }

        public static string A15000171
        {
            get
            {
                return Keys.GetString("A15000171");
            }
        }

        public static string A15000172
        {
            get
            {
                return Keys.GetString("A15000172");
            }
        }

        public static string A15000181
        {
            get
            {
                return Keys.GetString("A15000181");
            }
        }

        public static string A15000182
        {
            get
            {
                return Keys.GetString("A15000182");
            }
        }

        public static string A15000183
        {
            get
            {
                return Keys.GetString("A15000183");
            }
        }

        public static string A15000184
        {
            get
            {
                return Keys.GetString("A15000184");
            }
        }

        public static string A15000185
        {
            get
            {
                return Keys.GetString("A15000185");
            }
        }

        public static string A15000186
        {
            get
            {
                return Keys.GetString("A15000186");
            }
        }

        public static string A15000187
        {
            get
            {
                return Keys.GetString("A15000187");
            }
        }

        public static string A15000188
        {
            get
            {
                return Keys.GetString("A15000188");
            }
        }

        public static string A15000189
        {
            get
            {
                return Keys.GetString("A15000189");
            }
        }

        public static string A15000190
        {
            get
            {
                return Keys.GetString("A15000190");
            }
        }

        public static string A15000191
        {
            get
            {
                return Keys.GetString("A15000191");
            }
        }

        public static string A15000192
        {
            get
            {
                return Keys.GetString("A15000192");
            }
        }

        public static string A15000193
        {
            get
            {
                return Keys.GetString("A15000193");
            }
        }

        public static string A15000194
        {
            get
            {
                return Keys.GetString("A15000194");
            }
        }

        public static string A15000200
        {
            get
            {
                return Keys.GetString("A15000200");
            }
        }

        public static string A15000201
        {
            get
            {
                return Keys.GetString("A15000201");
            }
        }

        public static string A15000202
        {
            get
            {
                return Keys.GetString("A15000202");
            }
        }

        public static string A15000203
        {
            get
            {
                return Keys.GetString("A15000203");
            }
        }

        public static string A15000204
        {
            get
            {
                return Keys.GetString("A15000204");
            }
        }

        public static string A15000205
        {
            get
            {
                return Keys.GetString("A15000205");
            }
        }

        public static string A15000206
        {
            get
            {
                return Keys.GetString("A15000206");
            }
        }

        public static string A15000207
        {
            get
            {
                return Keys.GetString("A15000207");
            }
        }

        public static string A15000208
        {
            get
            {
                return Keys.GetString("A15000208");
            }
        }

        public static string A15000209
        {
            get
            {
                return Keys.GetString("A15000209");
            }
        }

        public static string A15000210
        {
            get
            {
                return Keys.GetString("A15000210");
            }
        }

        public static string A15000211
        {
            get
            {
                return Keys.GetString("A15000211");
            }
        }

        public static string A15000212
        {
            get
            {
                return Keys.GetString("A15000212");
            }
        }

        public static string A15000213
        {
            get
            {
                return Keys.GetString("A15000213");
            }
        }

        public static string A15000214
        {
            get
            {
                return Keys.GetString("A15000214");
            }
        }

        public static string A15000216
        {
            get
            {
                return Keys.GetString("A15000216");
            }
        }

        public static string A15000217
        {
            get
            {
                return Keys.GetString("A15000217");
            }
        }

        public static string A15000218
        {
            get
            {
                return Keys.GetString("A15000218");
            }
        }

        public static string A15000219
        {
            get
            {
                return Keys.GetString("A15000219");
            }
        }

        public static string A15000220
        {
            get
            {
                return Keys.GetString("A15000220");
            }
        }

        public static string A15000221
        {
            get
            {
                return Keys.GetString("A15000221");
            }
        }

        public static string A15000222
        {
            get
            {
                return Keys.GetString("A15000222");
            }
        }

        public static string A15000223
        {
            get
            {
                return Keys.GetString("A15000223");
            }
        }

        public static string A15000224
        {
            get
            {
                return Keys.GetString("A15000224");
            }
        }

        public static string A15000225
        {
            get
            {
                return Keys.GetString("A15000225");
            }
        }

        public static string A15000226
        {
            get
            {
                return Keys.GetString("A15000226");
            }
        }

        public static string A15000227
        {
            get
            {
                return Keys.GetString("A15000227");
            }
        }

        public static string A15000228
        {
            get
            {
                return Keys.GetString("A15000228");
            }
        }

        /// <summary>
        /// A15000800 stands alone between the A15000228 run and the A15008101 run. Adding a code
        /// next to it only means adding a new property whose literal repeats its name exactly;
        /// nothing else in this file registers or lists the codes.
        /// </summary>
        public static string A15000800
        {
            get
            {
                return Keys.GetString("A15000800");
            }
        }

        public static string A15008101
        {
            get
            {
                return Keys.GetString("A15008101");
            }
        }

        public static string A15008102
        {
            get
            {
                return Keys.GetString("A15008102");
            }
        }

        public static string A15008103
        {
            get
            {
                return Keys.GetString("A15008103");
            }
        }

        public static string A15008201
        {
            get
            {
                return Keys.GetString("A15008201");
            }
        }

        public static string A15008202
        {
            get
            {
                return Keys.GetString("A15008202");
            }
        }

        public static string A15008301
        {
            get
            {
                return Keys.GetString("A15008301");
            }
        }

        public static string A15008302
        {
            get
            {
                return Keys.GetString("A15008302");
            }
        }

        public static string A15008401
        {
            get
            {
                return Keys.GetString("A15008401");
            }
        }

        public static string A15008402
        {
            get
            {
                return Keys.GetString("A15008402");
            }
        }

        public static string A15008403
        {
            get
            {
                return Keys.GetString("A15008403");
            }
        }

        public static string A15008404
        {
            get
            {
                return Keys.GetString("A15008404");
            }
        }

        public static string A15008405
        {
            get
            {
                return Keys.GetString("A15008405");
            }
        }

        public static string A15008406
        {
            get
            {
                return Keys.GetString("A15008406");
            }
        }

        public static string A15008407
        {
            get
            {
                return Keys.GetString("A15008407");
            }
        }

        public static string A15008408
        {
            get
            {
                return Keys.GetString("A15008408");
            }
        }

        public static string A15008409
        {
            get
            {
                return Keys.GetString("A15008409");
            }
        }

        public static string A15008410
        {
            get
            {
                return Keys.GetString("A15008410");
            }
        }

        public static string A15008411
        {
            get
            {
                return Keys.GetString("A15008411");
            }
        }

        public static string A15008412
        {
            get
            {
                return Keys.GetString("A15008412");
            }
        }

        public static string A15008501
        {
            get
            {
                return Keys.GetString("A15008501");
            }
        }

        public static string A15008601
        {
            get
            {
                return Keys.GetString("A15008601");
            }
        }

        public static string A15008602
        {
            get
            {
                return Keys.GetString("A15008602");
            }
        }

        public static string A15008603
        {
            get
            {
                return Keys.GetString("A15008603");
            }
        }

        public static string A15008604
        {
            get
            {
                return Keys.GetString("A15008604");
            }
        }

        public static string A15008605
        {
            get
            {
                return Keys.GetString("A15008605");
            }
        }

        public static string A15008606
        {
            get
            {
                return Keys.GetString("A15008606");
            }
        }

        public static string A15008607
        {
            get
            {
                return Keys.GetString("A15008607");
            }
        }

        public static string A15009011
        {
            get
            {
                return Keys.GetString("A15009011");
            }
        }

        public static string A15009012
        {
            get
            {
                return Keys.GetString("A15009012");
            }
        }

        public static string A15009013
        {
            get
            {
                return Keys.GetString("A15009013");
            }
        }

        public static string A15009014
        {
            get
            {
                return Keys.GetString("A15009014");
            }
        }

        public static string A15009016
        {
            get
            {
                return Keys.GetString("A15009016");
            }
        }

        public static string A15090111
        {
            get
            {
                return Keys.GetString("A15090111");
            }
        }

        public static string A15090112
        {
            get
            {
                return Keys.GetString("A15090112");
            }
        }

        public static string A15090113
        {
            get
            {
                return Keys.GetString("A15090113");
            }
        }

        public static string A15090114
        {
            get
            {
                return Keys.GetString("A15090114");
            }
        }

        public static string A15090115
        {
            get
            {
                return Keys.GetString("A15090115");
            }
        }

        public static string A15090116
        {
            get
            {
                return Keys.GetString("A15090116");
            }
        }

        public static string A15090117
        {
            get
            {
                return Keys.GetString("A15090117");
            }
        }

        public static string A15090118
        {
            get
            {
                return Keys.GetString("A15090118");
            }
        }

        public static string A15090121
        {
            get
            {
                return Keys.GetString("A15090121");
            }
        }

        public static string A15090122
        {
            get
            {
                return Keys.GetString("A15090122");
            }
        }

        public static string A15090123
        {
            get
            {
                return Keys.GetString("A15090123");
            }
        }

        public static string A15090124
        {
            get
            {
                return Keys.GetString("A15090124");
            }
        }

        public static string A15901111
        {
            get
            {
                // A15090111 and A15901111 differ only in where the 9 and 0 fall. A code copied
                // into a new property must therefore match digit for digit, because Keys.GetString
                // receives the literal exactly as typed.
                return Keys.GetString("A15901111");
            }
        }

        public static string A15901121
        {
            get
            {
                return Keys.GetString("A15901121");
            }
        }

        public static string A15901122
        {
            get
            {
                return Keys.GetString("A15901122");
            }
        }

        public static string A15901123
        {
            get
            {
                return Keys.GetString("A15901123");
            }
        }

        public static string A15901124
        {
            get
            {
                return Keys.GetString("A15901124");
            }
        }

        public static string A15901125
        {
            get
            {
                return Keys.GetString("A15901125");
            }
        }

        public static string A15901126
        {
            get
            {
                return Keys.GetString("A15901126");
            }
        }

        public static string A15901127
        {
            get
            {
                return Keys.GetString("A15901127");
            }
        }

        public static string A15901131
        {
            get
            {
                return Keys.GetString("A15901131");
            }
        }

        public static string A15901132
        {
            get
            {
                return Keys.GetString("A15901132");
            }
        }

        public static string A15901133
        {
            get
            {
                return Keys.GetString("A15901133");
            }
        }

        public static string A15901134
        {
            get
            {
                return Keys.GetString("A15901134");
            }
        }

        public static string A15901141
        {
            get
            {
                return Keys.GetString("A15901141");
            }
        }

        public static string A15901142
        {
            get
            {
                return Keys.GetString("A15901142");
            }
        }

        public static string A15901151
        {
            get
            {
                return Keys.GetString("A15901151");
            }
        }

        public static string A15901152
        {
            get
            {
                return Keys.GetString("A15901152");
            }
        }

        public static string A15901153
        {
            get
            {
                return Keys.GetString("A15901153");
            }
        }

        public static string A15901154
        {
            get
            {
                return Keys.GetString("A15901154");
            }
        }

        public static string A15901910
        {
            get
            {
                return Keys.GetString("A15901910");
            }
        }

        public static string A15901911
        {
            get
            {
                return Keys.GetString("A15901911");
            }
        }

        public static string A15901912
        {
            get
            {
                return Keys.GetString("A15901912");
            }
        }

        public static string A15901913
        {
            get
            {
                return Keys.GetString("A15901913");
            }
        }

        public static string A15901914
        {
            get
            {
                return Keys.GetString("A15901914");
            }
        }

        public static string A15901915
        {
            get
            {
                return Keys.GetString("A15901915");
            }
        }

        public static string A15901916
        {
            get
            {
                return Keys.GetString("A15901916");
            }
        }

        public static string A15901917
        {
            get
            {
                return Keys.GetString("A15901917");
            }
        }

        public static string A15901920
        {
            get
            {
                return Keys.GetString("A15901920");
            }
        }

        public static string A15901921
        {
            get
            {
                return Keys.GetString("A15901921");
            }
        }

        public static string A15901922
        {
            get
            {
                return Keys.GetString("A15901922");
            }
        }

        public static string A15901923
        {
            get
            {
                return Keys.GetString("A15901923");
            }
        }

        public static string A15901924
        {
            get
            {
                return Keys.GetString("A15901924");
            }
        }

        public static string A15901925
        {
            get
            {
                return Keys.GetString("A15901925");
            }
        }

        public static string A15901930
        {
            get
            {
                return Keys.GetString("A15901930");
            }
        }

        public static string A15901931
        {
            get
            {
                return Keys.GetString("A15901931");
            }
        }

        public static string A15901932
        {
            get
            {
                return Keys.GetString("A15901932");
            }
        }

        public static string A15901933
        {
            get
            {
                return Keys.GetString("A15901933");
            }
        }

        public static string A15901934
        {
            get
            {
                return Keys.GetString("A15901934");
            }
        }

        public static string A15901935
        {
            get
            {
                return Keys.GetString("A15901935");
            }
        }

        public static string A15901936
        {
            get
            {
                return Keys.GetString("A15901936");
            }
        }

        public static string A15901937
        {
            get
            {
                return Keys.GetString("A15901937");
            }
        }

        public static string A15901940
        {
            get
            {
                return Keys.GetString("A15901940");
            }
        }

        public static string A15901950
        {
            get
            {
                return Keys.GetString("A15901950");
            }
        }

        public static string A15901951
        {
            get
            {
                return Keys.GetString("A15901951");
            }
        }

        public static string A15901952
        {
            get
            {
                return Keys.GetString("A15901952");
            }
        }

        public static string A15901953
        {
            get
            {
                return Keys.GetString("A15901953");
            }
        }

        public static string A15901954
        {
            get
            {
                return Keys.GetString("A15901954");
            }
        }

        public static string A15901955
        {
            get
            {
                return Keys.GetString("A15901955");
            }
        }

        public static string A15901956
        {
            get
            {
                return Keys.GetString("A15901956");
            }
        }

        public static string A15901957
        {
            get
            {
                return Keys.GetString("A15901957");
            }
        }

        public static string A15901958
        {
            get
            {
                return Keys.GetString("A15901958");
            }
        }

        public static string A15901960
        {
            get
            {
                return Keys.GetString("A15901960");
            }
        }

        public static string A15901961
        {
            get
            {
                return Keys.GetString("A15901961");
            }
        }

        public static string A15901962
        {
            get
            {
                return Keys.GetString("A15901962");
            }
        }

        public static string A15901963
        {
            get
            {
                return Keys.GetString("A15901963");
            }
        }

        public static string A15901964
        {
            get
            {
                return Keys.GetString("A15901964");
            }
        }

        public static string A15901965
        {
            get
            {
                return Keys.GetString("A15901965");
            }
        }

        public static string A15901966
        {
            get
            {
                return Keys.GetString("A15901966");
            }
        }

        public static string A15901967
        {
            get
            {
                return Keys.GetString("A15901967");
            }
        }

        public static string A15901968
        {
            get
            {
                return Keys.GetString("A15901968");
            }
        }

        public static string A15901970
        {
            get
            {
                return Keys.GetString("A15901970");
            }
        }

        public static string A15901971
        {
            get
            {
                return Keys.GetString("A15901971");
            }
        }

        public static string A15901972
        {
            get
            {
                return Keys.GetString("A15901972");
            }
        }

        public static string A15901973
        {
            get
            {
                return Keys.GetString("A15901973");
            }
        }

        public static string A15901974
        {
            get
            {
                return Keys.GetString("A15901974");
            }
        }

        public static string A15901980
        {
            get
            {
                return Keys.GetString("A15901980");
            }
        }

        public static string A15901981
        {
            get
            {
                return Keys.GetString("A15901981");
            }
        }

        public static string A15901982
        {
            get
            {
                return Keys.GetString("A15901982");
            }
        }

        public static string A15901983
        {
            get
            {
                return Keys.GetString("A15901983");
            }
        }

        public static string A15901984
        {
            get
            {
                return Keys.GetString("A15901984");
            }
        }

        public static string A15901985
        {
            get
            {
                return Keys.GetString("A15901985");
            }
        }

        public static string A15901986
        {
            get
            {
                return Keys.GetString("A15901986");
            }
        }

        public static string A15901987
        {
            get
            {
                return Keys.GetString("A15901987");
            }
        }

        public static string A15901988
        {
            get
            {
                return Keys.GetString("A15901988");
            }
        }

        public static string A15901989
        {
            get
            {
                return Keys.GetString("A15901989");
            }
        }

        public static string A15901990
        {
            get
            {
                return Keys.GetString("A15901990");
            }
        }

        public static string A15901991
        {
            get
            {
                return Keys.GetString("A15901991");
            }
        }

        public static string A15901992
        {
            get
            {
                return Keys.GetString("A15901992");
            }
        }

        public static string A15901993
        {
            get
            {
                return Keys.GetString("A15901993");
            }
        }

        public static string A15901994
        {
            get
            {
                return Keys.GetString("A15901994");
            }
        }

        public static string A15901995
        {
            get
            {
                return Keys.GetString("A15901995");
            }
        }

        public static string A15901996
        {
            get
            {
                return Keys.GetString("A15901996");
            }
        }

        /// <summary>
        /// A25020012 sits among A15 codes, and its position has no effect because each getter looks
        /// up its own literal. The file's A15-to-A21 naming does not limit which keys a property
        /// here may carry.
        /// </summary>
        public static string A25020012
        {
            get
            {
                return Keys.GetString("A25020012");
            }
        }

        /// <summary>
        /// From here the declarations leave ascending order: A15447701, A15901128 and the A15901166
        /// run come after A15901996. Nothing in the code depends on order, so find a code by
        /// searching for its name rather than by its sorted position.
        /// </summary>
        public static string A15447701
        {
            get
            {
                return Keys.GetString("A15447701");
            }
        }

        public static string A15447702
        {
            get
            {
                return Keys.GetString("A15447702");
            }
        }

        public static string A15901128
        {
            get
            {
                return Keys.GetString("A15901128");
            }
        }

        public static string A15901135
        {
            get
            {
                return Keys.GetString("A15901135");
            }
        }

        public static string A15901166
        {
            get
            {
                return Keys.GetString("A15901166");
            }
        }

        public static string A15901167
        {
            get
            {
                return Keys.GetString("A15901167");
            }
        }

        public static string A15901168
        {
            get
            {
                return Keys.GetString("A15901168");
            }
        }

        public static string A15901169
        {
            get
            {
                return Keys.GetString("A15901169");
            }
        }

        public static string A15901170
        {
            get
            {
                return Keys.GetString("A15901170");
            }
        }

        public static string A15901171
        {
            get
            {
                return Keys.GetString("A15901171");
            }
        }

        public static string A15901172
        {
            get
            {
                return Keys.GetString("A15901172");
            }
        }

        public static string A15901173
        {
            get
            {
                return Keys.GetString("A15901173");
            }
        }

        public static string A15901174
        {
            get
            {
                return Keys.GetString("A15901174");
            }
        }

        public static string A15901175
        {
            get
            {
                return Keys.GetString("A15901175");
            }
        }

        public static string A15901613
        {
            get
            {
                return Keys.GetString("A15901613");
            }
        }

        public static string A15901614
        {
            get
            {
                return Keys.GetString("A15901614");
            }
        }

        public static string A15901668
        {
            get
            {
                return Keys.GetString("A15901668");
            }
        }

        public static string A15901814
        {
            get
            {
                return Keys.GetString("A15901814");
            }
        }

        public static string A15901868
        {
            get
            {
                return Keys.GetString("A15901868");
            }
        }

        /// <summary>
        /// The A20 and A21 codes below use the same getter body as the A15 codes. No prefix changes
        /// how the key is built or passed, so for AFSMessage.A21030001 the call is
        /// Keys.GetString("A21030001").
        /// </summary>
        public static string A20000001
        {
            get
            {
                return Keys.GetString("A20000001");
            }
        }

        public static string A20000002
        {
            get
            {
                return Keys.GetString("A20000002");
            }
        }

        public static string A20000003
        {
            get
            {
                return Keys.GetString("A20000003");
            }
        }

        public static string A21020011
        {
            get
            {
                return Keys.GetString("A21020011");
            }
        }

        public static string A21030001
        {
            get
            {
                return Keys.GetString("A21030001");
            }
        }

        public static string A21030002
        {
            get
            {
                return Keys.GetString("A21030002");
            }
        }

        public static string A21030011
        {
            get
            {
                return Keys.GetString("A21030011");
            }
        }

        public static string A21030012
        {
            get
            {
                return Keys.GetString("A21030012");
            }
        }

        public static string A21030021
        {
            get
            {
                return Keys.GetString("A21030021");
            }
        }

        public static string A21030022
        {
            get
            {
                return Keys.GetString("A21030022");
            }
        }

        public static string A21030023
        {
            get
            {
                return Keys.GetString("A21030023");
            }
        }

        public static string A21030024
        {
            get
            {
                return Keys.GetString("A21030024");
            }
        }

        public static string A21030031
        {
            get
            {
                return Keys.GetString("A21030031");
            }
        }

        public static string A21030032
        {
            get
            {
                return Keys.GetString("A21030032");
            }
        }

        public static string A21030033
        {
            get
            {
                return Keys.GetString("A21030033");
            }
        }

        public static string A21030041
        {
            get
            {
                return Keys.GetString("A21030041");
            }
        }

        public static string A21030042
        {
            get
            {
                return Keys.GetString("A21030042");
            }
        }

        public static string A21030057
        {
            get
            {
                return Keys.GetString("A21030057");
            }
        }

        public static string A21030058
        {
            get
            {
                return Keys.GetString("A21030058");
            }
        }

        public static string A21030059
        {
            get
            {
                return Keys.GetString("A21030059");
            }
        }

        public static string A21030060
        {
            get
            {
                return Keys.GetString("A21030060");
            }
        }

        public static string A21030061
        {
            get
            {
                return Keys.GetString("A21030061");
            }
        }

        public static string A21040001
        {
            get
            {
                return Keys.GetString("A21040001");
            }
        }

        public static string A21040002
        {
            get
            {
                return Keys.GetString("A21040002");
            }
        }

        public static string A21040011
        {
            get
            {
                // As in every getter here, the compiler does not compare this string to the
                // property name, so a mismatched literal would still compile. Only the value
                // Keys.GetString returns at run time would show that the key sent differs from the
                // name the caller read.
                return Keys.GetString("A21040011");
            }
        }
    }
}
