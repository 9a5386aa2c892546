/*
 * Static helpers that split or build the integer code of a detail type, which packs engine * 10000
 * + object type * 100. Enum.ToObject does not validate, so codes without a matching member still
 * come back as unnamed enum values.
 */
using System;

namespace VeldaBex.Concert.SEMObjects
{
    public static class SEMObjectStatusHelper
    {
        public static bool IsGoogleObject(SEMObjectDetailType detailObjectType)
        {
            // True whenever the engine part is 0, e.g. 305 / 10000 = 0.
            return (int)detailObjectType / 10000 == 0;
        }

        public static SearchEngineType DetailObjectTypeToSearchEngineType(SEMObjectDetailType detailObjectType)
        {
            return (SearchEngineType)Enum.ToObject(typeof(SearchEngineType), (int)detailObjectType / 10000);
        }

        public static SEMObjectType DetailObjectTypeToObjectType(SEMObjectDetailType detailObjectType)
        {
            // Example: 20405 % 10000 = 405, and 405 / 100 = 4.
            return (SEMObjectType)Enum.ToObject(typeof(SEMObjectType), (int)detailObjectType % 10000 / 100);
        }

        public static SEMObjectDetailType SearchEngineTypeObjectTypeToDetailType(SearchEngineType seType, SEMObjectType objType)
        {
            // The low two digits are always 00, e.g. engine 2 and type 4 give 20400.
            return (SEMObjectDetailType)Enum.ToObject(typeof(SEMObjectDetailType), (int)seType * 10000 + (int)objType * 100);
        }
    }
}
