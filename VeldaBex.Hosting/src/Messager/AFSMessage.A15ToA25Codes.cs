

/*
 * Supplies message text by code: each read-only static property is named after a message code and
 * returns what Keys.GetString yields for that same code. No property stores anything; every getter
 * makes a fresh call with a literal key, so the class keeps no state of its own here and the
 * properties can be read in any order. The #region blocks group the codes, the first by the A15
 * prefix and the second holding A20, A21 and A25 codes, but grouping and declaration order have no
 * effect at run time. Callers read a property wherever they need the text for one code.
 */
namespace VeldaBex.Hosting.Messager
{
    /// <summary>
    ///提示信息类
    /// </summary>
    internal partial class AFSMessage
    {
        #region Properties

        #region A15000100 附加属性服务用消息编码

        #region A15000146

        /// <summary>
        /// DBODBC_ERROR
        /// </summary>
        public static string A15000146
        {
            // The rule that holds for the whole file: the string literal passed to Keys.GetString
            // is exactly the property's own name, so A15000146 looks up "A15000146". If a property
            // is renamed and its literal is not changed with it, it will look up the old key, and
            // the compiler has no way to notice the mismatch.
            get
            {
                // The lookup result goes back unchanged, with no null check, trimming or
                // formatting. Whatever Keys.GetString returns for this key, including for an
                // absent or empty entry, reaches the caller as is.
                return Keys.GetString("A15000146");
            }
        }

        #endregion

        #region A15000147

        /// <summary>
        /// OPEXL_ERROR
        /// </summary>
        public static string A15000147
        {
            // There is no setter, so callers can read the text but never replace it through this
            // class. Changing a message means changing what Keys.GetString returns for
            // "A15000147", not editing this getter.
            get
            {
                // Because AFSMessage is partial, every part shares one member list. A second
                // property named A15000147 in another part of the class would be a compile error,
                // so each code name must be unique across all parts.
                return Keys.GetString("A15000147");
            }
        }

        #endregion

        #region A15000148

        /// <summary>
        /// IMAGECHECK_ERROR
        /// </summary>
        public static string A15000148
        {
            // The call sits inside the getter rather than feeding a static field, so every read
            // repeats the lookup. Two reads of A15000148 make two calls to Keys.GetString; code
            // that needs the same text many times, for example in a loop, can keep the result in a
            // local.
            get
            {
                return Keys.GetString("A15000148");
            }
        }

        #endregion

        #region A15000149

        /// <summary>
        /// XMLCHANGE_ERROR
        /// </summary>
        public static string A15000149
        {
            // The members are static, so no AFSMessage instance is created; callers write
            // AFSMessage.A15000149 directly. The class itself is internal, which limits use of
            // these public members to its own assembly and any assembly granted internal access.
            get
            {
                return Keys.GetString("A15000149");
            }
        }

        #endregion

        #region A15000150

        /// <summary>
        /// GETXMLDATA_ERROR
        /// </summary>
        public static string A15000150
        {
            // The summary above is only a label. What callers actually receive is decided by the
            // entry Keys.GetString holds for "A15000150", and nothing in this getter checks that
            // the two agree.
            get
            {
                return Keys.GetString("A15000150");
            }
        }

        #endregion

        #region A15000151

        /// <summary>
        /// CREATEXML_ERROR
        /// </summary>
        public static string A15000151
        {
            // A15000151 and A15000165 carry near-identical labels that differ only in the last
            // word. They still pass different keys, so they can return different texts and are not
            // interchangeable.
            get
            {
                return Keys.GetString("A15000151");
            }
        }

        #endregion

        #region A15000152

        /// <summary>
        /// NYCPK_ERROR
        /// </summary>
        public static string A15000152
        {
            // The getters here take no arguments and do no formatting. If the stored text has
            // placeholders, the caller must fill them after reading the property.
            get
            {
                return Keys.GetString("A15000152");
            }
        }

        #endregion

        #region A15000153

        /// <summary>
        /// TJBT_ERROR
        /// </summary>
        public static string A15000153
        {
            // A15000153 and A15000169 share the first part of their labels and differ only in the
            // suffix. They pass distinct keys, and the caller picks which one applies.
            get
            {
                return Keys.GetString("A15000153");
            }
        }

        #endregion

        #region A15000154

        /// <summary>
        /// ATTITUDE_ERROR
        /// </summary>
        public static string A15000154
        {
            // As with A15000153 and A15000169, A15000154 and A15000170 form a pair with related
            // labels, and A15000219 is a third code in the same group. Each reads its own key.
            get
            {
                return Keys.GetString("A15000154");
            }
        }

        #endregion

        #region A15000155

        /// <summary>
        /// VALUATION_ERROR
        /// </summary>
        public static string A15000155
        {
            // A15000155 pairs with A15000171 in the same way. The connection between them exists
            // only in the labels; the getters themselves are independent.
            get
            {
                return Keys.GetString("A15000155");
            }
        }

        #endregion

        #region A15000156

        /// <summary>
        /// GZC_ERROR
        /// </summary>
        public static string A15000156
        {
            // Every getter in this file has the same two-step shape: pass the property's name as a
            // literal, return the result. A new code is added by copying one region and changing
            // the property name and the literal together.
            get
            {
                return Keys.GetString("A15000156");
            }
        }

        #endregion

        #region A15000157

        /// <summary>
        /// LOADLX_ERROR
        /// </summary>
        public static string A15000157
        {
            // A15000157 and A15000166 have similar labels but use separate keys, so updating the
            // text for one key leaves the other property's result as it was.
            get
            {
                return Keys.GetString("A15000157");
            }
        }

        #endregion

        #region A15000158

        /// <summary>
        /// GETHELPFILE_ERROR
        /// </summary>
        public static string A15000158
        {
            // A15000158 and A15000220 carry different labels and read different keys. A caller
            // that means one and names the other gets the other's text without any error.
            get
            {
                return Keys.GetString("A15000158");
            }
        }

        #endregion

        #region A15000161

        /// <summary>
        /// GZAC_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000161
        {
            // The numbering skips from A15000158 to A15000161. That needs nothing special, because
            // every property is bound to its key by its own literal and not by position or
            // arithmetic.
            get
            {
                return Keys.GetString("A15000161");
            }
        }

        #endregion

        #region A15000162

        /// <summary>
        /// BD_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000162
        {
            // A15000162 and A15000191 carry related labels that differ in wording. The keys are
            // distinct, so the two can yield different texts for what looks like the same
            // condition.
            get
            {
                return Keys.GetString("A15000162");
            }
        }

        #endregion

        #region A15000163

        /// <summary>
        /// NO_PATH
        /// </summary>
        public static string A15000163
        {
            // A getter this small cannot fail by itself. Any exception a read raises would come
            // from Keys.GetString, and it would reach the caller unchanged, because nothing here
            // catches it.
            get
            {
                return Keys.GetString("A15000163");
            }
        }

        #endregion

        #region A15000164

        /// <summary>
        /// GETIMAGE_FAIL
        /// </summary>
        public static string A15000164
        {
            // A15000164 follows the same lookup-and-return pattern. Like the rest of this file, it
            // produces no side effect beyond the call to Keys.GetString.
            get
            {
                return Keys.GetString("A15000164");
            }
        }

        #endregion

        #region A15000165

        /// <summary>
        /// CREATEXML_FAIL
        /// </summary>
        public static string A15000165
        {
            get
            {
                return Keys.GetString("A15000165");
            }
        }

        #endregion

        #region A15000166

        /// <summary>
        /// LOADXML_FAIL
        /// </summary>
        public static string A15000166
        {
            // A15000166 is one of several XML-related codes in this block, along with A15000149,
            // A15000150, A15000151 and A15000165. Each one resolves independently.
            get
            {
                return Keys.GetString("A15000166");
            }
        }

        #endregion

        #region A15000167

        /// <summary>
        /// COORDINATE_DUPLICATION
        /// </summary>
        public static string A15000167
        {
            // A15000167 and A15000172 both end in DUPLICATION in their labels but read separate
            // keys. Which one a caller reports is chosen entirely in the calling code.
            get
            {
                return Keys.GetString("A15000167");
            }
        }

        #endregion

        #region A15000168

        /// <summary>
        /// DATE_INPORT_ERROR
        /// </summary>
        public static string A15000168
        {
            get
            {
                return Keys.GetString("A15000168");
            }
        }

        #endregion

        #region A15000169

        /// <summary>
        /// TJBT_EMPTY
        /// </summary>
        public static string A15000169
        {
            // Reading A15000169 evaluates Keys.GetString("A15000169") at that moment. Nothing is
            // computed in advance when the class loads.
            get
            {
                return Keys.GetString("A15000169");
            }
        }

        #endregion

        #region A15000170

        /// <summary>
        /// ATTITUDE_EMPTY
        /// </summary>
        public static string A15000170
        {
            get
            {
                return Keys.GetString("A15000170");
            }
        }

        #endregion

        #region A15000171

        /// <summary>
        /// VALUATION_EMPTY
        /// </summary>
        public static string A15000171
        {
            get
            {
                return Keys.GetString("A15000171");
            }
        }

        #endregion

        #region A15000172

        /// <summary>
        /// DATE_DUPLICATION
        /// </summary>
        public static string A15000172
        {
            get
            {
                return Keys.GetString("A15000172");
            }
        }

        #endregion

        #region A15000181

        /// <summary>
        /// XJTJ_ERROR
        /// </summary>
        public static string A15000181
        {
            // A15000181 and A15000182 form an error/empty pair in their labels, as do A15000186
            // and A15000187 further down. The pairing lives only in the labels.
            get
            {
                return Keys.GetString("A15000181");
            }
        }

        #endregion

        #region A15000182

        /// <summary>
        /// XJTJ_EMPTY
        /// </summary>
        public static string A15000182
        {
            get
            {
                return Keys.GetString("A15000182");
            }
        }

        #endregion

