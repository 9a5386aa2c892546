namespace VeldaBex.SEMObjects
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
	/// Base ad object class.
	/// </summary>
	public abstract class SEMAdBase : SEMObjectBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SEMAdBase()
		{
		}

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="id">Ad的ID</param>
        public SEMAdBase(long id)
            : base(id)
        { 
        }

		#region Properties

		/// <summary>
		/// The parent adgroup of this ad.
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public SEMAdGroupBase ParentAdGroup
		{
			get
			{
				// This is a direct cast, so setting a Parent that is not an SEMAdGroupBase makes
				// this getter throw InvalidCastException.
				return (SEMAdGroupBase)this.Parent;
			}
			
			set
			{
				this.Parent = value;
			}
		}

		#endregion

		#region SEMObjectBase overrides

		/// <summary>
		/// The type of the object. Indicating wheter it's an account, campaign, adgroup or ad.
		/// </summary>
		public override SEMObjectType ObjectType
		{
			// Ads are fixed as leaf objects of type Ad; subclasses only supply the engine-specific
			// details.
			get { return SEMObjectType.Ad; }
		}

		/// <summary>
		/// Whether it's a leaf object.
		/// </summary>
		public override bool IsLeafObject
		{
			get { return true; }
		}

		#endregion
	}
}
