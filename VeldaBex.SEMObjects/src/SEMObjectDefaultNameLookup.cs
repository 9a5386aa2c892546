/*
 * Gives each object detail type a display name for new objects. It uses localized resource names
 * for the four listed types and the object type's enum name for any other type.
 */
using System.Collections.Generic;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// 由<see cref="SEMObjectDetailType"/>到该类型的对象默认名字的映射
    /// </summary>
    public class SEMObjectDefaultNameLookup
    {
        /// <summary>
        /// 以默认名字初始化的静态Lookup
        /// </summary>
        static Dictionary<SEMObjectDetailType, string> typeNameLookup;

        /// <summary>
        /// 初始化，并为各个搜索引擎的叶子类型的对象赋予默认的名字
        /// </summary>
        static SEMObjectDefaultNameLookup()
        {
            // The resource strings are read once, here in the static constructor. A later change
            // to SR.Culture therefore does not change these names.
            typeNameLookup = new Dictionary<SEMObjectDetailType, string>(50);
            typeNameLookup.Add(SEMObjectDetailType.PhoenixCampaign, SR.PhoenixCampaign_defaultName);
            typeNameLookup.Add(SEMObjectDetailType.PhoenixAdGroup, SR.PhoenixAdGroup_defaultName);
            typeNameLookup.Add(SEMObjectDetailType.PhoenixAd, SR.PhoenixAd_defaultName);
            typeNameLookup.Add(SEMObjectDetailType.PhoenixKeyword, SR.PhoenixKeyword_defaultName);
        }

        /// <summary>
        /// 返回特定类型的对象的默认名字
        /// </summary>
        /// <param name="detailType">对象类型</param>
        /// <returns>该类型对象的默认名字</returns>
        public static string GetDefaultNameByType(SEMObjectDetailType detailType)
        {
            string defaultName = null;
            // For a type that is not in the table, the fallback drops the engine part. For
            // example, detail value 10300 gives 10300 % 10000 / 100 = 3, and the name of
            // SEMObjectType value 3 is returned.
            if (typeNameLookup.TryGetValue(detailType, out defaultName))
                return defaultName;
            else
                return SEMObjectStatusHelper.DetailObjectTypeToObjectType(detailType).ToString();
        }
    }
}