        #region A15000183

        /// <summary>
        /// DELETECHK_ERROR
        /// </summary>
        public static string A15000183
        {
            // A15000183, A15000184 and A15000185 are three neighbouring codes with related labels.
            // Each getter passes its own literal and shares nothing with the others.
            get
            {
                return Keys.GetString("A15000183");
            }
        }

        #endregion

        #region A15000184

        /// <summary>
        /// GETDELETECHKLIST_ERROR
        /// </summary>
        public static string A15000184
        {
            get
            {
                return Keys.GetString("A15000184");
            }
        }

        #endregion

        #region A15000185

        /// <summary>
        /// SETDELETECHK_ERROR
        /// </summary>
        public static string A15000185
        {
            get
            {
                return Keys.GetString("A15000185");
            }
        }

        #endregion

        #region A15000186

        /// <summary>
        /// XJDZ_ERROR
        /// </summary>
        public static string A15000186
        {
            get
            {
                return Keys.GetString("A15000186");
            }
        }

        #endregion

        #region A15000187

        /// <summary>
        /// XJDZ_EMPTY
        /// </summary>
        public static string A15000187
        {
            get
            {
                return Keys.GetString("A15000187");
            }
        }

        #endregion

        #region A15000188

        /// <summary>
        /// GETZD_FAIL
        /// </summary>
        public static string A15000188
        {
            // This getter keeps the same shape as its neighbours. The returned string is whatever
            // is stored under "A15000188".
            get
            {
                return Keys.GetString("A15000188");
            }
        }

        #endregion

        #region A15000189

        /// <summary>
        /// EMPLOYEE_EMPTY
        /// </summary>
        public static string A15000189
        {
            // A15000189 through A15000193 are five consecutive codes whose labels all end in
            // EMPTY. Each one is still a separate lookup.
            get
            {
                return Keys.GetString("A15000189");
            }
        }

        #endregion

        #region A15000190

        /// <summary>
        /// DATE_EMPTY
        /// </summary>
        public static string A15000190
        {
            get
            {
                return Keys.GetString("A15000190");
            }
        }

        #endregion

        #region A15000191

        /// <summary>
        /// BD_EMPTY
        /// </summary>
        public static string A15000191
        {
            get
            {
                return Keys.GetString("A15000191");
            }
        }

        #endregion

        #region A15000192

        /// <summary>
        /// FILE_EMPTY
        /// </summary>
        public static string A15000192
        {
            get
            {
                return Keys.GetString("A15000192");
            }
        }

        #endregion

        #region A15000193

        /// <summary>
        /// IMAGE_EMPTY
        /// </summary>
        public static string A15000193
        {
            get
            {
                return Keys.GetString("A15000193");
            }
        }

        #endregion

        #region A15000194

        /// <summary>
        /// GZZXJDZ_NOTADD
        /// </summary>
        public static string A15000194
        {
            // A15000194 and A15000214 have related labels, and so do A15000187 and A15000216. None
            // of them cross-reference each other in code.
            get
            {
                return Keys.GetString("A15000194");
            }
        }

        #endregion

        #region A15000200

        /// <summary>
        /// BGDB_NOTYPE
        /// </summary>
        public static string A15000200
        {
            // A15000200 and A15000201 share a label prefix. Both are plain lookups, with no
            // connection between them here.
            get
            {
                return Keys.GetString("A15000200");
            }
        }

        #endregion

        #region A15000201

        /// <summary>
        /// BGDB_NOLOGIN
        /// </summary>
        public static string A15000201
        {
            get
            {
                return Keys.GetString("A15000201");
            }
        }

        #endregion

        #region A15000202

        /// <summary>
        /// KHXDY_EMPTY
        /// </summary>
        public static string A15000202
        {
            get
            {
                return Keys.GetString("A15000202");
            }
        }

        #endregion

        #region A15000203

        /// <summary>
        /// NOT_KP_YPK
        /// </summary>
        public static string A15000203
        {
            get
            {
                return Keys.GetString("A15000203");
            }
        }

        #endregion

        #region A15000204

        /// <summary>
        /// GET_YSLX_ERROR
        /// </summary>
        public static string A15000204
        {
            get
            {
                return Keys.GetString("A15000204");
            }
        }

        #endregion

        #region A15000205

        /// <summary>
        /// GET_XJDZDBINFO_ERROR
        /// </summary>
        public static string A15000205
        {
            get
            {
                return Keys.GetString("A15000205");
            }
        }

        #endregion

        #region A15000206

        /// <summary>
        /// GET_DBINFO_ERROR
        /// </summary>
        public static string A15000206
        {
            get
            {
                return Keys.GetString("A15000206");
            }
        }

        #endregion

        #region A15000207

        /// <summary>
        /// NUMORRESOLVERATIO_ERROR
        /// </summary>
        public static string A15000207
        {
            // A15000207 and A15000217 both mention a ratio in their labels. Because the getters
            // take no arguments, any number a message needs has to be added by the caller.
            get
            {
                return Keys.GetString("A15000207");
            }
        }

        #endregion

        #region A15000208

        /// <summary>
        /// GET_CAMERA_ERROR
        /// </summary>
        public static string A15000208
        {
            get
            {
                return Keys.GetString("A15000208");
            }
        }

        #endregion

        #region A15000209

        /// <summary>
        /// BB_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000209
        {
            get
            {
                return Keys.GetString("A15000209");
            }
        }

        #endregion

        #region A15000210

        /// <summary>
        /// SX_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000210
        {
            get
            {
                return Keys.GetString("A15000210");
            }
        }

        #endregion

        #region A15000211

        /// <summary>
        /// CH_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000211
        {
            get
            {
                return Keys.GetString("A15000211");
            }
        }

        #endregion

        #region A15000212

        /// <summary>
        /// JJ_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000212
        {
            get
            {
                return Keys.GetString("A15000212");
            }
        }

        #endregion

        #region A15000213

        /// <summary>
        /// XH_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15000213
        {
            get
            {
                return Keys.GetString("A15000213");
            }
        }

        #endregion

        #region A15000214

        /// <summary>
        /// GZZXJDZ_ONLYONE
        /// </summary>
        public static string A15000214
        {
            get
            {
                return Keys.GetString("A15000214");
            }
        }

        #endregion

        #region A15000216

        /// <summary>
        /// XJDZ_ONLYONE
        /// </summary>
        public static string A15000216
        {
            get
            {
                return Keys.GetString("A15000216");
            }
        }

        #endregion

        #region A15000217

        /// <summary>
        /// HWBM_RESOLVERATIO
        /// </summary>
        public static string A15000217
        {
            get
            {
                return Keys.GetString("A15000217");
            }
        }

        #endregion

        #region A15000218

        /// <summary>
        /// TJBT_ISONLYONE
        /// </summary>
        public static string A15000218
        {
            get
            {
                return Keys.GetString("A15000218");
            }
        }

        #endregion

        #region A15000219

        /// <summary>
        /// ATTITUDE_ISONLYONE
        /// </summary>
        public static string A15000219
        {
            get
            {
                return Keys.GetString("A15000219");
            }
        }

        #endregion

        #region A15000220

        /// <summary>
        /// GETHELPFULLFILE_ERROR
        /// </summary>
        public static string A15000220
        {
            // A15000220 and A15000221 sit next to A15000158 in meaning by label only. A15000220
            // reads "A15000220" and nothing else.
            get
            {
                return Keys.GetString("A15000220");
            }
        }

        #endregion

        #region A15000221

        /// <summary>
        /// HELPFULLFILE_EMPTY
        /// </summary>
        public static string A15000221
        {
            get
            {
                return Keys.GetString("A15000221");
            }
        }

        #endregion

        #region A15000222

        /// <summary>
        /// SWLX_EMPTY
        /// </summary>
        public static string A15000222
        {
            get
            {
                return Keys.GetString("A15000222");
            }
        }

        #endregion

        #region A15000223

        /// <summary>
        /// IS_NOTAD
        /// </summary>
        public static string A15000223
        {
            get
            {
                return Keys.GetString("A15000223");
            }
        }

        #endregion

        #region A15000224

        /// <summary>
        /// GANG_DATE_ERROR
        /// </summary>
        public static string A15000224
        {
            // A15000224 and A15000225 are date-related by label. This getter returns text only and
            // does no date handling.
            get
            {
                return Keys.GetString("A15000224");
            }
        }

        #endregion

        #region A15000225

        /// <summary>
        /// NBC_DATE
        /// </summary>
        public static string A15000225
        {
            get
            {
                return Keys.GetString("A15000225");
            }
        }

        #endregion

        #region A15000226

        /// <summary>
        /// INSERT_YHXX
        /// </summary>
        public static string A15000226
        {
            // A15000226 and A15000227 form an insert/update pair by label. The getters are
            // independent lookups.
            get
            {
                return Keys.GetString("A15000226");
            }
        }

        #endregion

        #region A15000227

        /// <summary>
        /// UPDATE_YHXX
        /// </summary>
        public static string A15000227
        {
            get
            {
                return Keys.GetString("A15000227");
            }
        }

        #endregion

        #region A15000228

        /// <summary>
        /// LOADJSDNPDF_ERROR
        /// </summary>
        public static string A15000228
        {
            // A15000228 is the last code before the numbering jumps to A15000800.
            get
            {
                return Keys.GetString("A15000228");
            }
        }

        #endregion

        #region A15000800

        /// <summary>
        /// VERIFICATION_OPTION_NOT_EXIST
        /// </summary>
        public static string A15000800
        {
            // The numbering jumps from A15000228 to A15000800, and later to eight-digit suffixes
            // such as A15008001 and A15090111. The key is still just the literal, so the gap
            // changes nothing in how the text is fetched.
            get
            {
                return Keys.GetString("A15000800");
            }
        }

        #endregion

        #region A15000801

