/*
 * Exposes a fixed set of message strings as static, read-only properties of AFSMessage. Each
 * property hands one string literal to Keys.GetString and returns whatever that call gives back.
 * No property stores a value, so every read runs the lookup again, and Keys is the only thing the
 * properties share. In every property the literal is the exact text of the property's own name, so
 * callers name a message by a compile-time member instead of typing a raw key. No call order is
 * needed: any property can be read at any time, because the getters are static and touch nothing
 * but Keys. The properties use two prefixes, SG and QH, and within each prefix they are listed in
 * ascending numeric order.
 */
namespace VeldaBex.Hosting.Messager
{
    using System.Resources;

    internal partial class AFSMessage
    {
        /// <summary>
        /// SG22 to SG26 are five adjacent properties with the shortest SG keys. Like every property
        /// here, each is static and get-only, so it is read as AFSMessage.SG22 without an instance
        /// and can never be assigned. Because AFSMessage is internal, these members are visible
        /// only inside the same assembly.
        /// </summary>
        public static string SG22
        {
            get
            {
                // The literal has to stay character-for-character equal to the property name. The
                // compiler checks neither that the two match nor that Keys recognises the key, so
                // a mistyped literal builds cleanly and only shows up when the property is read.
                // Whatever Keys.GetString returns, including null, reaches the caller unchanged,
                // and any exception it throws is not caught. For example, reading SG22 calls
                // Keys.GetString("SG22") once and returns that result as it is.
                return Keys.GetString("SG22");
            }
        }

        public static string SG23
        {
            get
            {
                return Keys.GetString("SG23");
            }
        }

        public static string SG24
        {
            get
            {
                return Keys.GetString("SG24");
            }
        }

        public static string SG25
        {
            get
            {
                return Keys.GetString("SG25");
            }
        }

        public static string SG26
        {
            get
            {
                return Keys.GetString("SG26");
            }
        }

        /// <summary>
        /// SG53 to SG56 are four more adjacent keys. The numbering jumps from 26 straight to 53
        /// between the two short-key runs, so a number's closeness to an existing property says
        /// nothing about whether that number has one. Search for the exact name before referring to
        /// it.
        /// </summary>
        public static string SG53
        {
            get
            {
                return Keys.GetString("SG53");
            }
        }

        public static string SG54
        {
            get
            {
                return Keys.GetString("SG54");
            }
        }

        public static string SG55
        {
            get
            {
                return Keys.GetString("SG55");
            }
        }

        public static string SG56
        {
            get
            {
                return Keys.GetString("SG56");
            }
        }

        /// <summary>
        /// SG1000002 begins the seven-digit SG keys. Every number from SG1000002 to SG1000024 has a
        /// property, twenty-three in a row, and the run then continues at SG1000037. All these
        /// names have the same length, so numeric order and plain text order agree, and a new
        /// property can be placed by simple string comparison of its name.
        /// </summary>
        public static string SG1000002
        {
            get
            {
                return Keys.GetString("SG1000002");
            }
        }

        public static string SG1000003
        {
            get
            {
                return Keys.GetString("SG1000003");
            }
        }

        public static string SG1000004
        {
            get
            {
                return Keys.GetString("SG1000004");
            }
        }

        public static string SG1000005
        {
            get
            {
                return Keys.GetString("SG1000005");
            }
        }

        public static string SG1000006
        {
            get
            {
                return Keys.GetString("SG1000006");
            }
        }

        public static string SG1000007
        {
            get
            {
                return Keys.GetString("SG1000007");
            }
        }

        public static string SG1000008
        {
            get
            {
                return Keys.GetString("SG1000008");
            }
        }

        public static string SG1000009
        {
            get
            {
                return Keys.GetString("SG1000009");
            }
        }

        public static string SG1000010
        {
            get
            {
                return Keys.GetString("SG1000010");
            }
        }

        public static string SG1000011
        {
            get
            {
                return Keys.GetString("SG1000011");
            }
        }

        public static string SG1000012
        {
            get
            {
                return Keys.GetString("SG1000012");
            }
        }

        public static string SG1000013
        {
            get
            {
                return Keys.GetString("SG1000013");
            }
        }

        public static string SG1000014
        {
            get
            {
                return Keys.GetString("SG1000014");
            }
        }

        public static string SG1000015
        {
            get
            {
                return Keys.GetString("SG1000015");
            }
        }

        public static string SG1000016
        {
            get
            {
                return Keys.GetString("SG1000016");
            }
        }

        public static string SG1000017
        {
            get
            {
                return Keys.GetString("SG1000017");
            }
        }

        public static string SG1000018
        {
            get
            {
                return Keys.GetString("SG1000018");
            }
        }

        public static string SG1000019
        {
            get
            {
                return Keys.GetString("SG1000019");
            }
        }

        public static string SG1000020
        {
            get
            {
                return Keys.GetString("SG1000020");
            }
        }

