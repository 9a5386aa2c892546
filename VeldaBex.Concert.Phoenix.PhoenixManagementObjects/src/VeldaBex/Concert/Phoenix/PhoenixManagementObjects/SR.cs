namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VeldaBex.Concert.Phoenix.PhoenixManagementObjects.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign.Name.
        /// </summary>
        internal static string Property_Campaign_Name {
            get {
                return ResourceManager.GetString("Property_Campaign_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign.Budget.
        /// </summary>
        internal static string Property_Campaign_Budget {
            get {
                return ResourceManager.GetString("Property_Campaign_Budget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_Campaign_PriceRatio.
        /// </summary>
        internal static string Property_Campaign_PriceRatio {
            get {
                return ResourceManager.GetString("Property_Campaign_PriceRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdGroup.Name.
        /// </summary>
        internal static string Property_AdGroup_Name {
            get {
                return ResourceManager.GetString("Property_AdGroup_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdGroup.MaxPrice.
        /// </summary>
        internal static string Property_AdGroup_MaxPrice {
            get {
                return ResourceManager.GetString("Property_AdGroup_MaxPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword.Name.
        /// </summary>
        internal static string Property_OrderItem_Name {
            get {
                return ResourceManager.GetString("Property_OrderItem_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_OrderItem_PcLinkURL.
        /// </summary>
        internal static string Property_OrderItem_PcLinkURL {
            get {
                return ResourceManager.GetString("Property_OrderItem_PcLinkURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_OrderItem_MobileLinkUrl.
        /// </summary>
        internal static string Property_OrderItem_MobileLinkUrl {
            get {
                return ResourceManager.GetString("Property_OrderItem_MobileLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad.Name.
        /// </summary>
        internal static string Property_Ad_Name {
            get {
                return ResourceManager.GetString("Property_Ad_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad.Title.
        /// </summary>
        internal static string Property_Ad_Title {
            get {
                return ResourceManager.GetString("Property_Ad_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad.Description1.
        /// </summary>
        internal static string Property_Ad_Description1 {
            get {
                return ResourceManager.GetString("Property_Ad_Description1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad.Description2.
        /// </summary>
        internal static string Property_Ad_Description2 {
            get {
                return ResourceManager.GetString("Property_Ad_Description2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_Ad_PcShowUrl.
        /// </summary>
        internal static string Property_Ad_PcShowUrl {
            get {
                return ResourceManager.GetString("Property_Ad_PcShowUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_Ad_PcLinkUrl.
        /// </summary>
        internal static string Property_Ad_PcLinkUrl {
            get {
                return ResourceManager.GetString("Property_Ad_PcLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_Ad_MobileShowUrl.
        /// </summary>
        internal static string Property_Ad_MobileShowUrl {
            get {
                return ResourceManager.GetString("Property_Ad_MobileShowUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property_Ad_MobileLinkUrl.
        /// </summary>
        internal static string Property_Ad_MobileLinkUrl {
            get {
                return ResourceManager.GetString("Property_Ad_MobileLinkUrl", resourceCulture);
            }
        }
    }
}
