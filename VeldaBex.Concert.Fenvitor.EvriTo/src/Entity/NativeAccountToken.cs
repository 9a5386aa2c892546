    /*
     * Account token entity whose identity is its uid alone. Equals and GetHashCode both use uid,
     * so collections treat tokens with the same uid as duplicates.
     */
    using System;

    namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
    {
        public class NativeAccountToken : BaseNative
        {
            public long uid { get; set; }

            public string accessToken { get; set; }

            public string sessionToken { get; set; }

            public DateTime lastUpdateTime { get; set; }

            /// <summary>
            /// Two tokens are equal when their uid values match, even if their access or session
            /// tokens differ. A HashSet therefore keeps a single token per uid.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is NativeAccountToken)
                {
                    var objToken = (NativeAccountToken)obj;
                    return this.uid == objToken.uid;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Hashes the decimal text of uid, which keeps equal tokens hashing alike.
            /// </summary>
            public override int GetHashCode()
            {
                return this.uid.ToString().GetHashCode();
            }
        }
    }