        /// <summary>
        /// ARCH_NO_CANNOT_BE_NULL
        /// </summary>
        public static string A15000801
        {
            // A15000801 and A15008401 carry very similar labels, and A15008603 is close to both.
            // Three different keys are involved, so a caller must use the exact code it intends.
            get
            {
                return Keys.GetString("A15000801");
            }
        }

        #endregion

        #region A15000802

        /// <summary>
        /// ARCH_NO_CANNOT_Contain
        /// </summary>
        public static string A15000802
        {
            // A15000802 and A15008404 both have labels about what the same value may not contain.
            // They still read separate keys.
            get
            {
                return Keys.GetString("A15000802");
            }
        }

        #endregion

        #region A15008001

        /// <summary>
        /// FILE_CODE_OPTION_NOT_EXISTS
        /// </summary>
        public static string A15008001
        {
            // A15008001, A15008002, A15009011 and A15009016 have option or rule labels. Each one
            // is resolved alone.
            get
            {
                return Keys.GetString("A15008001");
            }
        }

        #endregion

        #region A15008002

        /// <summary>
        /// RULE_CODE_OPTION_NOT_EXISTS
        /// </summary>
        public static string A15008002
        {
            get
            {
                return Keys.GetString("A15008002");
            }
        }

        #endregion

        #region A15008101

        /// <summary>
        /// ATTACH_TABLE_NAME_NAME_CANNOT_BE_NULL
        /// </summary>
        public static string A15008101
        {
            // A15008101 and A15008102 are a pair whose labels differ in one word. Both return
            // their own key's text.
            get
            {
                return Keys.GetString("A15008101");
            }
        }

        #endregion

        #region A15008102

        /// <summary>
        /// ATTACH_TABLE_NAME_LABEL_CANNOT_BE_NULL
        /// </summary>
        public static string A15008102
        {
            get
            {
                return Keys.GetString("A15008102");
            }
        }

        #endregion

        #region A15008103

        /// <summary>
        /// MAIN_TABLE_NAME_CANNOT_BE_NULL
        /// </summary>
        public static string A15008103
        {
            // A15008103 and A15008104 form a null/not-exist pair by label. There is no shared
            // logic between them.
            get
            {
                return Keys.GetString("A15008103");
            }
        }

        #endregion

        #region A15008104

        /// <summary>
        /// MAIN_TABLE_NAME_NOT_EXIST
        /// </summary>
        public static string A15008104
        {
            get
            {
                return Keys.GetString("A15008104");
            }
        }

        #endregion

        #region A15008201

        /// <summary>
        /// ARCH_FILE_GROUP_DATA_REF_CANNOT_BE_NULL
        /// </summary>
        public static string A15008201
        {
            // A15008201 and A15008202 are neighbouring data-reference codes. Their getters are
            // independent.
            get
            {
                return Keys.GetString("A15008201");
            }
        }

        #endregion

        #region A15008202

        /// <summary>
        /// DATA_REF_ERROR
        /// </summary>
        public static string A15008202
        {
            get
            {
                return Keys.GetString("A15008202");
            }
        }

        #endregion

        #region A15008301

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_NOT_EXIST
        /// </summary>
        public static string A15008301
        {
            // A15008301, A15009014, A15901950 and A15901955 all carry the same label, and
            // A15008406 differs only by a trailing S. They are five distinct keys, so the text a
            // user sees depends on which property the caller reads, not on the label.
            get
            {
                return Keys.GetString("A15008301");
            }
        }

        #endregion

        #region A15008302

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_CANNOT_BE_SELECTED
        /// </summary>
        public static string A15008302
        {
            get
            {
                return Keys.GetString("A15008302");
            }
        }

        #endregion

        #region A15008303

        /// <summary>
        /// RECORD_NOT_VALID
        /// </summary>
        public static string A15008303
        {
            // A15008303 keeps the same lookup pattern as the rest of the file.
            get
            {
                return Keys.GetString("A15008303");
            }
        }

        #endregion

        #region A15008401

        /// <summary>
        /// ARCH_NO_CODE_CANNOT_BE_NULL
        /// </summary>
        public static string A15008401
        {
            get
            {
                return Keys.GetString("A15008401");
            }
        }

        #endregion

        #region A15008402

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_CANNOT_BE_NULL
        /// </summary>
        public static string A15008402
        {
            // A15008402 and A15008602 have labels that differ only in CANNOT versus CAN_NOT. The
            // keys differ, so the two can give different texts.
            get
            {
                return Keys.GetString("A15008402");
            }
        }

        #endregion

        #region A15008403

        /// <summary>
        /// ARCH_NO_CODE_ALREADY_EXIST
        /// </summary>
        public static string A15008403
        {
            // A15008403 and A15008404 are neighbouring codes. Each returns the text for its own
            // literal.
            get
            {
                return Keys.GetString("A15008403");
            }
        }

        #endregion

        #region A15008404

        /// <summary>
        /// ARCH_NO_CANNOT_CONTAIN_SLASH
        /// </summary>
        public static string A15008404
        {
            get
            {
                return Keys.GetString("A15008404");
            }
        }

        #endregion

        #region A15008405

        /// <summary>
        /// ARCH_OP_NOT_EXISE
        /// </summary>
        public static string A15008405
        {
            // The spelling in this label is kept as written. It has no effect, because only the
            // literal "A15008405" takes part in the lookup.
            get
            {
                return Keys.GetString("A15008405");
            }
        }

        #endregion

        #region A15008406

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_NOT_EXISTS
        /// </summary>
        public static string A15008406
        {
            get
            {
                return Keys.GetString("A15008406");
            }
        }

        #endregion

        #region A15008407

        /// <summary>
        /// NO_STR_NOT_EXIST
        /// </summary>
        public static string A15008407
        {
            get
            {
                return Keys.GetString("A15008407");
            }
        }

        #endregion

        #region A15008408

        /// <summary>
        /// NO_STR_BOUND
        /// </summary>
        public static string A15008408
        {
            // A15008407 and A15008408 share a label prefix. They are independent lookups.
            get
            {
                return Keys.GetString("A15008408");
            }
        }

        #endregion

        #region A15008409

        /// <summary>
        /// ARCH_FILE_ALREADY_ARCHIVED
        /// </summary>
        public static string A15008409
        {
            // A15008409 and A15008412 both concern an already archived file by label. So do
            // A15090118 and A15090122, which share the exact same label.
            get
            {
                return Keys.GetString("A15008409");
            }
        }

        #endregion

        #region A15008410

        /// <summary>
        /// ARCH_FILE_IS_NOT_INGNORED
        /// </summary>
        public static string A15008410
        {
            get
            {
                return Keys.GetString("A15008410");
            }
        }

        #endregion

        #region A15008411

        /// <summary>
        /// ARCH_FILE_IS_DELETED_OR_NOT_EXISTS
        /// </summary>
        public static string A15008411
        {
            get
            {
                return Keys.GetString("A15008411");
            }
        }

        #endregion

        #region A15008412

        /// <summary>
        /// CANNOT_UPDATE_A_ARCHIVED_ARCH_FILE
        /// </summary>
        public static string A15008412
        {
            get
            {
                return Keys.GetString("A15008412");
            }
        }

        #endregion

        #region A15008501

        /// <summary>
        /// ARCH_FILE_NOT_IN_ARCHIVE_OR_ARCHIVED
        /// </summary>
        public static string A15008501
        {
            // A15008501 is the only code in its hundred. Being alone in its range needs nothing
            // special.
            get
            {
                return Keys.GetString("A15008501");
            }
        }

        #endregion

        #region A15008601

        /// <summary>
        /// FILE_GROUP_DATALAYOUT_ID_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15008601
        {
            // A15008601 through A15008607 are seven consecutive codes with not-null style labels.
            // Every getter follows the same one-call shape.
            get
            {
                return Keys.GetString("A15008601");
            }
        }

        #endregion

        #region A15008602

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15008602
        {
            get
            {
                return Keys.GetString("A15008602");
            }
        }

        #endregion

        #region A15008603

        /// <summary>
        /// ARCH_NO_CODE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15008603
        {
            get
            {
                return Keys.GetString("A15008603");
            }
        }

        #endregion

        #region A15008604

        /// <summary>
        /// FILE_TYPE_CODE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15008604
        {
            get
            {
                return Keys.GetString("A15008604");
            }
        }

        #endregion

        #region A15008605

        /// <summary>
        /// FILE_RULE_CODE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15008605
        {
            get
            {
                return Keys.GetString("A15008605");
            }
        }

        #endregion

        #region A15008606

        /// <summary>
        /// STORAGE_CODE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15008606
        {
            get
            {
                return Keys.GetString("A15008606");
            }
        }

        #endregion

        #region A15008607

        /// <summary>
        /// THE_ATTACH_CANNOT_EL_EMPTY
        /// </summary>
        public static string A15008607
        {
            get
            {
                return Keys.GetString("A15008607");
            }
        }

        #endregion

        #region A15009011

        /// <summary>
        /// FILE_TYPE_CODE_OPTION_NOT_EXISTS
        /// </summary>
        public static string A15009011
        {
            get
            {
                return Keys.GetString("A15009011");
            }
        }

        #endregion

        #region A15009012

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_DEPARTMENT_UNIT_DIFFERENT
        /// </summary>
        public static string A15009012
        {
            // A15009012 is one getter among the A15009 codes, and it uses the same lookup as the
            // others.
            get
            {
                return Keys.GetString("A15009012");
            }
        }

        #endregion

        #region A15009013

        /// <summary>
        /// FILE_TYPE_CODE_NOT_EXISTS
        /// </summary>
        public static string A15009013
        {
            get
            {
                return Keys.GetString("A15009013");
            }
        }

        #endregion

        #region A15009014

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_NOT_EXIST
        /// </summary>
        public static string A15009014
        {
            get
            {
                return Keys.GetString("A15009014");
            }
        }

        #endregion

        #region A15009016

