/*
 * Carries an agency's login fields plus fixed type metadata: Fenvitor engine, agency object type,
 * account children and no parent. Its ID can come from its name: setting Name while ID is zero or
 * negative assigns a hash of the lower-cased name as the ID.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using System.ComponentModel;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// Agency at the top of the tree. Its children are FenvitorAccount and it has no parent.
    /// </summary>
    public class FenvitorAgency : SEMObjectBase
    {
        private string agencyName;

        /// <summary>
        /// ReadOnlyAttribute marks Password as read-only for designers and property grids; code can
        /// still set it.
        /// </summary>
        [ReadOnlyAttribute(true)]
        [TypeConverterAttribute("VeldaBex.SearchEngineObjects.Design.PasswordTypeConverter, VeldaBex.SearchEngineObjects.Design")]
        public string Password
        {
            get;
            set;
        }

        public string DevToken
        {
            get;
            set;
        }

        public override Int64 ID
        {
            get;
            set;
        }

        public override string Name
        {
            get
            {
                return agencyName;
            }
            set
            {
                agencyName = value;
                // The hash is taken of the lower-cased name, so "Agency" and "agency" give the
                // same ID. An ID already above zero is kept, so the name only fills in a missing
                // ID; a null or empty name leaves the ID unchanged.
                if (!String.IsNullOrEmpty(value) && this.ID <= 0)
                {
                    this.ID = SEMObjectUtils.GetLargeLongHashCode(value.ToLowerInvariant());
                }
            }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Fenvitor; }
        }


        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAgency; }
        }


        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Agency; }
        }

        /// <summary>
        /// Always returns false, so no agency is ever treated as a duplicate of another object.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAccount; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.None; }
        }
    }
}
