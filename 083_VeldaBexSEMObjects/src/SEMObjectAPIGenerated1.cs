using System;
using System.Data.SQLite;

namespace VeldaBex.SEMObjects
{
	/// <summary>
	/// Flags enum: values combine with bitwise OR, so each member except Normal must stay a
	/// distinct single bit within the short range.
	/// </summary>
	[Flags]
	public enum SEMObjectState : short
	{
		/// <summary>
		/// Zero means no flag is set, so test it by equality, not with HasFlag, which is always
		/// true for zero.
		/// </summary>
		Normal = 0,				// 0x0000 - 0b 0000 0000 0000 0000

		Error = 1,				// 0x0001 - 0b 0000 0000 0000 0001
		Locked = 2, 			// 0x0002 - 0b 0000 0000 0000 0010

		ValidationWarning = 4,	// 0x0004 - 0b 0000 0000 0000 0100
		ValidationError = 8,	// 0x0008 - 0b 0000 0000 0000 1000

        DownloadError = 16,     // 0x0010 - 0b 0000 0000 0001 0000
        UploadError = 32,       // 0x0020 - 0b 0000 0000 0010 0000

        /// <summary>
        /// Descendent flags mark a problem in a child object, kept apart from the object's own
        /// error bits.
        /// </summary>
        DescendentError = 64,				// 0x0040 - 0b 0000 0000 0100 0000
		DescendentWarning = 128,			// 0x0080 - 0b 0000 0000 1000 0000
        DescendentDownloadError = 256,      // 0x0100 - 0b 0000 0001 0000 0000
        DescendentUploadError = 512         // 0x0200 - 0b 0000 0010 0000 0000
    }

    public enum SEMObjectDetailType
	{
		Unknown = 0,

		/// <summary>
		/// Codes step by 100 in parent-to-child order, user through keyword.
		/// </summary>
		PhoenixUser = 40100,
		PhoenixAccount = 40200,
		PhoenixCampaign = 40300,
		PhoenixAdGroup = 40400,
		PhoenixAd = 40500,
        PhoenixKeyword = 40600
	}

	public enum SEMObjectServerStatus : byte
	{
		Nothing = 0,
		Added = 1,
		Modified = 2,
		Deleted = 3
	}

	public enum SEMObjectStatus : byte
	{
		/// <summary>
		/// Implicit values run 0 to 3, so inserting a member here shifts the stored numbers of
		/// those after it.
		/// </summary>
		Original,
		New,
		Changed,
		Deleted,
		Unknown = 9
	}

	public enum SEMObjectType
	{
		User = 1,
		Account = 2,
		Campaign = 3,
		AdGroup = 4,
		Ad = 5,
		OrderItem = 6,
		NegativeOrderItem = 7,
		Website = 8,
		NagativeWebsite = 9
	}

	public enum SearchEngineType
	{
		Phoenix = 4
	}

	public enum ValidationResultType : byte
	{
		ValidationWarning = 0,
		ValidationError = 1,
		DownloadError = 2,
		UploadError = 3
	}
}
