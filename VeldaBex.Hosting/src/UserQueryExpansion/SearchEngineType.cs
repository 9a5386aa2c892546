/*
 * Search engines as byte flags, so Google | Baidu is 0x09.
 */
using System;

namespace VeldaBex.Hosting.UserQueryExpansion
{
    [Flags]
    public enum SearchEngineType : byte
    {
        Google = 0x01,
        AdCenter = 0x02,
        Yahoo = 0x04,
        Baidu = 0x08,
        Phoenix = 0x10
    }
}
