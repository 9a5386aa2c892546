/*
 * Packs and unpacks detail types as engine × 10000 + object type × 100, using integer division and
 * modulo. Enum.ToObject does not check whether the result is a defined member, so an undefined
 * value comes back as a bare number.
 */
using System;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// Any remainder below 100 in a detail value is dropped by both decoders. For example, 20345
    /// decodes to engine 2 and object type 3.
    /// </summary>
    public static class SEMObjectStatusHelper
    {
        /// <summary>
        /// 将详细类型的对象类转换为搜索引擎类型
        /// </summary>
        /// <param name="detailObjectType">要转换的对象</param>
        /// <returns></returns>
        public static SearchEngineType DetailObjectTypeToSearchEngineType(SEMObjectDetailType detailObjectType)
        {
            //按类型除10000
            return (SearchEngineType)Enum.ToObject(typeof(SearchEngineType), ((int)detailObjectType) / 10000);
        }

        /// <summary>
        /// 将对象的详细类型转换为对象类型(不考虑搜索引擎类型)
        /// </summary>
        /// <param name="detailObjectType">对象详细类型</param>
        /// <returns></returns>
        public static SEMObjectType DetailObjectTypeToObjectType(SEMObjectDetailType detailObjectType)
        {
            //先模万，再按类型除100
            return (SEMObjectType)Enum.ToObject(typeof(SEMObjectType), ((int)detailObjectType) % 10000 / 100);
        }

        /// <summary>
        /// 由搜索引擎类型和SEMObjectType得到SEMObjectType（例如Phoenix + Campaign => PhoenixCampaign）
        /// </summary>
        /// <param name="seType">搜索引擎类型</param>
        /// <param name="objType">对象类型</param>
        /// <returns></returns>
        public static SEMObjectDetailType SearchEngineTypeObjectTypeToDetailType(SearchEngineType seType, SEMObjectType objType)
        {
            // Worked example: engine 2 and object type 3 give 2 × 10000 + 3 × 100 = 20300. The
            // decoders give back 20300 / 10000 = 2 and 20300 % 10000 / 100 = 3.
            return (SEMObjectDetailType)Enum.ToObject(typeof(SEMObjectDetailType), ((int)seType) * 10000 + ((int)objType * 100));
        }
    }
}