        public static string SG1000021
        {
            get
            {
                return Keys.GetString("SG1000021");
            }
        }

        public static string SG1000022
        {
            get
            {
                return Keys.GetString("SG1000022");
            }
        }

        public static string SG1000023
        {
            get
            {
                return Keys.GetString("SG1000023");
            }
        }

        public static string SG1000024
        {
            get
            {
                return Keys.GetString("SG1000024");
            }
        }

        /// <summary>
        /// SG1000037 and SG1000038 close the SG10000 group. Every read goes through Keys again, so
        /// if Keys can give different text at different times, two reads of the same property may
        /// differ. Code that needs one stable value for a whole operation should read the property
        /// once and keep the string.
        /// </summary>
        public static string SG1000037
        {
            get
            {
                return Keys.GetString("SG1000037");
            }
        }

        public static string SG1000038
        {
            get
            {
                return Keys.GetString("SG1000038");
            }
        }

        /// <summary>
        /// SG1003001 is the only property whose key begins SG1003. An IDE rename of the property
        /// changes its name but not the literal inside the getter, so Keys would still receive
        /// "SG1003001" unless the literal is edited too. Keep the name and the literal in step.
        /// </summary>
        public static string SG1003001
        {
            get
            {
                return Keys.GetString("SG1003001");
            }
        }

        /// <summary>
        /// SG1005001 to SG1005040 is an unbroken run of forty properties. Reading SG1005017, for
        /// instance, passes "SG1005017" to Keys.GetString and returns the result directly. This
        /// file does no formatting, trimming or substitution, so any placeholders the returned text
        /// may hold are left for the caller to fill.
        /// </summary>
        public static string SG1005001
        {
            get
            {
                return Keys.GetString("SG1005001");
            }
        }

        public static string SG1005002
        {
            get
            {
                return Keys.GetString("SG1005002");
            }
        }

        public static string SG1005003
        {
            get
            {
                return Keys.GetString("SG1005003");
            }
        }

        public static string SG1005004
        {
            get
            {
                return Keys.GetString("SG1005004");
            }
        }

        public static string SG1005005
        {
            get
            {
                return Keys.GetString("SG1005005");
            }
        }

        public static string SG1005006
        {
            get
            {
                return Keys.GetString("SG1005006");
            }
        }

        public static string SG1005007
        {
            get
            {
                return Keys.GetString("SG1005007");
            }
        }

        public static string SG1005008
        {
            get
            {
                return Keys.GetString("SG1005008");
            }
        }

        public static string SG1005009
        {
            get
            {
                return Keys.GetString("SG1005009");
            }
        }

        public static string SG1005010
        {
            get
            {
                return Keys.GetString("SG1005010");
            }
        }

        public static string SG1005011
        {
            get
            {
                return Keys.GetString("SG1005011");
            }
        }

        public static string SG1005012
        {
            get
            {
                return Keys.GetString("SG1005012");
            }
        }

        public static string SG1005013
        {
            get
            {
                return Keys.GetString("SG1005013");
            }
        }

        public static string SG1005014
        {
            get
            {
                return Keys.GetString("SG1005014");
            }
        }

        public static string SG1005015
        {
            get
            {
                return Keys.GetString("SG1005015");
            }
        }

        public static string SG1005016
        {
            get
            {
                return Keys.GetString("SG1005016");
            }
        }

        public static string SG1005017
        {
            get
            {
                return Keys.GetString("SG1005017");
            }
        }

        public static string SG1005018
        {
            get
            {
                return Keys.GetString("SG1005018");
            }
        }

        public static string SG1005019
        {
            get
            {
                return Keys.GetString("SG1005019");
            }
        }

        public static string SG1005020
        {
            get
            {
                return Keys.GetString("SG1005020");
            }
        }

        public static string SG1005021
        {
            get
            {
                return Keys.GetString("SG1005021");
            }
        }

        public static string SG1005022
        {
            get
            {
                return Keys.GetString("SG1005022");
            }
        }

        public static string SG1005023
        {
            get
            {
                return Keys.GetString("SG1005023");
            }
        }

        public static string SG1005024
        {
            get
            {
                return Keys.GetString("SG1005024");
            }
        }

        public static string SG1005025
        {
            get
            {
                return Keys.GetString("SG1005025");
            }
        }

        public static string SG1005026
        {
            get
            {
                return Keys.GetString("SG1005026");
            }
        }

        public static string SG1005027
        {
            get
            {
                return Keys.GetString("SG1005027");
            }
        }

        public static string SG1005028
        {
            get
            {
                return Keys.GetString("SG1005028");
            }
        }

        public static string SG1005029
        {
            get
            {
                return Keys.GetString("SG1005029");
            }
        }

        public static string SG1005030
        {
            get
            {
                return Keys.GetString("SG1005030");
            }
        }

