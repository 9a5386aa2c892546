/*
 * Shared strings for the service XML namespace, a UTF-16 XML declaration and the security token
 * type URI.
 */
namespace VeldaBex.Hosting.Services
{
    public static class Constants
    {
        public const string XmlRootNamespace = "http://VeldaBex.Hosting.Services/";
        public const string XmlHeader = "<?xml version=\"1.0\" encoding=\"utf-16\"?>";

        public const string HostingSecurityTokenType = "http://VeldaBex.Hosting.Services/Privilege/HostingSecurityToken";
    }
    
}
