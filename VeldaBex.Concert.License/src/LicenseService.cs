/*
 * Keeps one process-wide license state: it finds the local license file, loads it, and drops it if
 * its signature does not verify. LicenseType and the other getters turn that state into answers,
 * with Evaluation when no valid license is loaded. Register, Active and UpdateLicense call the
 * remote WCF services. Register stores the returned license ID in LicenseFile.dat. Active and
 * UpdateLicense delete that ID file, then save the returned license text to license.key and reload
 * it. Calls to the license-manager service log in with the loaded license key and the stored
 * activation code, so they need a loaded license.
 */
using System;
using System.IO;

using System.Net;
using System.ServiceModel;
using System.Security.Cryptography;

using VeldaBex.Concert.License.LicenseManager;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.License.RegisterService;


namespace VeldaBex.Concert.License
{
    public class LicenseService
    {
        /// <summary>
        /// Nested holder class, so the instance is built only when Default is first read; the
        /// runtime runs its static initializer once.
        /// </summary>
        private static class NestedSingleton
        {
            internal static readonly LicenseService instance = new LicenseService();
        }


        private const string licenseFile = "license.key";
        private string path;
        private License localLicense;
        private int LocalLicenseVersion = 2;
        /// <summary>
        /// Reads and verifies the license file during construction, so the first read of Default
        /// touches the disk.
        /// </summary>
        private LicenseService()
        {
            path = Application.GetGenericFile(licenseFile);
            LoadLicense();
        }