        /// <summary>
        /// FILE_RULE_NOT_EXIST
        /// </summary>
        public static string A15009016
        {
            get
            {
                return Keys.GetString("A15009016");
            }
        }

        #endregion

        #region A15009019

        public static string A15009019
        {
            // A15009019 follows the same pattern as its neighbours: it looks up the key that
            // equals its own name.
            get
            {
                return Keys.GetString("A15009019");
            }
        }

        #endregion

        #region A15090111

        /// <summary>
        /// SOME_ARCH_FILE_IS_ARCHIVED_CANNOT_DELETE
        /// </summary>
        public static string A15090111
        {
            // A15090111 and A15901111 differ only in digit order. Both compile, so a typo in a
            // caller silently picks the other text instead of failing.
            get
            {
                return Keys.GetString("A15090111");
            }
        }

        #endregion

        #region A15090112

        /// <summary>
        /// ARCH_FILE_CANNOT_DELETE
        /// </summary>
        public static string A15090112
        {
            get
            {
                return Keys.GetString("A15090112");
            }
        }

        #endregion

        #region A15090113

        /// <summary>
        /// ARCH_FILE_SOME_DELETE
        /// </summary>
        public static string A15090113
        {
            // A15090113 and A15090114 have complementary labels about partial versus full
            // deletion. The caller decides which applies; these getters only supply text.
            get
            {
                return Keys.GetString("A15090113");
            }
        }

        #endregion

        #region A15090114

        /// <summary>
        /// ALL_ARCH_FILE_DELETED
        /// </summary>
        public static string A15090114
        {
            get
            {
                return Keys.GetString("A15090114");
            }
        }

        #endregion

        #region A15090115

        /// <summary>
        /// CANNOT_DELETE_DIRECT
        /// </summary>
        public static string A15090115
        {
            get
            {
                return Keys.GetString("A15090115");
            }
        }

        #endregion

        #region A15090116

        /// <summary>
        /// CANNOT_DELETE_OTHER_FILE_GROUP
        /// </summary>
        public static string A15090116
        {
            get
            {
                return Keys.GetString("A15090116");
            }
        }

        #endregion

        #region A15090117

        /// <summary>
        /// ALL_ARCH_FILE_NOT_EXISTS
        /// </summary>
        public static string A15090117
        {
            get
            {
                return Keys.GetString("A15090117");
            }
        }

        #endregion

        #region A15090118

        /// <summary>
        /// ARCH_FILE_IS_ARCHIVED
        /// </summary>
        public static string A15090118
        {
            // A15090118 and A15090122 carry the identical label. They are still two keys, and they
            // can return different texts.
            get
            {
                return Keys.GetString("A15090118");
            }
        }

        #endregion

        #region A15090121

        /// <summary>
        /// FILE_GROUP_DATALAYOUT_NOT_EXITS
        /// </summary>
        public static string A15090121
        {
            get
            {
                return Keys.GetString("A15090121");
            }
        }

        #endregion

        #region A15090122

        /// <summary>
        /// ARCH_FILE_IS_ARCHIVED
        /// </summary>
        public static string A15090122
        {
            get
            {
                return Keys.GetString("A15090122");
            }
        }

        #endregion

        #region A15090123

        /// <summary>
        /// CANNOT_RECALL_OTHER_DEPART_ARCH_FILE
        /// </summary>
        public static string A15090123
        {
            // A15090123 and A15090124 are neighbouring codes with the usual independent lookups.
            get
            {
                return Keys.GetString("A15090123");
            }
        }

        #endregion

        #region A15090124

        /// <summary>
        /// ARCH_NO_STR
        /// </summary>
        public static string A15090124
        {
            get
            {
                return Keys.GetString("A15090124");
            }
        }

        #endregion

        #region A15090125

        /// <summary>
        /// ARCH_NO_SERIAL
        /// </summary>
        public static string A15090125
        {
            get
            {
                return Keys.GetString("A15090125");
            }
        }

        #endregion

        #region A15901111

        /// <summary>
        /// FILE_GROUP_DATALAYOUT_CODE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15901111
        {
            // This is the A15901111 twin mentioned at A15090111: same digits in a different order,
            // and a separate key.
            get
            {
                return Keys.GetString("A15901111");
            }
        }

        #endregion

        #region A15901121

        /// <summary>
        /// OPERATE_OBJECT_EGSIT
        /// </summary>
        public static string A15901121
        {
            get
            {
                return Keys.GetString("A15901121");
            }
        }

        #endregion

        #region A15901122

        /// <summary>
        /// EVENT_TRAKING_OPERATE_FILE_EXIST
        /// </summary>
        public static string A15901122
        {
            get
            {
                return Keys.GetString("A15901122");
            }
        }

        #endregion

        #region A15901123

        /// <summary>
        /// EVENT_QUEUE_EXCEPTION
        /// </summary>
        public static string A15901123
        {
            // A15901121 to A15901124 are the A15901 codes starting at 121, each resolved by its
            // own literal.
            get
            {
                return Keys.GetString("A15901123");
            }
        }

        #endregion

        #region A15901124

        /// <summary>
        /// OPERATE_OBJECT_CODE_NAME_LENGTH_TOO_LONG
        /// </summary>
        public static string A15901124
        {
            get
            {
                return Keys.GetString("A15901124");
            }
        }

        #endregion

        #region A15901125

        /// <summary>
        /// ORDER_PLANE_APPOINTMENT_DATE_NOT_LT_CURRENT_TIME_ADD_ONE_DAY
        /// </summary>
        public static string A15901125
        {
            // A15901125 to A15901127 share a label prefix. Any date or limit named in a label is
            // not checked here; the getter returns text only.
            get
            {
                return Keys.GetString("A15901125");
            }
        }

        #endregion

        #region A15901126

        /// <summary>
        /// ORDER_PLANE_APPOINTMENT_DATE_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15901126
        {
            get
            {
                return Keys.GetString("A15901126");
            }
        }

        #endregion

        #region A15901127

        /// <summary>
        /// ORDER_PLANE_APPLY_DEPARTMENT_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15901127
        {
            get
            {
                return Keys.GetString("A15901127");
            }
        }

        #endregion

        #region A15901131

        /// <summary>
        /// NOT_ALLOW_BORROW_FILE_EVENT_WITH_APPEND_RECORD_TYPE
        /// </summary>
        public static string A15901131
        {
            get
            {
                return Keys.GetString("A15901131");
            }
        }

        #endregion

        #region A15901132

        /// <summary>
        /// CANNOT_BORROW_FILE_REFRENCE_EVENT_FROM_OTHER_BUSSINESS_TYPE
        /// </summary>
        public static string A15901132
        {
            get
            {
                return Keys.GetString("A15901132");
            }
        }

        #endregion

        #region A15901133

        /// <summary>
        /// DATALAYOUT_ID_NOT_EXIST_OR_DELETED
        /// </summary>
        public static string A15901133
        {
            get
            {
                return Keys.GetString("A15901133");
            }
        }

        #endregion

        #region A15901134

        /// <summary>
        /// DATALAYOUT_REF_ID_NOT_EXIST
        /// </summary>
        public static string A15901134
        {
            get
            {
                return Keys.GetString("A15901134");
            }
        }

        #endregion

        #region A15901141

        /// <summary>
        /// EVNET_TRACKING_OPERATE_TYPE_TO_MANY
        /// </summary>
        public static string A15901141
        {
            // A15901141 and A15901142 have related labels. Both are plain lookups.
            get
            {
                return Keys.GetString("A15901141");
            }
        }

        #endregion

        #region A15901142

        /// <summary>
        /// EVENT_TRACKING_GROUP_MULTITYPE_CANNOT_DELETE
        /// </summary>
        public static string A15901142
        {
            get
            {
                return Keys.GetString("A15901142");
            }
        }

        #endregion

        #region A15901151

        /// <summary>
        /// CANNOT_EDIT_STATUS_DELETED_EVENT_TRACKING
        /// </summary>
        public static string A15901151
        {
            get
            {
                return Keys.GetString("A15901151");
            }
        }

        #endregion

        #region A15901152

        /// <summary>
        /// ARCH_FILE_BORROW_NOT_ALLOW_DIFFERENT_DATALAYOUT
        /// </summary>
        public static string A15901152
        {
            // A15901152, A15901153 and A15901154 share a label prefix. The condition each one
            // reports is decided by the caller.
            get
            {
                return Keys.GetString("A15901152");
            }
        }

        #endregion

        #region A15901153

        /// <summary>
        /// ARCH_FILE_BORROW_NOT_ALLOW_DIFFERENT_FILE_GROUP_CODE
        /// </summary>
        public static string A15901153
        {
            get
            {
                return Keys.GetString("A15901153");
            }
        }

        #endregion

        #region A15901154

        /// <summary>
        /// ARCH_FILE_BORROW_NOT_ALLOW_NO_PERMISSION
        /// </summary>
        public static string A15901154
        {
            get
            {
                return Keys.GetString("A15901154");
            }
        }

        #endregion

        #region A15901161

        /// <summary>
        /// ATTACH_INFO_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15901161
        {
            get
            {
                return Keys.GetString("A15901161");
            }
        }

        #endregion

        #region A15901163

        /// <summary>
        /// ATTACH_KEY_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15901163
        {
            // A15901163 is declared before A15901162, and A15901165 before A15901164. Declaration
            // order has no meaning for static properties, so this changes nothing.
            get
            {
                return Keys.GetString("A15901163");
            }
        }

        #endregion

        #region A15901162

        /// <summary>
        /// ATTACH_TABLE_NAME_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15901162
        {
            get
            {
                return Keys.GetString("A15901162");
            }
        }

        #endregion

        #region A15901165

        /// <summary>
        /// ATTACH_TYPE_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15901165
        {
            get
            {
                return Keys.GetString("A15901165");
            }
        }

        #endregion

        #region A15901164

        /// <summary>
        /// ATTACH_STORAGE_PATH_CAN_NOT_BE_NULL
        /// </summary>
        public static string A15901164
        {
            get
            {
                return Keys.GetString("A15901164");
            }
        }

