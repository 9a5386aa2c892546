/*
 * Stands in for an enum of license kinds: the six static instances are the only ones, since the
 * constructor is private. Equality compares names without regard to case, so == on references and
 * Equals can give different results. GetLicenseType maps stored type strings to instances.
 * CommitRestriction lets paid kinds pass directly and sends all others to the registered
 * RestrictionService provider.
 */
using System;

using VeldaBex.Concert.License.Restriction;


namespace VeldaBex.Concert.License
{
    public class LicenseType : System.IEquatable<LicenseType>
    {
        public static LicenseType Evaluation = new LicenseType("Evaluation");
        public static LicenseType Free = new LicenseType("Free");
        public static LicenseType Standard = new LicenseType("Standard");
        public static LicenseType Professional = new LicenseType("Professional");
        public static LicenseType Ultimate = new LicenseType("Ultimate");
        public static LicenseType Expired = new LicenseType("Expired");

        private string typeName;

        private LicenseType(string name)
        {
            typeName = name;
        }

        public string Name
        {
            get { return typeName; }
        }

        /// <summary>
        /// Standard, professional and ultimate names always pass. Evaluation, Free and Expired go
        /// to RestrictionService, which answers false when no provider is registered under the key.
        /// </summary>
        public bool CommitRestriction(string key, object obj)
        {
            switch (typeName.ToLowerInvariant())
            {
                case "standard":
                case "enterprise":
                case "professional":
                case "ultimate":
                    return true;
                default:
                    return RestrictionService.Default.Commit(key, obj);
            }
        }

        /// <summary>
        /// Undo is forwarded for every kind, paid ones included, even though their Commit never
        /// reached a provider.
        /// </summary>
        public void UndoRestriction(string key, object obj)
        {
            RestrictionService.Default.Undo(key, obj);
        }

        /// <summary>
        /// Unknown names, and "expired" itself, map to Evaluation, and "enterprise" maps to
        /// Ultimate. A null name throws from ToLowerInvariant.
        /// </summary>
        public static LicenseType GetLicenseType(string typeName)
        {
            switch (typeName.ToLowerInvariant())
            {
                case "free": return Free;
                case "standard": return Standard;
                case "professional": return Professional;
                case "enterprise":
                case "ultimate": return Ultimate;
                default: return Evaluation;
            }
        }


        #region IEquatable Members

        /// <summary>
        /// Compares names ignoring case with invariant culture, so "ultimate" and "Ultimate" are
        /// equal.
        /// </summary>
        public bool Equals(LicenseType other)
        {
            return string.Compare(other.typeName, typeName, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        #endregion


        public override bool Equals(object obj)
        {
            LicenseType type = obj as LicenseType;
            if (type == null)
            {
                return false;
            }

            return Equals(type);
        }

        public override int GetHashCode()
        {
            return typeName.GetHashCode();
        }
        public override string ToString()
        {
            return typeName;
        }

    }
}
