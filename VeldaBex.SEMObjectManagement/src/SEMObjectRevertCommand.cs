using System.Collections.Generic;
using VeldaBex.SEMObjects;
using System.Collections;
using System.Linq;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A command to revert object.
    /// </summary>
    internal class SEMObjectRevertCommand : SEMObjectCommand
    {
        public SEMObjectRevertCommand() { }

        public SEMObjectRevertCommand(SEMObjectBase parentObject)
            : base(parentObject) { }

        public IEnumerable<SEMObjectBase> RevertObjects
        {
            get;
            set;
        }

        public IEnumerable<SEMObjectBase> ExcludedObjects
        {
            get;
            set;
        }

        public int Start
        {
            get;
            set;
        }

        public int End
        {
            get;
            set;
        }

        /// <summary>
        /// Only the first object picks the database. A null RevertObjects throws, which the
        /// parameterless constructor leaves until the property is set.
        /// </summary>
        public override string GetConnectionString()
        {
            return ConnectionManager.GetConnectionString(RevertObjects.FirstOrDefault());
        }
    }

    /// <summary>
    /// A command to revert ad group.
    /// </summary>
    internal class SEMAdGroupRevertCommand : SEMObjectCommand
    {
        /// <summary>
        /// Gets or sets the ad group.
        /// </summary>
        public SEMAdGroupBase AdGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to recursive.
        /// </summary>
        public bool Recursive
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the SEMAdGroupRevertCommand class.
        /// </summary>
        /// <param name="adGroup">The ad group.</param>
        /// <param name="recursive">To recursive.</param>
        public SEMAdGroupRevertCommand(SEMAdGroupBase adGroup, bool recursive)
        {
            AdGroup = adGroup;
            Recursive = recursive;
        }

        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        /// <returns>The connection string.</returns>
        public override string GetConnectionString()
        {
            // The connection comes from the ad group, since the base is never given a parent.
            return ConnectionManager.GetConnectionString(AdGroup);
        }
    }

    /// <summary>
    /// A command to revert campaign.
    /// </summary>
    internal class SEMCampaignRevertCommand : SEMObjectCommand
    {
        /// <summary>
        /// Gets or sets the campaign.
        /// </summary>
        public SEMCampaignBase Campaign
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to recursive.
        /// </summary>
        public bool Recursive
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the SEMCampaignRevertCommand class.
        /// </summary>
        /// <param name="campaign">The campaign.</param>
        /// <param name="recursive">To recursive.</param>
        public SEMCampaignRevertCommand(SEMCampaignBase campaign, bool recursive)
        {
            Campaign = campaign;
            Recursive = recursive;
        }

        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        /// <returns>The connection string.</returns>
        public override string GetConnectionString()
        {
            return ConnectionManager.GetConnectionString(Campaign);
        }
    }
}
