using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using VeldaBex.Concert.StringManagement.Common;

namespace VeldaBex.Concert.SEMObjects
{
    /// <remarks>
    /// This is the core concept in our SEM base class design.
    /// Term SEM (Search Engine Management) is the refinement of the industry concept SEM (Search Engine Marketing).
    /// SEM stands for managing the campaigns of keyword tagging service.
    /// In this class structure, we decouple with the specific Search Engine and tryto find the common functionalities and operations shared by the campaigns regardless of search engine.
    /// </remarks>
    public class SEMObjectLite : SEMObjectBase
    {
        /// <summary>
        /// Light object built from stored values. Engine and object type come from detailType, not
        /// from separate fields.
        /// </summary>
        public SEMObjectLite(long id, string name, SEMObjectDetailType detailType, SEMObjectDetailType parentType, Dictionary<SEMObjectDetailType, int> summary)
        {
            this.ID = id;
            this.Name = name;
            this.detailType = detailType;
            this.parentType = parentType;
            // Passing null makes DescendantSummary compute the value from the base class on first
            // read and keep it.
            this.summary = summary;
        }

        /// <summary>
        /// gets or sets the internal descriptive name to identify each campaign in the management system.
        /// </summary>
        /// <value></value>
        public  override string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Get the object type (account/campaign/adgroup/keyword/textad) with the property of the base class.
        /// </summary>
        public override SEMObjectType ObjectType
        {
            // Same encoding as SEMObjectUtils.GetObjectType: the hundreds digits after removing
            // the engine part.
            get { return (SEMObjectType)((int)detailType % 10000 / 100); }
        }

        /// <summary>
        /// Search engine used by this object. The value is saved in the subclass. This property shield both subclasses
        /// Show the management board which Engine the parent object belongs to
        /// </summary>
        /// <value></value>
        public override SearchEngineType SearchEngineID
        {
            get { return (SearchEngineType)((int)detailType / 10000); }
        }

        /// <summary>
        /// get detail object type
        /// </summary>
        /// <value></value>
        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return detailType;
            }
        }

        SEMObjectDetailType detailType;
        Dictionary<SEMObjectDetailType, int> summary;

        public override Dictionary<SEMObjectDetailType, int> DescendantSummary
        {
            get
            {
                if (summary == null)
                    summary = base.DescendantSummary;

                return summary;
            }
        }


        public override SEMObjectDetailType ChildObjectDetailType
        {
            // A lite object has no child type, so reading this property always throws.
            get { throw new NotSupportedException(); }
        }

        SEMObjectDetailType parentType;

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return this.parentType; }
        }

        /// <summary>
        /// Duplicate checking is not supported on lite objects and always throws.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            throw new NotSupportedException();
        }

    }
}