        public static string SG1005031
        {
            get
            {
                return Keys.GetString("SG1005031");
            }
        }

        public static string SG1005032
        {
            get
            {
                return Keys.GetString("SG1005032");
            }
        }

        public static string SG1005033
        {
            get
            {
                return Keys.GetString("SG1005033");
            }
        }

        public static string SG1005034
        {
            get
            {
                return Keys.GetString("SG1005034");
            }
        }

        public static string SG1005035
        {
            get
            {
                return Keys.GetString("SG1005035");
            }
        }

        public static string SG1005036
        {
            get
            {
                return Keys.GetString("SG1005036");
            }
        }

        public static string SG1005037
        {
            get
            {
                return Keys.GetString("SG1005037");
            }
        }

        public static string SG1005038
        {
            get
            {
                return Keys.GetString("SG1005038");
            }
        }

        public static string SG1005039
        {
            get
            {
                return Keys.GetString("SG1005039");
            }
        }

        public static string SG1005040
        {
            get
            {
                return Keys.GetString("SG1005040");
            }
        }

        /// <summary>
        /// SG1010001 to SG1010017 form a run of seventeen consecutive keys. The getters keep no
        /// state of their own, and the only shared object they touch is Keys. Whether concurrent
        /// reads from several threads behave well therefore depends on Keys alone.
        /// </summary>
        public static string SG1010001
        {
            get
            {
                return Keys.GetString("SG1010001");
            }
        }

        public static string SG1010002
        {
            get
            {
                return Keys.GetString("SG1010002");
            }
        }

        public static string SG1010003
        {
            get
            {
                return Keys.GetString("SG1010003");
            }
        }

        public static string SG1010004
        {
            get
            {
                return Keys.GetString("SG1010004");
            }
        }

        public static string SG1010005
        {
            get
            {
                return Keys.GetString("SG1010005");
            }
        }

        public static string SG1010006
        {
            get
            {
                return Keys.GetString("SG1010006");
            }
        }

        public static string SG1010007
        {
            get
            {
                return Keys.GetString("SG1010007");
            }
        }

        public static string SG1010008
        {
            get
            {
                return Keys.GetString("SG1010008");
            }
        }

        public static string SG1010009
        {
            get
            {
                return Keys.GetString("SG1010009");
            }
        }

        public static string SG1010010
        {
            get
            {
                return Keys.GetString("SG1010010");
            }
        }

        public static string SG1010011
        {
            get
            {
                return Keys.GetString("SG1010011");
            }
        }

        public static string SG1010012
        {
            get
            {
                return Keys.GetString("SG1010012");
            }
        }

        public static string SG1010013
        {
            get
            {
                return Keys.GetString("SG1010013");
            }
        }

        public static string SG1010014
        {
            get
            {
                return Keys.GetString("SG1010014");
            }
        }

        public static string SG1010015
        {
            get
            {
                return Keys.GetString("SG1010015");
            }
        }

        public static string SG1010016
        {
            get
            {
                return Keys.GetString("SG1010016");
            }
        }

        public static string SG1010017
        {
            get
            {
                return Keys.GetString("SG1010017");
            }
        }

        /// <summary>
        /// SG1015001 opens the largest group: SG1015001 to SG1015019, then SG1015021 to SG1015073,
        /// seventy-two properties in all. Within a run, each name differs from the next only in its
        /// last digits. That makes a copied block easy to leave with a stale literal, so check the
        /// literal against the new name whenever a block is duplicated to add a key.
        /// </summary>
        public static string SG1015001
        {
            get
            {
                return Keys.GetString("SG1015001");
            }
        }

        public static string SG1015002
        {
            get
            {
                return Keys.GetString("SG1015002");
            }
        }

        public static string SG1015003
        {
            get
            {
                return Keys.GetString("SG1015003");
            }
        }

        public static string SG1015004
        {
            get
            {
                return Keys.GetString("SG1015004");
            }
        }

        public static string SG1015005
        {
            get
            {
                return Keys.GetString("SG1015005");
            }
        }

        public static string SG1015006
        {
            get
            {
                return Keys.GetString("SG1015006");
            }
        }

        public static string SG1015007
        {
            get
            {
                return Keys.GetString("SG1015007");
            }
        }

        public static string SG1015008
        {
            get
            {
                return Keys.GetString("SG1015008");
            }
        }

        public static string SG1015009
        {
            get
            {
                return Keys.GetString("SG1015009");
            }
        }

        public static string SG1015010
        {
            get
            {
                return Keys.GetString("SG1015010");
            }
        }

        public static string SG1015011
        {
            get
            {
                return Keys.GetString("SG1015011");
            }
        }

        public static string SG1015012
        {
            get
            {
                return Keys.GetString("SG1015012");
            }
        }

        public static string SG1015013
        {
            get
            {
                return Keys.GetString("SG1015013");
            }
        }

