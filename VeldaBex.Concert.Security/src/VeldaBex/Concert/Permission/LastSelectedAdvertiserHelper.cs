using System;
using System.Linq;
using System.Xml;
using System.IO;

namespace VeldaBex.Concert.Permission
{
    /// <summary>
    /// configure local file to store the last selected advertiser id by each unique logon user.
    /// </summary>
    public class LastSelectedAdvertiserHelper
    {
        /// <summary>
        /// This lock only serialises threads inside one process; another process can still write to
        /// the file at the same moment.
        /// </summary>
        static object lockObj = new object();
        //存储xml的文件路径
        static string xmlPhyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LastSelectedAdvertiserLog.xml");

        /// <summary>
        /// create or load the xml file which store the logon users last selected adventiser id info.
        /// </summary>
        public static LastSelectedAdvertiserHelper Instance
        {
            get
            {
                //如果文件不在,则新建一个到实例的运行目录
                if(!File.Exists(xmlPhyPath))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlElement node = doc.CreateElement("Root");
                    doc.AppendChild(node);
                    doc.Save(xmlPhyPath);
                }
                // Every access creates the file if it is missing and returns a new instance; the
                // instances hold no state, since all data lives in the file.
                return new LastSelectedAdvertiserHelper();
            }
        }

        /// <summary>
        /// update the specified user's last selected advertiser's id to local xmlFile.
        /// </summary>
        /// <param name="appUserID">the system assigned unique number to login user.</param>
        /// <param name="advertiserId">the last selected advertiser's id by logged user at current time</param>
        public bool SetLastSelectedAdvertiserId(long appUserID,long advertiserId)
        {
            bool isSaveSuccess = false;
            try
            {
                lock (lockObj)
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading the document never fetches external entities or
                    // DTDs.
                    doc.XmlResolver = null;
                    doc.Load(xmlPhyPath);
                    XmlNode parentNode = doc.DocumentElement;
                    // The id is a long, so splicing it into the XPath cannot break the quoted
                    // literal.
                    XmlNode node = parentNode.SelectSingleNode("LastSelectedAdvertiser[@appUserID='" + appUserID + "']");
                    if (node != null)
                    {
                        ((XmlElement)node).SetAttribute("SelectedAdvertiserId", advertiserId.ToString());
                    }
                    else
                    {
                        XmlElement e = doc.CreateElement("LastSelectedAdvertiser");
                        e.SetAttribute("appUserID", appUserID.ToString());
                        e.SetAttribute("SelectedAdvertiserId", advertiserId.ToString());
                        doc.DocumentElement.AppendChild(e);
                    }
                    doc.Save(xmlPhyPath);
                    isSaveSuccess = true;
                }
            }
            catch (Exception ex)
            { }
            // Any failure, such as the file being missing, locked or malformed, returns false
            // instead of throwing.
            return isSaveSuccess;
        }

        /// <summary>
        /// get the specified user's last selected advertiser's id from local xmlFile.
        /// </summary>
        /// <param name="appUserID">the system assigned unique number to login user.</param>
        public long GetLastSelectedAdvertiserId(long appUserID)
        {
            // Returns 0 when the user has no entry, when the file cannot be read, or when the
            // attribute does not parse as a number.
            long selectedAdvertiserId = 0;
            try
            {
                lock (lockObj)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(xmlPhyPath);
                    XmlNode parentNode = doc.DocumentElement;
                    XmlNode node = parentNode.SelectSingleNode("LastSelectedAdvertiser[@appUserID='" + appUserID + "']");
                    if (node != null)
                    {
                        // Throws when the attribute is missing, but the catch below turns that
                        // into a result of 0.
                        long.TryParse(node.Attributes["SelectedAdvertiserId"].Value.ToString(), out selectedAdvertiserId);
                    }
                }
            }
            catch (Exception ex)
            { }            
            return selectedAdvertiserId;
        }
    }
}
