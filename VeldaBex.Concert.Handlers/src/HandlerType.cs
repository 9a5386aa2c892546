/*
 * Flag sets for handler operations (stored in a byte) and for update sources. All = 1+2+4+8+16 =
 * 31, which leaves Download, UpdateStatus and Bottom (32, 64, 128) outside it.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    [Flags]
    public enum HandlerType:byte
    {
        All = Query | Create | Update | Delete | Select,
        Query = 1,
        Create = 2,
        Update = 4,
        Delete = 8,
        Select = 16,
        Download = 32,
        UpdateStatus = 64,
        Bottom = 128
    }

    [Flags]
    public enum UpdatingFromType : int
    {
        None = 0,
        Default = 1,        
        HostingSync = 2,
        Migration = 4,
        Create = 8
    }
}