        public static string SG1015014
        {
            get
            {
                return Keys.GetString("SG1015014");
            }
        }

        public static string SG1015015
        {
            get
            {
                return Keys.GetString("SG1015015");
            }
        }

        public static string SG1015016
        {
            get
            {
                return Keys.GetString("SG1015016");
            }
        }

        public static string SG1015017
        {
            get
            {
                return Keys.GetString("SG1015017");
            }
        }

        public static string SG1015018
        {
            get
            {
                return Keys.GetString("SG1015018");
            }
        }

        public static string SG1015019
        {
            get
            {
                return Keys.GetString("SG1015019");
            }
        }

        /// <summary>
        /// SG1015021 continues the SG1015 group after SG1015019. Code that reaches these properties
        /// by counting upward through numbers would meet a name with no member at that step, so it
        /// should look names up rather than assume every number exists.
        /// </summary>
        public static string SG1015021
        {
            get
            {
                return Keys.GetString("SG1015021");
            }
        }

        public static string SG1015022
        {
            get
            {
                return Keys.GetString("SG1015022");
            }
        }

        public static string SG1015023
        {
            get
            {
                return Keys.GetString("SG1015023");
            }
        }

        public static string SG1015024
        {
            get
            {
                return Keys.GetString("SG1015024");
            }
        }

        public static string SG1015025
        {
            get
            {
                return Keys.GetString("SG1015025");
            }
        }

        public static string SG1015026
        {
            get
            {
                return Keys.GetString("SG1015026");
            }
        }

        public static string SG1015027
        {
            get
            {
                return Keys.GetString("SG1015027");
            }
        }

        public static string SG1015028
        {
            get
            {
                return Keys.GetString("SG1015028");
            }
        }

        public static string SG1015029
        {
            get
            {
                return Keys.GetString("SG1015029");
            }
        }

        public static string SG1015030
        {
            get
            {
                return Keys.GetString("SG1015030");
            }
        }

        public static string SG1015031
        {
            get
            {
                return Keys.GetString("SG1015031");
            }
        }

        public static string SG1015032
        {
            get
            {
                return Keys.GetString("SG1015032");
            }
        }

        public static string SG1015033
        {
            get
            {
                return Keys.GetString("SG1015033");
            }
        }

        public static string SG1015034
        {
            get
            {
                return Keys.GetString("SG1015034");
            }
        }

        public static string SG1015035
        {
            get
            {
                return Keys.GetString("SG1015035");
            }
        }

        public static string SG1015036
        {
            get
            {
                return Keys.GetString("SG1015036");
            }
        }

        public static string SG1015037
        {
            get
            {
                return Keys.GetString("SG1015037");
            }
        }

        public static string SG1015038
        {
            get
            {
                return Keys.GetString("SG1015038");
            }
        }

        public static string SG1015039
        {
            get
            {
                return Keys.GetString("SG1015039");
            }
        }

        public static string SG1015040
        {
            get
            {
                return Keys.GetString("SG1015040");
            }
        }

        public static string SG1015041
        {
            get
            {
                return Keys.GetString("SG1015041");
            }
        }

        public static string SG1015042
        {
            get
            {
                return Keys.GetString("SG1015042");
            }
        }

        public static string SG1015043
        {
            get
            {
                return Keys.GetString("SG1015043");
            }
        }

        public static string SG1015044
        {
            get
            {
                return Keys.GetString("SG1015044");
            }
        }

        public static string SG1015045
        {
            get
            {
                return Keys.GetString("SG1015045");
            }
        }

        public static string SG1015046
        {
            get
            {
                return Keys.GetString("SG1015046");
            }
        }

        public static string SG1015047
        {
            get
            {
                return Keys.GetString("SG1015047");
            }
        }

        public static string SG1015048
        {
            get
            {
                return Keys.GetString("SG1015048");
            }
        }

        public static string SG1015049
        {
            get
            {
                return Keys.GetString("SG1015049");
            }
        }

        public static string SG1015050
        {
            get
            {
                return Keys.GetString("SG1015050");
            }
        }

        public static string SG1015051
        {
            get
            {
                return Keys.GetString("SG1015051");
            }
        }

        public static string SG1015052
        {
            get
            {
                return Keys.GetString("SG1015052");
            }
        }

        public static string SG1015053
        {
            get
            {
                return Keys.GetString("SG1015053");
            }
        }

        public static string SG1015054
        {
            get
            {
                return Keys.GetString("SG1015054");
            }
        }

        public static string SG1015055
        {
            get
            {
                return Keys.GetString("SG1015055");
            }
        }

        public static string SG1015056
        {
            get
            {
                return Keys.GetString("SG1015056");
            }
        }

        public static string SG1015057
        {
            get
            {
                return Keys.GetString("SG1015057");
            }
        }

        public static string SG1015058
        {
            get
            {
                return Keys.GetString("SG1015058");
            }
        }