        #endregion

        #region A15901910

        /// <summary>
        /// ARCHIVE_SEARCH_ROW_START_MUST_BE_INT
        /// </summary>
        public static string A15901910
        {
            // A15901910 and A15901911 both describe a value that must be an integer. The getters
            // do no parsing; they only return text for the caller to use after its own check.
            get
            {
                return Keys.GetString("A15901910");
            }
        }

        #endregion

        #region A15901911

        /// <summary>
        /// ARCHIVE_SEARCH_ROW_END_MUST_BE_INT
        /// </summary>
        public static string A15901911
        {
            get
            {
                return Keys.GetString("A15901911");
            }
        }

        #endregion

        #region A15901912

        /// <summary>
        /// ARCHIVE_SEARCH_CHECK_NUM_NULL
        /// </summary>
        public static string A15901912
        {
            get
            {
                return Keys.GetString("A15901912");
            }
        }

        #endregion

        #region A15901913

        /// <summary>
        /// ARCHIVE_SEARCH_UPDATE_NUM_NULL
        /// </summary>
        public static string A15901913
        {
            get
            {
                return Keys.GetString("A15901913");
            }
        }

        #endregion

        #region A15901914

        /// <summary>
        /// ARCHIVE_SEARCH_DIRECT_TYPE_NOT_EXIST
        /// </summary>
        public static string A15901914
        {
            get
            {
                return Keys.GetString("A15901914");
            }
        }

        #endregion

        #region A15901915

        /// <summary>
        /// ARCHIVE_DELETE_NOT_DELETED
        /// </summary>
        public static string A15901915
        {
            // A15901915 and A15901916 are neighbouring codes with independent lookups.
            get
            {
                return Keys.GetString("A15901915");
            }
        }

        #endregion

        #region A15901916

        /// <summary>
        /// ARCH_FILE_NOT_ARCHIED
        /// </summary>
        public static string A15901916
        {
            get
            {
                return Keys.GetString("A15901916");
            }
        }

        #endregion

        #region A15901917

        /// <summary>
        /// ARCHIVE_SEARCH_OUTPUT_EXCEL_IS_FILE
        /// </summary>
        public static string A15901917
        {
            get
            {
                return Keys.GetString("A15901917");
            }
        }

        #endregion

        #region A15901920

        /// <summary>
        /// OUTPUT_CUSTOM_REPORT_FAILED
        /// </summary>
        public static string A15901920
        {
            get
            {
                return Keys.GetString("A15901920");
            }
        }

        #endregion

        #region A15901921

        /// <summary>
        /// SVR_ERROR
        /// </summary>
        public static string A15901921
        {
            // A15901921 and A20000002 share the identical label but pass different keys. The two
            // blocks do not share an entry through this code.
            get
            {
                return Keys.GetString("A15901921");
            }
        }

        #endregion

        #region A15901922

        /// <summary>
        /// ARCHIVE_SEARCH_ATTACH_TABLE_NAME_CANNOT_BE_NULL
        /// </summary>
        public static string A15901922
        {
            get
            {
                return Keys.GetString("A15901922");
            }
        }

        #endregion

        #region A15901923

        /// <summary>
        /// ARCHIVE_SEARCH_ATTACH_TABLE_NAME_NOT_EXIST
        /// </summary>
        public static string A15901923
        {
            get
            {
                return Keys.GetString("A15901923");
            }
        }

        #endregion

        #region A15901924

        /// <summary>
        /// ARCHIVE_SEARCH_EVENT_TRACKING_GROUP_CODE_CANNOT_BE_NULL
        /// </summary>
        public static string A15901924
        {
            get
            {
                return Keys.GetString("A15901924");
            }
        }

        #endregion

        #region A15901925

        /// <summary>
        /// ARCHIVE_SEARCH_DATA_REF_T_CANNOT_BE_NULL
        /// </summary>
        public static string A15901925
        {
            get
            {
                return Keys.GetString("A15901925");
            }
        }

        #endregion

        #region A15901930

        /// <summary>
        /// SELECT_SQL_CANNOT_BE_NULL
        /// </summary>
        public static string A15901930
        {
            // A15901930 to A15901937 share a SELECT_SQL label prefix. These getters only return
            // text, and any inspection of SQL happens elsewhere.
            get
            {
                return Keys.GetString("A15901930");
            }
        }

        #endregion

        #region A15901931

        /// <summary>
        /// SELECT_SQL_ORACLE_NOT_SUPPORT
        /// </summary>
        public static string A15901931
        {
            get
            {
                return Keys.GetString("A15901931");
            }
        }

        #endregion

        #region A15901932

        /// <summary>
        /// SELECT_SQL_CANNOT_INSERT
        /// </summary>
        public static string A15901932
        {
            get
            {
                return Keys.GetString("A15901932");
            }
        }

        #endregion

        #region A15901933

        /// <summary>
        /// SELECT_SQL_CANNOT_CREATE
        /// </summary>
        public static string A15901933
        {
            get
            {
                return Keys.GetString("A15901933");
            }
        }

        #endregion

        #region A15901934

        /// <summary>
        /// SELECT_SQL_CANNOT_DELETE_
        /// </summary>
        public static string A15901934
        {
            // The labels on A15901934 and A15901935 differ only by a trailing underscore. The keys
            // are different, so each can have its own text.
            get
            {
                return Keys.GetString("A15901934");
            }
        }

        #endregion

        #region A15901935

        /// <summary>
        /// SELECT_SQL_CANNOT_DELETE
        /// </summary>
        public static string A15901935
        {
            get
            {
                return Keys.GetString("A15901935");
            }
        }

        #endregion

        #region A15901936

        /// <summary>
        /// SELECT_SQL_CANNOT_UPDATE
        /// </summary>
        public static string A15901936
        {
            get
            {
                return Keys.GetString("A15901936");
            }
        }

        #endregion

        #region A15901937

        /// <summary>
        /// SELECT_SQL_CANNOT_CONTAIN_COMMENT_CHAR
        /// </summary>
        public static string A15901937
        {
            get
            {
                return Keys.GetString("A15901937");
            }
        }

        #endregion

        #region A15901940

        /// <summary>
        /// ARCH_FLIE_GROUP_DATALAYOUT_CANNOT_BE_CHANGE
        /// </summary>
        public static string A15901940
        {
            // The spelling in this label is kept as written. The lookup uses only the literal
            // "A15901940".
            get
            {
                return Keys.GetString("A15901940");
            }
        }

        #endregion

        #region A15901950

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_NOT_EXIST
        /// </summary>
        public static string A15901950
        {
            get
            {
                return Keys.GetString("A15901950");
            }
        }

        #endregion

        #region A15901951

        /// <summary>
        /// ARCHIVE_CHANGE_LOG_TYPE_NOT_EXIST
        /// </summary>
        public static string A15901951
        {
            // A15901951 to A15901954 share a label prefix. Each getter returns its own key's text.
            get
            {
                return Keys.GetString("A15901951");
            }
        }

        #endregion

        #region A15901952

        /// <summary>
        /// ARCHIVE_CHANGE_LOG_DATALAYOUT_ID_CANNOT_EMPTY
        /// </summary>
        public static string A15901952
        {
            get
            {
                return Keys.GetString("A15901952");
            }
        }

        #endregion

        #region A15901953

        /// <summary>
        /// ARCHIVE_CHANGE_LOG_ARCH_FILE_GROUP_CODE_CANNOT_EMPTY
        /// </summary>
        public static string A15901953
        {
            get
            {
                return Keys.GetString("A15901953");
            }
        }

        #endregion

        #region A15901954

        /// <summary>
        /// ARCHIVE_CHANGE_LOG_DENIAL_REASON_CANNOT_EMPTY
        /// </summary>
        public static string A15901954
        {
            get
            {
                return Keys.GetString("A15901954");
            }
        }

        #endregion

        #region A15901955

        /// <summary>
        /// ARCH_FILE_GROUP_CODE_NOT_EXIST
        /// </summary>
        public static string A15901955
        {
            get
            {
                return Keys.GetString("A15901955");
            }
        }

        #endregion

        #region A15901956

        /// <summary>
        /// CANNOT_FIND
        /// </summary>
        public static string A15901956
        {
            // A15901956 keeps the same lookup-and-return pattern as the rest of the file.
            get
            {
                return Keys.GetString("A15901956");
            }
        }

        #endregion

        #region A15901957

        /// <summary>
        /// ARCH_FILE_GROUP_IS_NOT_SINGLE
        /// </summary>
        public static string A15901957
        {
            get
            {
                return Keys.GetString("A15901957");
            }
        }

        #endregion

        #region A15901958

        /// <summary>
        /// CANNOT_EDIT_CAHGE_LOG_NOT_IN_APPROVING
        /// </summary>
        public static string A15901958
        {
            get
            {
                return Keys.GetString("A15901958");
            }
        }

        #endregion

        #region A15901960

        /// <summary>
        /// IS_NOT_CHECK_LOG
        /// </summary>
        public static string A15901960
        {
            // A15901960 to A15901968 share a label prefix. Each code is read independently, and
            // none of them depends on another being read first.
            get
            {
                return Keys.GetString("A15901960");
            }
        }

        #endregion

        #region A15901961

        /// <summary>
        /// CHECK_LOG_CHECK_LOG_ID_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15901961
        {
            get
            {
                return Keys.GetString("A15901961");
            }
        }

        #endregion

        #region A15901962

        /// <summary>
        /// CHECK_LOG_OPERATION_TYPE_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15901962
        {
            get
            {
                return Keys.GetString("A15901962");
            }
        }

        #endregion

        #region A15901963

        /// <summary>
        /// CHECK_LOG_CANNOT_BE_CHECKED
        /// </summary>
        public static string A15901963
        {
            get
            {
                return Keys.GetString("A15901963");
            }
        }

        #endregion

