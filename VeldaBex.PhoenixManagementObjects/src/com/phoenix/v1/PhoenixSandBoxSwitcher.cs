/*
 * Holds process-wide Phoenix service settings: a sandbox flag and a service host, both plain
 * static values. Its static constructor runs on the first use of any static member and sets the
 * certificate validation callback and TLS 1.2 on ServicePointManager for the whole process.
 */
using System.Net.Security;
using System.Net;

namespace com.phoenix.v1
{
    public  class PhoenixSandBoxSwitcher
    {
        static PhoenixSandBoxSwitcher()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(SandboxCertificateValidation);
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        private static bool useSandBox;

        public static bool UseSandBox
        {
            get { return useSandBox; }
            set { useSandBox = value; }
        }


        #region beta3 change
        public static string ServiceHost
        {
            get; 
            set;
        }
        #endregion
        public static bool SandboxCertificateValidation(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors Errors)
        {
            // Accepts a server certificate only when the TLS handshake reported no policy errors.
            return Errors == SslPolicyErrors.None;
        }
    }
}