        public static string SG1015059
        {
            get
            {
                return Keys.GetString("SG1015059");
            }
        }

        public static string SG1015060
        {
            get
            {
                return Keys.GetString("SG1015060");
            }
        }

        public static string SG1015061
        {
            get
            {
                return Keys.GetString("SG1015061");
            }
        }

        public static string SG1015062
        {
            get
            {
                return Keys.GetString("SG1015062");
            }
        }

        public static string SG1015063
        {
            get
            {
                return Keys.GetString("SG1015063");
            }
        }

        public static string SG1015064
        {
            get
            {
                return Keys.GetString("SG1015064");
            }
        }

        public static string SG1015065
        {
            get
            {
                return Keys.GetString("SG1015065");
            }
        }

        public static string SG1015066
        {
            get
            {
                return Keys.GetString("SG1015066");
            }
        }

        public static string SG1015067
        {
            get
            {
                return Keys.GetString("SG1015067");
            }
        }

        public static string SG1015068
        {
            get
            {
                return Keys.GetString("SG1015068");
            }
        }

        public static string SG1015069
        {
            get
            {
                return Keys.GetString("SG1015069");
            }
        }

        public static string SG1015070
        {
            get
            {
                return Keys.GetString("SG1015070");
            }
        }

        public static string SG1015071
        {
            get
            {
                return Keys.GetString("SG1015071");
            }
        }

        public static string SG1015072
        {
            get
            {
                return Keys.GetString("SG1015072");
            }
        }

        public static string SG1015073
        {
            get
            {
                return Keys.GetString("SG1015073");
            }
        }

        /// <summary>
        /// SG1018001 is the single property with an SG1018 key. Because it is a property and not a
        /// constant, C# will not accept it as a case label, an attribute argument or a default
        /// parameter value. Compare the returned string at run time instead.
        /// </summary>
        public static string SG1018001
        {
            get
            {
                return Keys.GetString("SG1018001");
            }
        }

        /// <summary>
        /// SG1020002 starts a group of thirty-six properties in four runs: SG1020002 to SG1020015,
        /// SG1020018 to SG1020031, SG1020033 to SG1020038, and SG1020043 with SG1020044. The first
        /// run holds fourteen of them.
        /// </summary>
        public static string SG1020002
        {
            get
            {
                return Keys.GetString("SG1020002");
            }
        }

        public static string SG1020003
        {
            get
            {
                return Keys.GetString("SG1020003");
            }
        }

        public static string SG1020004
        {
            get
            {
                return Keys.GetString("SG1020004");
            }
        }

        public static string SG1020005
        {
            get
            {
                return Keys.GetString("SG1020005");
            }
        }

        public static string SG1020006
        {
            get
            {
                return Keys.GetString("SG1020006");
            }
        }

        public static string SG1020007
        {
            get
            {
                return Keys.GetString("SG1020007");
            }
        }

        public static string SG1020008
        {
            get
            {
                return Keys.GetString("SG1020008");
            }
        }

        public static string SG1020009
        {
            get
            {
                return Keys.GetString("SG1020009");
            }
        }

        public static string SG1020010
        {
            get
            {
                return Keys.GetString("SG1020010");
            }
        }

        public static string SG1020011
        {
            get
            {
                return Keys.GetString("SG1020011");
            }
        }

        public static string SG1020012
        {
            get
            {
                return Keys.GetString("SG1020012");
            }
        }

        public static string SG1020013
        {
            get
            {
                return Keys.GetString("SG1020013");
            }
        }

        public static string SG1020014
        {
            get
            {
                return Keys.GetString("SG1020014");
            }
        }

        public static string SG1020015
        {
            get
            {
                return Keys.GetString("SG1020015");
            }
        }

        /// <summary>
        /// SG1020018 begins the second SG1020 run, fourteen properties through SG1020031. The
        /// properties take no parameters, so a caller cannot pick a message by a number computed at
        /// run time through this class. It has to name the property in source.
        /// </summary>
        public static string SG1020018
        {
            get
            {
                return Keys.GetString("SG1020018");
            }
        }

        public static string SG1020019
        {
            get
            {
                return Keys.GetString("SG1020019");
            }
        }

        public static string SG1020020
        {
            get
            {
                return Keys.GetString("SG1020020");
            }
        }

        public static string SG1020021
        {
            get
            {
                return Keys.GetString("SG1020021");
            }
        }

        public static string SG1020022
        {
            get
            {
                return Keys.GetString("SG1020022");
            }
        }

        public static string SG1020023
        {
            get
            {
                return Keys.GetString("SG1020023");
            }
        }

        public static string SG1020024
        {
            get
            {
                return Keys.GetString("SG1020024");
            }
        }

        public static string SG1020025
        {
            get
            {
                return Keys.GetString("SG1020025");
            }
        }