        #region A15901964

        /// <summary>
        /// CHECK_LOG_OPERATION_TYPE_OPTION_NOT_EXIST
        /// </summary>
        public static string A15901964
        {
            get
            {
                return Keys.GetString("A15901964");
            }
        }

        #endregion

        #region A15901965

        /// <summary>
        /// CHECK_LOG_OPERATION_TYPE_OPTION_REJECT_OR_RETURN_CANNOT_BE_EMPTY
        /// </summary>
        public static string A15901965
        {
            get
            {
                return Keys.GetString("A15901965");
            }
        }

        #endregion

        #region A15901966

        /// <summary>
        /// CHECK_LOG_CANNOT_ALLOW_DIFFRENT_APPROVAL
        /// </summary>
        public static string A15901966
        {
            get
            {
                return Keys.GetString("A15901966");
            }
        }

        #endregion

        #region A15901967

        /// <summary>
        /// CHECK_LOG_APPROVING_FIRST
        /// </summary>
        public static string A15901967
        {
            get
            {
                return Keys.GetString("A15901967");
            }
        }

        #endregion

        #region A15901968

        /// <summary>
        /// CHECK_LOG_CANNOT_BE_FINISHED
        /// </summary>
        public static string A15901968
        {
            get
            {
                return Keys.GetString("A15901968");
            }
        }

        #endregion

        #region A15901970

        /// <summary>
        /// WAGON_NUMBER_MUST_BE_INT
        /// </summary>
        public static string A15901970
        {
            // A15901970 and A15901971 describe integer requirements by label. No validation
            // happens in the getter.
            get
            {
                return Keys.GetString("A15901970");
            }
        }

        #endregion

        #region A15901971

        /// <summary>
        /// WAGON_FLOOR_MUST_BE_INT
        /// </summary>
        public static string A15901971
        {
            get
            {
                return Keys.GetString("A15901971");
            }
        }

        #endregion

        #region A15901972

        /// <summary>
        /// WAGON_FLOOR_BELONG_TO_WAGON_SCALE
        /// </summary>
        public static string A15901972
        {
            get
            {
                return Keys.GetString("A15901972");
            }
        }

        #endregion

        #region A15901973

        /// <summary>
        /// WAGON_SCALE_UPDATE_LENGTH_INIT_ER
        /// </summary>
        public static string A15901973
        {
            get
            {
                return Keys.GetString("A15901973");
            }
        }

        #endregion

        #region A15901974

        /// <summary>
        /// WAGON_SCALE_UPDATE_VIDEO_INIT_ERR
        /// </summary>
        public static string A15901974
        {
            get
            {
                return Keys.GetString("A15901974");
            }
        }

        #endregion

        #region A15901980

        /// <summary>
        /// UPDATE_CODE_GRID_ERR
        /// </summary>
        public static string A15901980
        {
            // A15901980 to A15901984 share a CODE_GRID theme in their labels. They are plain
            // lookups.
            get
            {
                return Keys.GetString("A15901980");
            }
        }

        #endregion

        #region A15901981

        /// <summary>
        /// SEARCH_CODE_GRID_ERR
        /// </summary>
        public static string A15901981
        {
            get
            {
                return Keys.GetString("A15901981");
            }
        }

        #endregion

        #region A15901982

        /// <summary>
        /// SEARCH_CODE_GRID_CODE_CANNOT_EMPTY
        /// </summary>
        public static string A15901982
        {
            get
            {
                return Keys.GetString("A15901982");
            }
        }

        #endregion

        #region A15901983

        /// <summary>
        /// CODE_GRID_TBL_NAME_CANNOT_EMPTY
        /// </summary>
        public static string A15901983
        {
            get
            {
                return Keys.GetString("A15901983");
            }
        }

        #endregion

        #region A15901984

        /// <summary>
        /// CODE_VALUE_CANNOT_EMPTY
        /// </summary>
        public static string A15901984
        {
            get
            {
                return Keys.GetString("A15901984");
            }
        }

        #endregion

        #region A15901985

        /// <summary>
        /// ORDER_ID_CANNOT_BE_NULL
        /// </summary>
        public static string A15901985
        {
            // A15901985 and A15901995 carry the same label, and so do A15901986 and A15901996.
            // They are four separate keys, so the two members of each pair are not aliases.
            get
            {
                return Keys.GetString("A15901985");
            }
        }

        #endregion

        #region A15901986

        /// <summary>
        /// ORDER_ID_MUST_BE_INT
        /// </summary>
        public static string A15901986
        {
            get
            {
                return Keys.GetString("A15901986");
            }
        }

        #endregion

        #region A15901987

        /// <summary>
        /// ORDER_CODE_CANNOT_BE_NULL
        /// </summary>
        public static string A15901987
        {
            get
            {
                return Keys.GetString("A15901987");
            }
        }

        #endregion

        #region A15901988

        /// <summary>
        /// ORDER_ATTACH_TABLE_NAME_CANNOT_BE_NULL
        /// </summary>
        public static string A15901988
        {
            get
            {
                return Keys.GetString("A15901988");
            }
        }

        #endregion

        #region A15901989

        /// <summary>
        /// ORDER_CHECK_LIST_CANNOT_BE_NULL
        /// </summary>
        public static string A15901989
        {
            // A15901989 to A15901994 alternate cannot-be-null and must-be-array labels for three
            // lists. Each getter is one literal lookup.
            get
            {
                return Keys.GetString("A15901989");
            }
        }

        #endregion

        #region A15901990

        /// <summary>
        /// ORDER_CHECK_LIST_MUST_BE_ARRAY
        /// </summary>
        public static string A15901990
        {
            get
            {
                return Keys.GetString("A15901990");
            }
        }

        #endregion

        #region A15901991

        /// <summary>
        /// ORDER_CHECKED_LIST_CANNOT_BE_NULL
        /// </summary>
        public static string A15901991
        {
            get
            {
                return Keys.GetString("A15901991");
            }
        }

        #endregion

        #region A15901992

        /// <summary>
        /// ORDER_CHECKED_LIST_MUST_BE_ARRAY
        /// </summary>
        public static string A15901992
        {
            get
            {
                return Keys.GetString("A15901992");
            }
        }

        #endregion

        #region A15901993

        /// <summary>
        /// ORDER_UPDATE_LIST_CANNOT_BE_NULL
        /// </summary>
        public static string A15901993
        {
            get
            {
                return Keys.GetString("A15901993");
            }
        }

        #endregion

        #region A15901994

        /// <summary>
        /// ORDER_UPDATE_LIST_MUST_BE_ARRAY
        /// </summary>
        public static string A15901994
        {
            get
            {
                return Keys.GetString("A15901994");
            }
        }

        #endregion

        #region A15901995

        /// <summary>
        /// ORDER_ID_CANNOT_BE_NULL
        /// </summary>
        public static string A15901995
        {
            get
            {
                return Keys.GetString("A15901995");
            }
        }

        #endregion

        #region A15901996

        /// <summary>
        /// ORDER_ID_MUST_BE_INT
        /// </summary>
        public static string A15901996
        {
            get
            {
                // A15901996 is the last property in the A15 region.
                return Keys.GetString("A15901996");
            }
        }

        #endregion

        #endregion

        #region A20000200消息编码

        #region A20000001

        /// <summary>
        /// TRYGOT_MULTI
        /// </summary>
        public static string A20000001
        {
            // The second region keeps the same shape as the A15 block. Moving to A20 codes changes
            // only the key literal, not how the text is obtained. The region label does not limit
            // which codes it holds: A21 and A25 properties are declared here too.
            get
            {
                return Keys.GetString("A20000001");
            }
        }

        #endregion

        #region A20000002

        /// <summary>
        /// SVR_ERROR
        /// </summary>
        public static string A20000002
        {
            get
            {
                return Keys.GetString("A20000002");
            }
        }

        #endregion

        #region A20000003

        /// <summary>
        /// DB_ERROR
        /// </summary>
        public static string A20000003
        {
            get
            {
                return Keys.GetString("A20000003");
            }
        }

        #endregion

        #region A21020011

        /// <summary>
        /// Pickup_ERR
        /// </summary>
        public static string A21020011
        {
            get
            {
                return Keys.GetString("A21020011");
            }
        }

        #endregion

        #region A21030001

        /// <summary>
        /// TESTUPLOAD_ERR
        /// </summary>
        public static string A21030001
        {
            get
            {
                return Keys.GetString("A21030001");
            }
        }

        #endregion

        #region A21030002

        /// <summary>
        /// MAX_COUNT_ERR
        /// </summary>
        public static string A21030002
        {
            // MAX_COUNT_ERR here and MAX_COUNT_ERROR on A21030012 and A21030024 are three labels
            // for three separate keys.
            get
            {
                return Keys.GetString("A21030002");
            }
        }

        #endregion

        #region A21030011

        /// <summary>
        /// TESTREPLYIMP_ERR
        /// </summary>
        public static string A21030011
        {
            get
            {
                return Keys.GetString("A21030011");
            }
        }

        #endregion

        #region A21030012

        /// <summary>
        /// MAX_COUNT_ERROR
        /// </summary>
        public static string A21030012
        {
            get
            {
                return Keys.GetString("A21030012");
            }
        }

        #endregion

        #region A21030021

        /// <summary>
        /// TESTDOWNLOAD_ERR
        /// </summary>
        public static string A21030021
        {
            get
            {
                return Keys.GetString("A21030021");
            }
        }

        #endregion

        #region A21030022

        /// <summary>
        /// GET_SJDBH_FALSE
        /// </summary>
        public static string A21030022
        {
            // A21030022 and A21040002 have labels of the same form. Each returns its own entry.
            get
            {
                return Keys.GetString("A21030022");
            }
        }

        #endregion

        #region A21030023

        /// <summary>
        /// PRINT_NOTFOUND
        /// </summary>
        public static string A21030023
        {
            get
            {
                return Keys.GetString("A21030023");
            }
        }