        /// <summary>
        /// Changes the process-wide ServicePointManager settings once, before the type is first
        /// used. Turning off Expect100Continue makes request bodies go out without waiting for a
        /// 100-Continue reply.
        /// </summary>
        static LicenseService()
        {
           ServicePointManager.Expect100Continue = false;
           // Combining delegates that return bool yields the last handler's return value, so this
           // added lambda decides: a certificate passes only when SslPolicyErrors is None.
           ServicePointManager.ServerCertificateValidationCallback = (System.Net.Security.RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, (System.Net.Security.RemoteCertificateValidationCallback)((object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None));
        }


        /// <summary>
        /// Leaves localLicense null when the file is missing, unparsable or its signature fails. A
        /// malformed Base64 signature throws from IsValid and is not caught here.
        /// </summary>
        public void LoadLicense()
        {
            localLicense = License.Load(path);
            if (localLicense != null && !localLicense.IsValid())
            {
                localLicense = null;
            }
        }


        public void SaveLicense()
        {
            if (localLicense != null)
            {
                localLicense.Save(path);
            }
        }



        /// <summary>
        /// Effective type: Evaluation with no valid license, Expired once the date has passed,
        /// otherwise the type stored in the license.
        /// </summary>
        public LicenseType LicenseType
        {
            get
            {
                if (localLicense == null)
                {
                    return LicenseType.Evaluation;
                }

                if (localLicense.IsExpired)
                {
                    return LicenseType.Expired;
                }
                return LicenseType.GetLicenseType(localLicense.LicenseType);
            }
        }

        /// <summary>
        /// Same mapping as LicenseType but ignoring expiry, so an expired paid license still
        /// reports its paid type.
        /// </summary>
        public LicenseType LocalLicenseType
        {
            get
            {
                if (localLicense == null)
                {
                    return LicenseType.Evaluation;
                }
                return LicenseType.GetLicenseType(localLicense.LicenseType);
            }
        }

        /// <summary>
        /// With a loaded license this returns its RegisterInfo, which can be null if the file had
        /// none; without one it returns a new empty object.
        /// </summary>
        public RegisterInfo GetRegiterInfo()
        {
            if (localLicense != null)
            {
                return localLicense.RegisterInfo;
            }
            return new RegisterInfo();
        }

        public DateTime GetExpriationDate()
        {
            if (localLicense != null)
            {
                return localLicense.ExpirationDate;
            }
            // MinValue stands for "no license loaded" to callers.
            return DateTime.MinValue;
        }

 

        public static LicenseService Default
        {
            get { return NestedSingleton.instance; }
        }


        /// <summary>
        /// Order: fetch the license text, delete the stored license ID file, parse the text and
        /// write license.key, then reload so the singleton state matches the new file.
        /// </summary>
        public string Active(string LicenseID, string pasword)
        {
            using (RegisterServiceClient client = new RegisterServiceClient())
            {
                string content = client.Activate(LicenseID, pasword);

                LicenseFileConfig Config = new LicenseFileConfig();
                // The ID file is removed before the returned text has been parsed.
                Config.DeleteLicenseIDFile();

                License license = License.LoadFromString(content);
                license.Save(Application.GetGenericFile(licenseFile));

                if (!string.IsNullOrEmpty(content))
                {
                    LoadLicense();
                }

                return content;
            }
        }

        public string UpdateLicense()
        {
            try
            {
                using (LicenseManagerServiceClient client = new LicenseManagerServiceClient())
                {
                    this.SetClientCredentials(client);
                    // Needs a loaded license, since the request uses its key and
                    // SetClientCredentials reads it too.
                    string content = client.UpdateClientLicense(localLicense.LicenseKey);

                    LicenseFileConfig Config = new LicenseFileConfig();
                    Config.DeleteLicenseIDFile();

                    License license = License.LoadFromString(content);
                    license.Save(Application.GetGenericFile(licenseFile));

                    if (!string.IsNullOrEmpty(content))
                    {
                        // Default is this same singleton, so this reloads this instance.
                        LicenseService.Default.LoadLicense();
                    }

                    return content;
                }
            }
            catch (EndpointNotFoundException ex)
            {
                throw ex;
            }
            catch (FaultException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                // Any other failure is turned into a plain Exception that keeps only the message.
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Static: sends the registrant details to the register service and writes the returned ID
        /// as the only line of LicenseFile.dat. LicenseInfo.Id is not set, so it stays 0.
        /// </summary>
        public static string Register(string address,
                                   string businessType,
                                   string compayName,
                                   string email,
                                   string username,
                                   string phone,
                                   string zipcode)
        {

            VeldaBex.Concert.License.RegisterService.LicenseInfo licenseInfo = new VeldaBex.Concert.License.RegisterService.LicenseInfo();
            licenseInfo.Address = address;
            licenseInfo.BusinessType = businessType;
            licenseInfo.CompanyName = compayName;
            licenseInfo.Email = email;
            licenseInfo.UserName = username;
            licenseInfo.Phone = phone;
            licenseInfo.Zip = zipcode;
            using (RegisterServiceClient client = new RegisterServiceClient())
            {
                string result = client.Register(licenseInfo);
                LicenseFileConfig Config = new LicenseFileConfig();
                Config.SetLicenseID(result);
                return result;
            }
        }

        #region About Account


        public void AddAccounts(Account[] accounts)
        {

        }

        public void RemoveAccount(string[] names, int searchEngine)
        {
        }
               



        #endregion

        #region About License


        /// <summary>
        /// Only runs for Standard, Ultimate or Professional as effective types. For others, expired
        /// licenses included, it returns quietly; the service's bool result is not used.
        /// </summary>
        public void UpdataLicensePasswords(string licenseid, string oldpassowrds, string newpasswords)
        {
            try
            {
                if (LicenseType == LicenseType.Standard
                    || LicenseType == LicenseType.Ultimate
                     || LicenseType == LicenseType.Professional)
                {
                    using (LicenseManagerServiceClient client = new LicenseManagerServiceClient())
                    {
                        this.SetClientCredentials(client);
                        client.UpdateLicensePassword(licenseid, oldpassowrds, newpasswords);
                    }
                }
            }
            catch (EndpointNotFoundException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Logs in with the loaded license key as user name and the saved "LicenseActiveCode"
        /// setting as password, which is empty when that setting is missing.
        /// </summary>
        private void SetClientCredentials<T>(System.ServiceModel.ClientBase<T> clientBase) where T : class
        {
            clientBase.ClientCredentials.UserName.UserName = localLicense.LicenseKey;
            string ActiveCode = UserSettings.Instance.Get<string>("LicenseActiveCode", string.Empty);
            clientBase.ClientCredentials.UserName.Password = ActiveCode;
        }


        /// <summary>
        /// Reads and writes the license ID file. fileAddress is used as a directory, created if
        /// needed, and the file name is appended with a backslash.
        /// </summary>
        public class LicenseFileConfig
        {
            private string fileAddress = Application.GetGenericFile("LicenseFile.dat");
            private string licenseKey = "";

            public string LicenseKey
            {
                get { return licenseKey; }
                set { licenseKey = value; }
            }
            //文件地址
            public string FileAddress
            {
                get { return fileAddress; }
                set { fileAddress = value; }
            }

            /// <summary>
            /// Returns the first line of the ID file, or an empty string when the file is missing
            /// or empty or reading it fails.
            /// </summary>
            public string GetLicenseID()
            {
                try
                {
                    string[] fileInfo = GetFile("LicenseFile.dat");
                    if (fileInfo == null || fileInfo.Length == 0)
                    {
                        return "";
                    }
                    return fileInfo[0];
                }
                catch (Exception)
                {
                    return "";
                }
            }

            //获取文件信息
            private string[] GetFile(string fileName)
            {
                try
                {
                    // Reading also creates the directory when it is missing; a missing file gives
                    // null, not an exception.
                    if (!Directory.Exists(fileAddress))
                    {
                        Directory.CreateDirectory(fileAddress);
                    }
                    string[] value = null;
                    if (File.Exists(fileAddress + "\\" + fileName))
                    {
                        value = System.IO.File.ReadAllLines(fileAddress + "\\" + fileName);
                    }
                    return value;
                }
                catch (System.Exception)
                {

                    return null;
                }
            }

            /// <summary>
            /// 写指定释放指定内容到指定文件
            /// </summary>
            /// <param name="fileName">文件名：比如InfoHouse.dat</param>
            /// <param name="fileInfo">文件的内容</param>
            /// <returns>是否写入文件成功</returns>
            private bool WiteFile(string fileName, string[] fileInfo)
            {
                bool status = true;
                try
                {
                    if (!Directory.Exists(fileAddress))
                    {
                        Directory.CreateDirectory(fileAddress);

                    }

                    StreamWriter sw = null;

                    // The old file is deleted before it is rewritten, so each entry of fileInfo
                    // becomes one line and a null array leaves an empty file.
                    if (File.Exists(fileAddress + "\\" + fileName))
                    {
                        File.Delete(fileAddress + "\\" + fileName);
                    }
                    sw = new StreamWriter(fileAddress + "\\" + fileName);
                    if (fileInfo != null)
                    {
                        foreach (string str in fileInfo)
                        {
                            sw.WriteLine(str);
                        }
                    }

                    sw.Close();
                }
                catch (System.Exception)
                {
                    // Any failure, creating the directory included, is reported only through the
                    // false return value.
                    status = false;
                }
                return status;
            }

            public bool SetLicenseID(String id)
            {
                return WiteFile("LicenseFile.dat", new String[] { id });
            }

            /// <summary>
            /// Does nothing when the file does not exist.
            /// </summary>
            public void DeleteLicenseIDFile()
            {
                if (File.Exists(fileAddress + "\\LicenseFile.dat"))
                {
                    File.Delete(fileAddress + "\\LicenseFile.dat");
                }
            }

        }
        #endregion


    }
}