        public static string SG1020026
        {
            get
            {
                return Keys.GetString("SG1020026");
            }
        }

        public static string SG1020027
        {
            get
            {
                return Keys.GetString("SG1020027");
            }
        }

        public static string SG1020028
        {
            get
            {
                return Keys.GetString("SG1020028");
            }
        }

        public static string SG1020029
        {
            get
            {
                return Keys.GetString("SG1020029");
            }
        }

        public static string SG1020030
        {
            get
            {
                return Keys.GetString("SG1020030");
            }
        }

        public static string SG1020031
        {
            get
            {
                return Keys.GetString("SG1020031");
            }
        }

        /// <summary>
        /// SG1020033 to SG1020038 is the third run, six properties. No two properties in this file
        /// pass the same literal, since names are unique and each literal equals its name. A search
        /// for a key string therefore finds exactly one getter, and adding a property should keep
        /// it that way.
        /// </summary>
        public static string SG1020033
        {
            get
            {
                return Keys.GetString("SG1020033");
            }
        }

        public static string SG1020034
        {
            get
            {
                return Keys.GetString("SG1020034");
            }
        }

        public static string SG1020035
        {
            get
            {
                return Keys.GetString("SG1020035");
            }
        }

        public static string SG1020036
        {
            get
            {
                return Keys.GetString("SG1020036");
            }
        }

        public static string SG1020037
        {
            get
            {
                return Keys.GetString("SG1020037");
            }
        }

        public static string SG1020038
        {
            get
            {
                return Keys.GetString("SG1020038");
            }
        }

        /// <summary>
        /// SG1020043 and SG1020044 end the SG1020 group. An exception thrown inside Keys.GetString
        /// surfaces at the caller's line that reads the property, not here. A stack trace from such
        /// a failure will show this getter only as an intermediate frame.
        /// </summary>
        public static string SG1020043
        {
            get
            {
                return Keys.GetString("SG1020043");
            }
        }

        public static string SG1020044
        {
            get
            {
                return Keys.GetString("SG1020044");
            }
        }

        /// <summary>
        /// SG1023001 is a lone member of its numeric group, as are SG1018001 and SG1028001. An
        /// expression-bodied form such as =&gt; Keys.GetString("SG1023001") would behave the same
        /// as this block. The longer block is kept here in line with every other property.
        /// </summary>
        public static string SG1023001
        {
            get
            {
                return Keys.GetString("SG1023001");
            }
        }

        /// <summary>
        /// SG1025001 to SG1025016 is a run of sixteen consecutive properties. The getter passes
        /// only the key, so any choice about which text to return is made inside Keys.GetString
        /// from that key plus whatever state Keys holds.
        /// </summary>
        public static string SG1025001
        {
            get
            {
                return Keys.GetString("SG1025001");
            }
        }

        public static string SG1025002
        {
            get
            {
                return Keys.GetString("SG1025002");
            }
        }

        public static string SG1025003
        {
            get
            {
                return Keys.GetString("SG1025003");
            }
        }

        public static string SG1025004
        {
            get
            {
                return Keys.GetString("SG1025004");
            }
        }

        public static string SG1025005
        {
            get
            {
                return Keys.GetString("SG1025005");
            }
        }

        public static string SG1025006
        {
            get
            {
                return Keys.GetString("SG1025006");
            }
        }

        public static string SG1025007
        {
            get
            {
                return Keys.GetString("SG1025007");
            }
        }

        public static string SG1025008
        {
            get
            {
                return Keys.GetString("SG1025008");
            }
        }

        public static string SG1025009
        {
            get
            {
                return Keys.GetString("SG1025009");
            }
        }

        public static string SG1025010
        {
            get
            {
                return Keys.GetString("SG1025010");
            }
        }

        public static string SG1025011
        {
            get
            {
                return Keys.GetString("SG1025011");
            }
        }

        public static string SG1025012
        {
            get
            {
                return Keys.GetString("SG1025012");
            }
        }

        public static string SG1025013
        {
            get
            {
                return Keys.GetString("SG1025013");
            }
        }

        public static string SG1025014
        {
            get
            {
                return Keys.GetString("SG1025014");
            }
        }

        public static string SG1025015
        {
            get
            {
                return Keys.GetString("SG1025015");
            }
        }

        public static string SG1025016
        {
            get
            {
                return Keys.GetString("SG1025016");
            }
        }

        /// <summary>
        /// SG1028001 is the only SG1028 key and the last seven-digit SG property before the SG2080
        /// group.
        /// </summary>
        public static string SG1028001
        {
            get
            {
                return Keys.GetString("SG1028001");
            }
        }

        /// <summary>
        /// SG2080001 to SG2080005 are five consecutive properties and the final SG keys. Removing a
        /// property here turns every read of it in the same assembly into a compile error. A key
        /// that Keys no longer recognises gives no compile error at all and is found only when
        /// read.
        /// </summary>
        public static string SG2080001
        {
            get
            {
                return Keys.GetString("SG2080001");
            }
        }