        #endregion

        #region A21030024

        /// <summary>
        /// MAX_COUNT_ERROR
        /// </summary>
        public static string A21030024
        {
            get
            {
                return Keys.GetString("A21030024");
            }
        }

        #endregion

        #region A21030031

        /// <summary>
        /// GETSJDRY_ERR
        /// </summary>
        public static string A21030031
        {
            get
            {
                return Keys.GetString("A21030031");
            }
        }

        #endregion

        #region A21030032

        /// <summary>
        /// UPDATERYZT_ERR
        /// </summary>
        public static string A21030032
        {
            get
            {
                return Keys.GetString("A21030032");
            }
        }

        #endregion

        #region A21030033

        /// <summary>
        /// UPDATEDQJD_ERR
        /// </summary>
        public static string A21030033
        {
            get
            {
                return Keys.GetString("A21030033");
            }
        }

        #endregion

        #region A21030041

        /// <summary>
        /// DOWNLOAD_ERR
        /// </summary>
        public static string A21030041
        {
            get
            {
                return Keys.GetString("A21030041");
            }
        }

        #endregion

        #region A21040001

        /// <summary>
        /// TESTSAVE_ERR
        /// </summary>
        public static string A21040001
        {
            get
            {
                return Keys.GetString("A21040001");
            }
        }

        #endregion

        #region A21040002

        /// <summary>
        /// GETJDNBH_FALSE
        /// </summary>
        public static string A21040002
        {
            get
            {
                return Keys.GetString("A21040002");
            }
        }

        #endregion

        #region A21040011

        /// <summary>
        /// SZSM_ERR
        /// </summary>
        public static string A21040011
        {
            get
            {
                return Keys.GetString("A21040011");
            }
        }

        #endregion

        #region A21040012

        /// <summary>
        /// SAVEJSD_ERR
        /// </summary>
        public static string A21040012
        {
            // A21040012 and A21040022 carry the identical label. They are distinct keys with
            // distinct lookups.
            get
            {
                return Keys.GetString("A21040012");
            }
        }

        #endregion

        #region A21040021

        /// <summary>
        /// GETJSDINFO_ERR
        /// </summary>
        public static string A21040021
        {
            get
            {
                return Keys.GetString("A21040021");
            }
        }

        #endregion

        #region A21040022

        /// <summary>
        /// SAVEJSD_ERR
        /// </summary>
        public static string A21040022
        {
            get
            {
                return Keys.GetString("A21040022");
            }
        }

        #endregion

        #region A21040023

        /// <summary>
        /// SAVEJDJSD_ERR
        /// </summary>
        public static string A21040023
        {
            get
            {
                return Keys.GetString("A21040023");
            }
        }

        #endregion

        #region A21040024

        /// <summary>
        /// UPDATEPICTURE_ERR
        /// </summary>
        public static string A21040024
        {
            get
            {
                return Keys.GetString("A21040024");
            }
        }

        #endregion

        #region A21040031

        /// <summary>
        /// DEPARTMENTSEARCH_ERR
        /// </summary>
        public static string A21040031
        {
            // A21040031 and A21040032 share one label. A caller that switches between them gets
            // whatever is stored under each key.
            get
            {
                return Keys.GetString("A21040031");
            }
        }

        #endregion

        #region A21040032

        /// <summary>
        /// DEPARTMENTSEARCH_ERR
        /// </summary>
        public static string A21040032
        {
            get
            {
                return Keys.GetString("A21040032");
            }
        }

        #endregion

        #region A21040033

        /// <summary>
        /// SAVEYS_ERR
        /// </summary>
        public static string A21040033
        {
            get
            {
                return Keys.GetString("A21040033");
            }
        }

        #endregion

        #region A21040034

        /// <summary>
        /// USETF_ERR
        /// </summary>
        public static string A21040034
        {
            get
            {
                return Keys.GetString("A21040034");
            }
        }

        #endregion

        #region A21040041

        /// <summary>
        /// UPLOAD_ERROR
        /// </summary>
        public static string A21040041
        {
            // A21040041 to A21040043 are upload and state codes by label, with nothing more than
            // lookups here.
            get
            {
                return Keys.GetString("A21040041");
            }
        }

        #endregion

        #region A21040042

        /// <summary>
        /// STATE_ERROR
        /// </summary>
        public static string A21040042
        {
            get
            {
                return Keys.GetString("A21040042");
            }
        }

        #endregion

        #region A21040043

        /// <summary>
        /// UPLOADSD_ERROR
        /// </summary>
        public static string A21040043
        {
            get
            {
                return Keys.GetString("A21040043");
            }
        }

        #endregion

        #region A21060001

        /// <summary>
        /// TESTSIGN_ERR
        /// </summary>
        public static string A21060001
        {
            get
            {
                return Keys.GetString("A21060001");
            }
        }

        #endregion

        #region A21060002

        /// <summary>
        /// GETJDINFO_ERR
        /// </summary>
        public static string A21060002
        {
            // A21060002, A21050002 and A21080022 share the same label. All three are separate
            // keys.
            get
            {
                return Keys.GetString("A21060002");
            }
        }

        #endregion

        #region A21060011

        /// <summary>
        /// USETF_NEGATIVE_ERR
        /// </summary>
        public static string A21060011
        {
            get
            {
                return Keys.GetString("A21060011");
            }
        }

        #endregion

        #region A21060012

        /// <summary>
        /// REEXAMINE_NEGATIVE_ERR
        /// </summary>
        public static string A21060012
        {
            get
            {
                return Keys.GetString("A21060012");
            }
        }

        #endregion

        #region A21060013

        /// <summary>
        /// XDWZYJ_NOTEMPTY
        /// </summary>
        public static string A21060013
        {
            get
            {
                return Keys.GetString("A21060013");
            }
        }

        #endregion

        #region A21060014

        /// <summary>
        /// XDWZ_NOTEMPTY
        /// </summary>
        public static string A21060014
        {
            get
            {
                return Keys.GetString("A21060014");
            }
        }

        #endregion

        #region A21060023

        /// <summary>
        /// JDSIGN_ERR
        /// </summary>
        public static string A21060023
        {
            // A21060023 is declared before A21060022 and A21060021. The order carries no meaning,
            // because each property is reached by name.
            get
            {
                return Keys.GetString("A21060023");
            }
        }

        #endregion

        #region A21060022

        /// <summary>
        /// GETDQJD_ERR
        /// </summary>
        public static string A21060022
        {
            get
            {
                return Keys.GetString("A21060022");
            }
        }

        #endregion

        #region A21060021

        /// <summary>
        /// GETSPRYBYJDNBH_ERR
        /// </summary>
        public static string A21060021
        {
            get
            {
                return Keys.GetString("A21060021");
            }
        }

        #endregion

        #region A21060031

        /// <summary>
        /// UPDATE_XDWZ_ERR
        /// </summary>
        public static string A21060031
        {
            get
            {
                return Keys.GetString("A21060031");
            }
        }

        #endregion

        #region A21060032

        /// <summary>
        /// UPDATE_YJ_ERR
        /// </summary>
        public static string A21060032
        {
            get
            {
                return Keys.GetString("A21060032");
            }
        }

        #endregion

        #region A21050001

        /// <summary>
        /// TESTDELETE_ERR
        /// </summary>
        public static string A21050001
        {
            // The A21050 codes come after the A21060 codes in the file. Declaration order does not
            // affect lookup.
            get
            {
                return Keys.GetString("A21050001");
            }
        }

        #endregion

        #region A21050002

        /// <summary>
        /// GETJDINFO_ERR
        /// </summary>
        public static string A21050002
        {
            get
            {
                return Keys.GetString("A21050002");
            }
        }

        #endregion

        #region A21050011

        /// <summary>
        /// DELETE_ERR
        /// </summary>
        public static string A21050011
        {
            // A21050011, A21050022, A21050042 and A21050052 all share the label DELETE_ERR. They
            // read four different keys, so the texts can differ.
            get
            {
                return Keys.GetString("A21050011");
            }
        }

        #endregion

        #region A21050012

        /// <summary>
        /// DEL_FILE_ERR
        /// </summary>
        public static string A21050012
        {
            get
            {
                return Keys.GetString("A21050012");
            }
        }

        #endregion

        #region A21050013

        /// <summary>
        /// DELETEREPLY_ERR
        /// </summary>
        public static string A21050013
        {
            get
            {
                return Keys.GetString("A21050013");
            }
        }

        #endregion

        #region A21050014

        /// <summary>
        /// DELETESD_ERR
        /// </summary>
        public static string A21050014
        {
            get
            {
                return Keys.GetString("A21050014");
            }
        }

        #endregion

        #region A21050021

        /// <summary>
        /// TESTTEANDEL_ERR
        /// </summary>
        public static string A21050021
        {
            get
            {
                return Keys.GetString("A21050021");
            }
        }

        #endregion

        #region A21050022

        /// <summary>
        /// DELETE_ERR
        /// </summary>
        public static string A21050022
        {
            get
            {
                return Keys.GetString("A21050022");
            }
        }

        #endregion

        #region A21050023

        /// <summary>
        /// UPDATE_JD_ERR
        /// </summary>
        public static string A21050023
        {
            get
            {
                return Keys.GetString("A21050023");
            }
        }

        #endregion

        #region A21050031

        /// <summary>
        /// TESTTEADELIMP_ERR
        /// </summary>
        public static string A21050031
        {
            get
            {
                return Keys.GetString("A21050031");
            }
        }

        #endregion

        #region A21050032

        /// <summary>
        /// DELTESTA_ERR
        /// </summary>
        public static string A21050032
        {
            // A21050032 and A21050033 differ by one letter in their labels and are separate
            // lookups.
            get
            {
                return Keys.GetString("A21050032");
            }
        }

        #endregion

        #region A21050033

