/*
 * Builds a machine identifier by joining the processor ID of cpu0 and the volume serial number of
 * drive C:, both read through WMI, with a fixed text returned for either part whose query fails.
 */
using System.Management;
namespace VeldaBex.Utils
{
    public static class ClientIdGenerator
    {
        public static string GenerateId()
        {
            // The two parts are joined with no separator.
            return GetCpuId() + GetDiskSerialNumber();
        }

        private static string GetCpuId()
        {
            try
            {
                using (ManagementObject managementObj = new ManagementObject("Win32_Processor.deviceId=\"cpu0\""))
                {
                    managementObj.Get();
                    return managementObj.Properties["ProcessorId"].Value.ToString();
                }
            }
            catch
            {
                // Any failure, including a missing property, returns this fixed text, so an ID is
                // still produced.
                return "UNKNOWNCPUID0123";
            }
        }

        private static string GetDiskSerialNumber()
        {
            try
            {
                using (ManagementObject managementObj = new ManagementObject("Win32_logicaldisk.deviceId=\"c:\""))
                {
                    managementObj.Get();

                    return managementObj.Properties["VolumeSerialNumber"].Value.ToString();
                }
            }
            catch
            {
                // On any failure this fixed text is returned, so machines where both queries fail
                // produce the same ID.
                return "MYDISKID";
            }
        }
    }
}