        public static string SG2080002
        {
            get
            {
                return Keys.GetString("SG2080002");
            }
        }

        public static string SG2080003
        {
            get
            {
                return Keys.GetString("SG2080003");
            }
        }

        public static string SG2080004
        {
            get
            {
                return Keys.GetString("SG2080004");
            }
        }

        public static string SG2080005
        {
            get
            {
                return Keys.GetString("SG2080005");
            }
        }

        /// <summary>
        /// QH10000 starts the QH properties, which have their own prefix but use the same lookup.
        /// QH keys are five digits long, so SG and QH names never collide. QH10000 to QH10002 are
        /// three consecutive keys.
        /// </summary>
        public static string QH10000
        {
            get
            {
                return Keys.GetString("QH10000");
            }
        }

        public static string QH10001
        {
            get
            {
                return Keys.GetString("QH10001");
            }
        }

        public static string QH10002
        {
            get
            {
                return Keys.GetString("QH10002");
            }
        }

        /// <summary>
        /// QH20201 stands alone, as does QH20501 below it. A new QH property follows the same shape
        /// as an SG one: static, get-only, with a literal equal to its name, and placed in numeric
        /// order among its neighbours.
        /// </summary>
        public static string QH20201
        {
            get
            {
                return Keys.GetString("QH20201");
            }
        }

        public static string QH20501
        {
            get
            {
                return Keys.GetString("QH20501");
            }
        }

        /// <summary>
        /// QH30101 begins the QH3 properties. They are QH30101; QH30201 and QH30202; QH30301;
        /// QH30401 and QH30402; QH30501 to QH30503; and QH30601 to QH30605, fourteen in all.
        /// </summary>
        public static string QH30101
        {
            get
            {
                return Keys.GetString("QH30101");
            }
        }

        public static string QH30201
        {
            get
            {
                return Keys.GetString("QH30201");
            }
        }

        public static string QH30202
        {
            get
            {
                return Keys.GetString("QH30202");
            }
        }

        public static string QH30301
        {
            get
            {
                return Keys.GetString("QH30301");
            }
        }

        public static string QH30401
        {
            get
            {
                return Keys.GetString("QH30401");
            }
        }

        public static string QH30402
        {
            get
            {
                return Keys.GetString("QH30402");
            }
        }

        public static string QH30501
        {
            get
            {
                return Keys.GetString("QH30501");
            }
        }

        public static string QH30502
        {
            get
            {
                return Keys.GetString("QH30502");
            }
        }

        public static string QH30503
        {
            get
            {
                return Keys.GetString("QH30503");
            }
        }

        /// <summary>
        /// QH30601 to QH30605 is the longest QH3 run, five properties, and QH30605 is the last
        /// before the QH4 keys.
        /// </summary>
        public static string QH30601
        {
            get
            {
                return Keys.GetString("QH30601");
            }
        }

        public static string QH30602
        {
            get
            {
                return Keys.GetString("QH30602");
            }
        }

        public static string QH30603
        {
            get
            {
                return Keys.GetString("QH30603");
            }
        }

        public static string QH30604
        {
            get
            {
                return Keys.GetString("QH30604");
            }
        }

        public static string QH30605
        {
            get
            {
                return Keys.GetString("QH30605");
            }
        }

        /// <summary>
        /// QH40101 starts the QH4 properties. They are QH40101; QH40201 to QH40203; QH40301 and
        /// QH40302; QH40401 to QH40406; QH40501; and QH40601, fourteen in all.
        /// </summary>
        public static string QH40101
        {
            get
            {
                return Keys.GetString("QH40101");
            }
        }

        public static string QH40201
        {
            get
            {
                return Keys.GetString("QH40201");
            }
        }

        public static string QH40202
        {
            get
            {
                return Keys.GetString("QH40202");
            }
        }

        public static string QH40203
        {
            get
            {
                return Keys.GetString("QH40203");
            }
        }

        public static string QH40301
        {
            get
            {
                return Keys.GetString("QH40301");
            }
        }

        public static string QH40302
        {
            get
            {
                return Keys.GetString("QH40302");
            }
        }

        /// <summary>
        /// QH40401 to QH40406 is the longest QH4 run, six consecutive properties.
        /// </summary>
        public static string QH40401
        {
            get
            {
                return Keys.GetString("QH40401");
            }
        }

        public static string QH40402
        {
            get
            {
                return Keys.GetString("QH40402");
            }
        }

        public static string QH40403
        {
            get
            {
                return Keys.GetString("QH40403");
            }
        }

        public static string QH40404
        {
            get
            {
                return Keys.GetString("QH40404");
            }
        }

        public static string QH40405
        {
            get
            {
                return Keys.GetString("QH40405");
            }
        }

