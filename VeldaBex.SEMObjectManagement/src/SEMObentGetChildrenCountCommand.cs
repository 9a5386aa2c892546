using System.Collections.Generic;
using VeldaBex.SEMObjects;
using VeldaBex.PhoenixManagementObjects;
using System.Linq;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Gets the count of children.
    /// </summary>
    internal class SEMGetChildrenCountCommand : SEMObjectCommand
    {
        /// <summary>
        /// Gets or Sets the children type.
        /// </summary>
        public SEMObjectDetailType ChildType
        {
            get;
            set;
        }

        /// <summary>
        /// Initialize an instance of SEMGetChildrenCountCommand.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="childType">The child type.</param>
        public SEMGetChildrenCountCommand(SEMObjectBase parentObject, SEMObjectDetailType childType)
            : base(parentObject)
        {
            this.ChildType = childType;
        }
    }

    /// <summary>
    /// Gets an SEM object's summary.
    /// </summary>
    internal class SEMGetObjectSummaryCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize an instance of SEMGetObjectSummaryCommand.
        /// </summary>
        /// <param name="semObject">The SEM object.</param>
        public SEMGetObjectSummaryCommand(SEMObjectBase semObject)
            : base(semObject)
        {
        }
    }

    /// <summary>
    /// A command to update Simple objects and it's backup object.
    /// </summary>
    internal class SEMObjectUpdateCurrentAndBakCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize an instance of SEMObjectUpdateCurrentAndBakCommand
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="semObjects">The SEM objects.</param>
        protected SEMObjectUpdateCurrentAndBakCommand(SEMObjectBase account, IEnumerable<SEMObjectBase> semObjects)
            : base(account)
        {
            // The first object sets the detail type for the whole batch, so all objects must share
            // one type. An empty collection throws here.
            this.UpdateObjectDetailType = semObjects.FirstOrDefault().ObjectDetailType;
            this.SEMObjects = semObjects;
        }

        /// <summary>
        /// Initialize an instance of SEMObjectUpdateCurrentAndBakCommand
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="semObjects">The SEM objects.</param>
        /// <param name="propertyName">Name of the property which need to be updated.</param>
        /// <param name="values">The values.</param>
        public SEMObjectUpdateCurrentAndBakCommand(SEMObjectBase account, IEnumerable<SEMObjectBase> semObjects, string propertyName, IEnumerable<object> values)
            : this(account, semObjects)
        {
            this.PropertyName = propertyName;
            this.Values = values;
        }

        /// <summary>
        /// Gets the sem objects which need to be update.
        /// </summary>
        public IEnumerable<SEMObjectBase> SEMObjects
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public string PropertyName
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        public IEnumerable<object> Values
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the type of the update object detail.
        /// </summary>
        public SEMObjectDetailType UpdateObjectDetailType
        {
            get;
            protected set;
        }
    }

    /// <summary>
    /// Updates the status of keyword and ads.
    /// </summary>
    internal class SEMObjectActiveCommand : SEMObjectUpdateCurrentAndBakCommand
    {
        /// <summary>
        /// Initialize an instance of SEMObjectActiveCommand.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="semObjects">The current objects.</param>
        public SEMObjectActiveCommand(SEMObjectBase account, IEnumerable<SEMObjectBase> semObjects)
            : base(account, semObjects)
        {
            // Only ads and keywords are supported; any other type throws NotImplementedException.
            this.PropertyName = GetPropertyName(UpdateObjectDetailType);
            this.Values = GetPropertyValues(semObjects, this.UpdateObjectDetailType);
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <param name="detailType">Type of the detail.</param>
        /// <returns>The name of the property.</returns>
        protected static string GetPropertyName(SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.SEMAd:
                    return "AdStatus";
                case SEMObjectDetailType.SEMKeyword:
                    return "KeywordStatus";
                default:
                    break;
            }

            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Gets the property values.
        /// </summary>
        /// <param name="semObjects">The sem objects.</param>
        /// <param name="detailType">Type of the detail.</param>
        /// <returns>The property value.</returns>
        protected static IEnumerable<object> GetPropertyValues(IEnumerable<SEMObjectBase> semObjects, SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.SEMAd:
                    // Each ad must be a PhoenixAd, or the cast throws. The values are produced
                    // lazily, so the status is read when Values is enumerated, not when the
                    // command is built.
                    return semObjects.Select(item => (object)((PhoenixAd)item).Status);
                case SEMObjectDetailType.SEMKeyword:
                    // Each keyword must be a PhoenixOrderItem, or the cast throws when Values is
                    // enumerated.
                    return semObjects.Select(item => (object)((PhoenixOrderItem)item).Status);
                default:
                    break;
            }

            throw new System.NotImplementedException();
        }
    }
}
