/*
 * Authorization kinds as byte flags, one bit each, so Excel | Web is 3.
 */
using System;

namespace VeldaBex.Hosting.MembershipModel
{
    [Flags]
    public enum AuthorizationType : byte
    {
        None = 0,
        Excel = 1,
        Web = 2,
        Traffiq = 4,
        NetCN = 8,
        Desktop = 16,
        AFP = 32
    }
}
