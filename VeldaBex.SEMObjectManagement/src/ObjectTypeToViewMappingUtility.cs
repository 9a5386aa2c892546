/*
 * Maps SEMObjectDetailType values to database-facing names. It gives each type's view name, its
 * default child type in the hierarchy User → Account → Campaign → AdGroup → Ad, and the name of
 * its status column. GetDefaultViewNameByParentObjectType chains the child lookup and the view
 * lookup. Types that have no mapping throw NotImplementedException.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using VeldaBex.SEMObjects;

    public static class ObjectTypeToViewMappingUtility
    {
        public static string GetViewNameByObjectType(SEMObjectDetailType type, string hint)
        {
            // The view name is "vw" followed by the enum member name, for example PhoenixCampaign
            // gives "vwPhoenixCampaign".
            return "vw" + type.ToString();
        }

        /// <summary>
        /// The default child of AdGroup is Ad, not OrderItem. OrderItem and Ad have no default
        /// child, so passing either one throws.
        /// </summary>
        public static SEMObjectDetailType GetDefaultChildType(SEMObjectDetailType parentType)
        {
            switch ((Int32)parentType)
            {
                case (Int32)SEMObjectDetailType.PhoenixUser:
                    return SEMObjectDetailType.PhoenixAccount;

                case (Int32)SEMObjectDetailType.PhoenixAccount:
                    return SEMObjectDetailType.PhoenixCampaign;

                case (Int32)SEMObjectDetailType.PhoenixCampaign:
                    return SEMObjectDetailType.PhoenixAdGroup;

                case (Int32)SEMObjectDetailType.PhoenixAdGroup:
                    return SEMObjectDetailType.PhoenixAd;

                default:
                    throw new NotImplementedException(parentType.ToString());
            }
        }

        /// <summary>
        /// For example, PhoenixAccount gives PhoenixCampaign, which gives "vwPhoenixCampaign". Any
        /// type without a default child throws from GetDefaultChildType.
        /// </summary>
        public static string GetDefaultViewNameByParentObjectType(SEMObjectDetailType parentType)
        {
            SEMObjectDetailType childType = GetDefaultChildType(parentType);

            return GetViewNameByObjectType(childType, null);
        }

        public static string GetStatusNameByObjectType(SEMObjectDetailType objType)
        {
            switch ((Int32)objType)
            {
                case (Int32)SEMObjectDetailType.PhoenixUser:
                    // User and Account share the same status column name.
                    return "AccountStatus";

                case (Int32)SEMObjectDetailType.PhoenixAccount:
                    return "AccountStatus";

                case (Int32)SEMObjectDetailType.PhoenixCampaign:
                    return "CampaignStatus";

                case (Int32)SEMObjectDetailType.PhoenixAdGroup:
                    return "AdGroupStatus";

                case (Int32)SEMObjectDetailType.PhoenixOrderItem:
                    // The order-item type uses the keyword status column.
                    return "KeywordStatus";

                case (Int32)SEMObjectDetailType.PhoenixAd:
                    return "AdStatus";

                default:
                    throw new NotImplementedException(objType.ToString());
            }
        }
    }
}
