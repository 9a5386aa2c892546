/*
 * Turns a PhoenixUser to and from XML attributes. OnSerialize writes the common SEMObjectBase
 * fields, then the user name and the CryptoHelper-encrypted password and token. OnDeserialize
 * walks the attributes back, parsing each with the format OnSerialize used and decrypting the
 * password and token.
 */
#region Using Libraries

using System;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Utils;

#endregion

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// PhoenixUser Xml格式化器
    /// </summary>
    public class PhoenixUserXmlFormatter : SEMObjectXmlFormatter
    {
        /// <summary>
        /// 获取当前对象格式器绑定的对象类型。
        /// </summary>
        public override SEMObjectDetailType BindingObjectType { get { return SEMObjectDetailType.PhoenixUser; } }

        #region abstract methods implements

        /// <summary>
        /// 序列化一个对象
        /// </summary>
        /// <param name="semObject">要序列化的对象</param>
        /// <param name="writer">序列后的产生器</param>
        protected override void OnSerialize(SEMObjectBase semObject, SEMObjectXmlWriter writer)
        {
            // Enums are written as their int values and the time as "yyyy-MM-ddTHH:mm:ss.fff",
            // which OnDeserialize parses back with int.Parse and ParseExact.
            writer.AddAttribute("LocalStatus", ((int) semObject.LocalStatus).ToString())
                          .AddAttribute("LocalState", ((int) semObject.LocalState).ToString())
                          .AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"))
                          .AddAttribute("Id", semObject.ID.ToString())
                          .AddAttribute("ParentId", semObject.ParentID.ToString());

            // TrackingId is nullable, so the attribute is left out when it has no value, and on
            // reading the property then keeps its default.
            if (semObject.TrackingId != null)
            {
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());
            }

            // Precondition: semObject must be a PhoenixUser; otherwise user is null and the next
            // line throws NullReferenceException.
            var user = semObject as PhoenixUser;
            // The "UserName" attribute is written from user.Name but read back into user.UserName;
            // password and token are encrypted before GetDBXml is applied.
            writer.AddAttribute("UserName", XmlEncodingUtility.GetDBXml(user.Name))
                          .AddAttribute("Password", XmlEncodingUtility.GetDBXml(CryptoHelper.Encrypt(user.Password)))
                          .AddAttribute("Token", XmlEncodingUtility.GetDBXml(CryptoHelper.Encrypt(user.Token)));
        }

        /// <summary>
        /// 反序列化一个对象
        /// </summary>
        /// <param name="reader">要反序列的XmlReader</param>
        /// <returns>反序列化后的对象</returns>
        protected override SEMObjectBase OnDeserialize(SEMObjectXmlReader reader)
        {
            var user = new PhoenixUser();

            // Attributes with unknown names fall through the switch and are ignored.
            while (reader.MoveToNextAttribute())
            {
                var value = reader.Value;

                // Empty or missing values are skipped, leaving the PhoenixUser defaults.
                if (!string.IsNullOrEmpty(value))
                {
                    switch (reader.Name)
                    {

                        case "LocalStatus":
                            user.LocalStatus = (SEMObjectStatus) (int.Parse(value));
                            break;
                        case "LocalState":
                            user.LocalState = (SEMObjectState) (int.Parse(value));
                            break;
                        case "LastUpdateTime":
                            // The null provider makes ParseExact use the current culture; the
                            // pattern must stay the same as the one in OnSerialize.
                            user.LastUpdateTime = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss.fff", null);
                            break;
                        case "Id":
                            user.ID = long.Parse(value);
                            break;
                        case "ParentId":
                            user.ParentID = long.Parse(value);
                            break;
                        case "TrackingId":
                            user.TrackingId = long.Parse(value);
                            break;
                        case "UserName":
                            user.UserName = value;
                            break;
                        case "Password":
                            user.Password = CryptoHelper.Decrypt(value);
                            break;
                        case "Token":
                            user.Token = CryptoHelper.Decrypt(value);
                            break;
                    }
                }
            }

            return user;
        }

        #endregion
    }
}