        /// <summary>
        /// DELTESTB_ERR
        /// </summary>
        public static string A21050033
        {
            get
            {
                return Keys.GetString("A21050033");
            }
        }

        #endregion

        #region A21050041

        /// <summary>
        /// TESTTEADETAILDEL_ERR
        /// </summary>
        public static string A21050041
        {
            get
            {
                return Keys.GetString("A21050041");
            }
        }

        #endregion

        #region A21050042

        /// <summary>
        /// DELETE_ERR
        /// </summary>
        public static string A21050042
        {
            get
            {
                return Keys.GetString("A21050042");
            }
        }

        #endregion

        #region A21050043

        /// <summary>
        /// UPDATE_TEADETAIL_ERR
        /// </summary>
        public static string A21050043
        {
            get
            {
                return Keys.GetString("A21050043");
            }
        }

        #endregion

        #region A21050044

        /// <summary>
        /// EMPLOYEESEARCH_ERR
        /// </summary>
        public static string A21050044
        {
            get
            {
                return Keys.GetString("A21050044");
            }
        }

        #endregion

        #region A21050051

        /// <summary>
        /// TESTQTABLEDEL_ERR
        /// </summary>
        public static string A21050051
        {
            get
            {
                return Keys.GetString("A21050051");
            }
        }

        #endregion

        #region A21050052

        /// <summary>
        /// DELETE_ERR
        /// </summary>
        public static string A21050052
        {
            get
            {
                return Keys.GetString("A21050052");
            }
        }

        #endregion

        #region A21050053

        /// <summary>
        /// QTABLEDEL_FAILED
        /// </summary>
        public static string A21050053
        {
            get
            {
                return Keys.GetString("A21050053");
            }
        }

        #endregion

        #region A21050054

        /// <summary>
        /// QTABLEFEEDEL_FAILED
        /// </summary>
        public static string A21050054
        {
            get
            {
                return Keys.GetString("A21050054");
            }
        }

        #endregion

        #region A21080001

        /// <summary>
        /// TESTEAPWWSTART_ERR
        /// </summary>
        public static string A21080001
        {
            get
            {
                return Keys.GetString("A21080001");
            }
        }

        #endregion

        #region A21080002

        /// <summary>
        /// GETUSERINFO_ERR
        /// </summary>
        public static string A21080002
        {
            get
            {
                return Keys.GetString("A21080002");
            }
        }

        #endregion

        #region A21080003

        /// <summary>
        /// INSERT_ERR
        /// </summary>
        public static string A21080003
        {
            // A21080003 and A21080012 share the label INSERT_ERR. A21080004, A21080013 and
            // A21080023 share UPDATE_ERR. Each is bound only to its own literal.
            get
            {
                return Keys.GetString("A21080003");
            }
        }

        #endregion

        #region A21080004

        /// <summary>
        /// UPDATE_ERR
        /// </summary>
        public static string A21080004
        {
            get
            {
                return Keys.GetString("A21080004");
            }
        }

        #endregion

        #region A21080011

        /// <summary>
        /// TESTEAPWWFEE_ERR
        /// </summary>
        public static string A21080011
        {
            get
            {
                return Keys.GetString("A21080011");
            }
        }

        #endregion

        #region A21080012

        /// <summary>
        /// INSERT_ERR
        /// </summary>
        public static string A21080012
        {
            get
            {
                return Keys.GetString("A21080012");
            }
        }

        #endregion

        #region A21080013

        /// <summary>
        /// UPDATE_ERR
        /// </summary>
        public static string A21080013
        {
            get
            {
                return Keys.GetString("A21080013");
            }
        }

        #endregion

        #region A21080014

        /// <summary>
        /// EAPWWFEEBGDNB_NOTEMPTY
        /// </summary>
        public static string A21080014
        {
            // A21080014 to A21080016 are three consecutive not-empty style codes, each with an
            // independent lookup.
            get
            {
                return Keys.GetString("A21080014");
            }
        }

        #endregion

        #region A21080015

        /// <summary>
        /// EAPWWFEEPROJECT_MIDDLEVALUE_NOTEMPTY
        /// </summary>
        public static string A21080015
        {
            get
            {
                return Keys.GetString("A21080015");
            }
        }

        #endregion

        #region A21080016

        /// <summary>
        /// EAPWWFEEFLXM_NOTEMPTY
        /// </summary>
        public static string A21080016
        {
            get
            {
                return Keys.GetString("A21080016");
            }
        }

        #endregion

        #region A21080021

        /// <summary>
        /// TESTEWBJSP_ERR
        /// </summary>
        public static string A21080021
        {
            get
            {
                return Keys.GetString("A21080021");
            }
        }

        #endregion

        #region A21080022

        /// <summary>
        /// GETJDINFO_ERR
        /// </summary>
        public static string A21080022
        {
            get
            {
                return Keys.GetString("A21080022");
            }
        }

        #endregion

        #region A21080023

        /// <summary>
        /// UPDATE_ERR
        /// </summary>
        public static string A21080023
        {
            get
            {
                return Keys.GetString("A21080023");
            }
        }

        #endregion

        #region A21080031

        /// <summary>
        /// TESTEAUPDATE_ERR
        /// </summary>
        public static string A21080031
        {
            get
            {
                return Keys.GetString("A21080031");
            }
        }

        #endregion

        #region A21080032

        /// <summary>
        /// EACODE_ISTEST
        /// </summary>
        public static string A21080032
        {
            get
            {
                return Keys.GetString("A21080032");
            }
        }

        #endregion

        #region A21080033

        /// <summary>
        /// EAPWWMX_ISTEST
        /// </summary>
        public static string A21080033
        {
            get
            {
                return Keys.GetString("A21080033");
            }
        }

        #endregion

        #region A21080041

        /// <summary>
        /// TESTEAINVALID_ERR
        /// </summary>
        public static string A21080041
        {
            get
            {
                return Keys.GetString("A21080041");
            }
        }

        #endregion

        #region A21080042

        /// <summary>
        /// INVALID_ERR
        /// </summary>
        public static string A21080042
        {
            get
            {
                return Keys.GetString("A21080042");
            }
        }

        #endregion

        #region A21070001

        /// <summary>
        /// SETYWZT_ERR
        /// </summary>
        public static string A21070001
        {
            // The A21070 codes are declared after the A21080 block, and that order has no effect.
            get
            {
                return Keys.GetString("A21070001");
            }
        }

        #endregion

        #region A21070002

        /// <summary>
        /// XGHT_ERR
        /// </summary>
        public static string A21070002
        {
            get
            {
                return Keys.GetString("A21070002");
            }
        }

        #endregion

        #region A21090001

        /// <summary>
        /// TESTJDUXZK_NOTFOUND
        /// </summary>
        public static string A21090001
        {
            // A21090001 and A21090002 differ by one letter in their labels. Keep the exact code in
            // mind when choosing between them.
            get
            {
                return Keys.GetString("A21090001");
            }
        }

        #endregion

        #region A21090002

        /// <summary>
        /// TESTJDUXQK_NOTFOUND
        /// </summary>
        public static string A21090002
        {
            get
            {
                return Keys.GetString("A21090002");
            }
        }

        #endregion

        #region A25030001

        /// <summary>
        /// VERIFICATION_RESULT_NOT_EXIST
        /// </summary>
        public static string A25030001
        {
            // A25030001 and A25030002 start the A25 codes, still inside the second region. Their
            // lookup is the same as everywhere else.
            get
            {
                return Keys.GetString("A25030001");
            }
        }

        #endregion

        #region A25030002

        /// <summary>
        /// VERIFICATION_RESULT_SELECT_NOT_MULTIDOWN
        /// </summary>
        public static string A25030002
        {
            get
            {
                return Keys.GetString("A25030002");
            }
        }

        #endregion

        #region A25030011

        /// <summary>
        /// COURT_AUCTION_NOTICE_IS_NOT_EXIST
        /// </summary>
        public static string A25030011
        {
            // A25030011/A25030012 and A25030031/A25030032 each form a not-exist/not-changed pair
            // by label.
            get
            {
                return Keys.GetString("A25030011");
            }
        }

        #endregion

        #region A25030012

        /// <summary>
        /// COURT_AUCTION_NOTICE_IS_NOT_CHANGED
        /// </summary>
        public static string A25030012
        {
            get
            {
                return Keys.GetString("A25030012");
            }
        }

        #endregion

        #region A25030031

        /// <summary>
        /// WANG_HUNG_APPEAL_IS_NOT_EXIST
        /// </summary>
        public static string A25030031
        {
            get
            {
                return Keys.GetString("A25030031");
            }
        }

        #endregion

        #region A25030032

        /// <summary>
        /// WANG_HUNG_APPEAL_IS_NOT_CHANGED
        /// </summary>
        public static string A25030032
        {
            get
            {
                return Keys.GetString("A25030032");
            }
        }

        #endregion

        #region A25040001

        /// <summary>
        /// ANALYSIS_RESULT_NOT_EXIST
        /// </summary>
        public static string A25040001
        {
            get
            {
                return Keys.GetString("A25040001");
            }
        }

        #endregion

        #region A25040002

        /// <summary>
        /// SELECT_NOT_MULTIDOWN
        /// </summary>
        public static string A25040002
        {
            // A25040002 and A25030002 have labels that differ by a prefix, and they are separate
            // keys.
            get
            {
                return Keys.GetString("A25040002");
            }
        }

        #endregion

        #region A25040011

        /// <summary>
        /// ANALYSIS_RESULT_DETAIL_NOT_EXIST
        /// </summary>
        public static string A25040011
        {
            get
            {
                return Keys.GetString("A25040011");
            }
        }

        #endregion

        #region A25040012

        /// <summary>
        /// ANALYSIS_RESULT_DETAIL_NOT_CHANGED
        /// </summary>
        public static string A25040012
        {
            get
            {
                // A25040012 is the last property in the file. Like every other property, it
                // returns the Keys.GetString result for its own name.
                return Keys.GetString("A25040012");
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