        public static string QH40406
        {
            get
            {
                return Keys.GetString("QH40406");
            }
        }

        public static string QH40501
        {
            get
            {
                return Keys.GetString("QH40501");
            }
        }

        public static string QH40601
        {
            get
            {
                return Keys.GetString("QH40601");
            }
        }

        /// <summary>
        /// QH50101 starts the QH5 properties. They are QH50101; QH50201 to QH50206; QH50401 to
        /// QH50406; and QH50601 to QH50610, twenty-three in all. No QH5 property has a stem of 503
        /// or 505.
        /// </summary>
        public static string QH50101
        {
            get
            {
                return Keys.GetString("QH50101");
            }
        }

        public static string QH50201
        {
            get
            {
                return Keys.GetString("QH50201");
            }
        }

        public static string QH50202
        {
            get
            {
                return Keys.GetString("QH50202");
            }
        }

        public static string QH50203
        {
            get
            {
                return Keys.GetString("QH50203");
            }
        }

        public static string QH50204
        {
            get
            {
                return Keys.GetString("QH50204");
            }
        }

        public static string QH50205
        {
            get
            {
                return Keys.GetString("QH50205");
            }
        }

        public static string QH50206
        {
            get
            {
                return Keys.GetString("QH50206");
            }
        }

        public static string QH50401
        {
            get
            {
                return Keys.GetString("QH50401");
            }
        }

        public static string QH50402
        {
            get
            {
                return Keys.GetString("QH50402");
            }
        }

        public static string QH50403
        {
            get
            {
                return Keys.GetString("QH50403");
            }
        }

        public static string QH50404
        {
            get
            {
                return Keys.GetString("QH50404");
            }
        }

        public static string QH50405
        {
            get
            {
                return Keys.GetString("QH50405");
            }
        }

        public static string QH50406
        {
            get
            {
                return Keys.GetString("QH50406");
            }
        }

        /// <summary>
        /// QH50601 to QH50610 is the longest QH run, ten properties. QH50610 is the only QH key
        /// whose last two digits reach 10. Its name is still five digits long, so ordering by text
        /// keeps it after QH50609.
        /// </summary>
        public static string QH50601
        {
            get
            {
                return Keys.GetString("QH50601");
            }
        }

        public static string QH50602
        {
            get
            {
                return Keys.GetString("QH50602");
            }
        }

        public static string QH50603
        {
            get
            {
                return Keys.GetString("QH50603");
            }
        }

        public static string QH50604
        {
            get
            {
                return Keys.GetString("QH50604");
            }
        }

        public static string QH50605
        {
            get
            {
                return Keys.GetString("QH50605");
            }
        }

        public static string QH50606
        {
            get
            {
                return Keys.GetString("QH50606");
            }
        }

        public static string QH50607
        {
            get
            {
                return Keys.GetString("QH50607");
            }
        }

        public static string QH50608
        {
            get
            {
                return Keys.GetString("QH50608");
            }
        }

        public static string QH50609
        {
            get
            {
                return Keys.GetString("QH50609");
            }
        }

        public static string QH50610
        {
            get
            {
                return Keys.GetString("QH50610");
            }
        }

        /// <summary>
        /// QH60101 starts the QH6 properties. They are QH60101; QH60201 to QH60203; QH60304; and
        /// QH60401 to QH60406, eleven in all.
        /// </summary>
        public static string QH60101
        {
            get
            {
                return Keys.GetString("QH60101");
            }
        }

        public static string QH60201
        {
            get
            {
                return Keys.GetString("QH60201");
            }
        }

        public static string QH60202
        {
            get
            {
                return Keys.GetString("QH60202");
            }
        }

        public static string QH60203
        {
            get
            {
                return Keys.GetString("QH60203");
            }
        }

        /// <summary>
        /// QH60304 is the only property with a 603 stem, and its numbering does not begin at 01. Do
        /// not derive its name from the pattern of its neighbours; use it as written.
        /// </summary>
        public static string QH60304
        {
            get
            {
                return Keys.GetString("QH60304");
            }
        }

        public static string QH60401
        {
            get
            {
                return Keys.GetString("QH60401");
            }
        }

        public static string QH60402
        {
            get
            {
                return Keys.GetString("QH60402");
            }
        }

        public static string QH60403
        {
            get
            {
                return Keys.GetString("QH60403");
            }
        }

        public static string QH60404
        {
            get
            {
                return Keys.GetString("QH60404");
            }
        }

        public static string QH60405
        {
            get
            {
                return Keys.GetString("QH60405");
            }
        }

        /// <summary>
        /// QH60406 is the last property in the class. A key that sorts after it in the QH numbering
        /// belongs below this block, so the file keeps its ascending order.
        /// </summary>
        public static string QH60406
        {
            get
            {
                return Keys.GetString("QH60406");
            }
        }
    }
}
