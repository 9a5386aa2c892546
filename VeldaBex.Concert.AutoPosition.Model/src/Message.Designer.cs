namespace VeldaBex.Concert.AutoPosition.Model {
    using System.Resources;
    using System.Text;
    
    
    internal class Message {
        
        protected Message() {
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
              return Message.Keys.Culture;
            }
            set {
              Message.Keys.Culture = value;
            }
        }
        
        public static string A30806000 {
            get {
                return Message.Keys.GetString("A30806000");
            }
        }
        
        public static string A30806001 {
            get {
                return Message.Keys.GetString("A30806001");
            }
        }
        
        public static string A30806002 {
            get {
                return Message.Keys.GetString("A30806002");
            }
        }
        
        public static string A30806003 {
            get {
                return Message.Keys.GetString("A30806003");
            }
        }
        
        public static string A30806004 {
            get {
                return Message.Keys.GetString("A30806004");
            }
        }
        
        public static string A30806005 {
            get {
                return Message.Keys.GetString("A30806005");
            }
        }
        
        public static string A30806006 {
            get {
                return Message.Keys.GetString("A30806006");
            }
        }
        
        public static string A30806007 {
            get {
                return Message.Keys.GetString("A30806007");
            }
        }
        
        public static string A30806008 {
            get {
                return Message.Keys.GetString("A30806008");
            }
        }
        
        public static string A30806009 {
            get {
                return Message.Keys.GetString("A30806009");
            }
        }
        
        public static string A30806010 {
            get {
                return Message.Keys.GetString("A30806010");
            }
        }
        
        public static string A30806011 {
            get {
                return Message.Keys.GetString("A30806011");
            }
        }
        
        public static string A30806012 {
            get {
                return Message.Keys.GetString("A30806012");
            }
        }
        
        public static string A30806014 {
            get {
                return Message.Keys.GetString("A30806014");
            }
        }
        
        public static string A30806015 {
            get {
                return Message.Keys.GetString("A30806015");
            }
        }
        
        public static string A30806998 {
            get {
                return Message.Keys.GetString("A30806998");
            }
        }
        
        public static string A30806999 {
            get {
                return Message.Keys.GetString("A30806999");
            }
        }
        
        public static string A30807000 {
            get {
                return Message.Keys.GetString("A30807000");
            }
        }
        
        public static string A30807001 {
            get {
                return Message.Keys.GetString("A30807001");
            }
        }
        
        public static string A30807002 {
            get {
                return Message.Keys.GetString("A30807002");
            }
        }
        
        public static string A30807003 {
            get {
                return Message.Keys.GetString("A30807003");
            }
        }
        
        public static string A30807004 {
            get {
                return Message.Keys.GetString("A30807004");
            }
        }
        
        public static string A30807005 {
            get {
                return Message.Keys.GetString("A30807005");
            }
        }
        
        public static string A30807006 {
            get {
                return Message.Keys.GetString("A30807006");
            }
        }
        
        public static string A30807007 {
            get {
                return Message.Keys.GetString("A30807007");
            }
        }
        
        public static string A30807008 {
            get {
                return Message.Keys.GetString("A30807008");
            }
        }
        
        public static string A30807009 {
            get {
                return Message.Keys.GetString("A30807009");
            }
        }
        
        public static string A30807010 {
            get {
                return Message.Keys.GetString("A30807010");
            }
        }
        
        public static string A30807011 {
            get {
                return Message.Keys.GetString("A30807011");
            }
        }
        
        public static string A30807012 {
            get {
                return Message.Keys.GetString("A30807012");
            }
        }
        
        public static string A30807013 {
            get {
                return Message.Keys.GetString("A30807013");
            }
        }
        
        public static string A30807014 {
            get {
                return Message.Keys.GetString("A30807014");
            }
        }
        
        public static string A30807015 {
            get {
                return Message.Keys.GetString("A30807015");
            }
        }
        
        public static string A30807016 {
            get {
                return Message.Keys.GetString("A30807016");
            }
        }
        
        public static string A30807017 {
            get {
                return Message.Keys.GetString("A30807017");
            }
        }
        
        public static string A30807018 {
            get {
                return Message.Keys.GetString("A30807018");
            }
        }
        
        public static string A30807019 {
            get {
                return Message.Keys.GetString("A30807019");
            }
        }
        
        public static string A30807020 {
            get {
                return Message.Keys.GetString("A30807020");
            }
        }
        
        public static string A30807021 {
            get {
                return Message.Keys.GetString("A30807021");
            }
        }
        
        public static string A40001000 {
            get {
                return Message.Keys.GetString("A40001000");
            }
        }
        
        public static string A40002000 {
            get {
                return Message.Keys.GetString("A40002000");
            }
        }
        
        public static string A40003000 {
            get {
                return Message.Keys.GetString("A40003000");
            }
        }
        
        public static string A40004000 {
            get {
                return Message.Keys.GetString("A40004000");
            }
        }
        
        public static string A40005000 {
            get {
                return Message.Keys.GetString("A40005000");
            }
        }
        
        public static string A40006000 {
            get {
                return Message.Keys.GetString("A40006000");
            }
        }
        
        public static string A40007000 {
            get {
                return Message.Keys.GetString("A40007000");
            }
        }
        
        public static string A40008000 {
            get {
                return Message.Keys.GetString("A40008000");
            }
        }
        
        public static string A40009000 {
            get {
                return Message.Keys.GetString("A40009000");
            }
        }
        
        public static string A40010000 {
            get {
                return Message.Keys.GetString("A40010000");
            }
        }
        
        public static string A40011000 {
            get {
                return Message.Keys.GetString("A40011000");
            }
        }
        
        public static string A40012000 {
            get {
                return Message.Keys.GetString("A40012000");
            }
        }
        
        public static string A40013000 {
            get {
                return Message.Keys.GetString("A40013000");
            }
        }
        
        public static string A40014000 {
            get {
                return Message.Keys.GetString("A40014000");
            }
        }
        
        public static string A40015000 {
            get {
                return Message.Keys.GetString("A40015000");
            }
        }
        
        public static string A40016000 {
            get {
                return Message.Keys.GetString("A40016000");
            }
        }
        
        public static string A40017000 {
            get {
                return Message.Keys.GetString("A40017000");
            }
        }
        
        public static string A40018000 {
            get {
                return Message.Keys.GetString("A40018000");
            }
        }
        
        public static string A40019000 {
            get {
                return Message.Keys.GetString("A40019000");
            }
        }
        
        public static string A40020000 {
            get {
                return Message.Keys.GetString("A40020000");
            }
        }
        
        public static string A40021000 {
            get {
                return Message.Keys.GetString("A40021000");
            }
        }
        
        public static string A40022000 {
            get {
                return Message.Keys.GetString("A40022000");
            }
        }
        
        public static string A40023000 {
            get {
                return Message.Keys.GetString("A40023000");
            }
        }
        
        public static string A40024000 {
            get {
                return Message.Keys.GetString("A40024000");
            }
        }
        
        public static string A40025000 {
            get {
                return Message.Keys.GetString("A40025000");
            }
        }
        
        public static string A40026000 {
            get {
                return Message.Keys.GetString("A40026000");
            }
        }
        
        public static string A40027000 {
            get {
                return Message.Keys.GetString("A40027000");
            }
        }
        
        public static string A40028000 {
            get {
                return Message.Keys.GetString("A40028000");
            }
        }
        
        public static string A40029000 {
            get {
                return Message.Keys.GetString("A40029000");
            }
        }
        
        public static string A40030000 {
            get {
                return Message.Keys.GetString("A40030000");
            }
        }
        
        public static string A40031000 {
            get {
                return Message.Keys.GetString("A40031000");
            }
        }
        
        public static string A40032000 {
            get {
                return Message.Keys.GetString("A40032000");
            }
        }
        
        public static string A40033000 {
            get {
                return Message.Keys.GetString("A40033000");
            }
        }
        
        public static string A40034000 {
            get {
                return Message.Keys.GetString("A40034000");
            }
        }
        
        public static string A40035000 {
            get {
                return Message.Keys.GetString("A40035000");
            }
        }
        
        public static string A40036000 {
            get {
                return Message.Keys.GetString("A40036000");
            }
        }
        
        public static string A40200000 {
            get {
                return Message.Keys.GetString("A40200000");
            }
        }
        
        public static string A40300000 {
            get {
                return Message.Keys.GetString("A40300000");
            }
        }

        public class Keys {
            
            public const string A30806000 = "A30806000";
            
            public const string A30806001 = "A30806001";
            
            public const string A30806002 = "A30806002";
            
            public const string A30806003 = "A30806003";
            
            public const string A30806004 = "A30806004";
            
            public const string A30806005 = "A30806005";
            
            public const string A30806006 = "A30806006";
            
            public const string A30806007 = "A30806007";
            
            public const string A30806008 = "A30806008";
            
            public const string A30806009 = "A30806009";
            
            public const string A30806010 = "A30806010";
            
            public const string A30806011 = "A30806011";
            
            public const string A30806012 = "A30806012";
            
            public const string A30806014 = "A30806014";
            
            public const string A30806015 = "A30806015";
            
            public const string A30806998 = "A30806998";
            
            public const string A30806999 = "A30806999";
            
            public const string A30807000 = "A30807000";
            
            public const string A30807001 = "A30807001";
            
            public const string A30807002 = "A30807002";
            
            public const string A30807003 = "A30807003";
            
            public const string A30807004 = "A30807004";
            
            public const string A30807005 = "A30807005";
            
            public const string A30807006 = "A30807006";
            
            public const string A30807007 = "A30807007";
            
            public const string A30807008 = "A30807008";
            
            public const string A30807009 = "A30807009";
            
            public const string A30807010 = "A30807010";
            
            public const string A30807011 = "A30807011";
            
            public const string A30807012 = "A30807012";
            
            public const string A30807013 = "A30807013";
            
            public const string A30807014 = "A30807014";
            
            public const string A30807015 = "A30807015";
            
            public const string A30807016 = "A30807016";
            
            public const string A30807017 = "A30807017";
            
            public const string A30807018 = "A30807018";
            
            public const string A30807019 = "A30807019";
            
            public const string A30807020 = "A30807020";
            
            public const string A30807021 = "A30807021";
            
            public const string A40001000 = "A40001000";
            
            public const string A40002000 = "A40002000";
            
            public const string A40003000 = "A40003000";
            
            public const string A40004000 = "A40004000";
            
            public const string A40005000 = "A40005000";
            
            public const string A40006000 = "A40006000";
            
            public const string A40007000 = "A40007000";
            
            public const string A40008000 = "A40008000";
            
            public const string A40009000 = "A40009000";
            
            public const string A40010000 = "A40010000";
            
            public const string A40011000 = "A40011000";
            
            public const string A40012000 = "A40012000";
            
            public const string A40013000 = "A40013000";
            
            public const string A40014000 = "A40014000";
            
            public const string A40015000 = "A40015000";
            
            public const string A40016000 = "A40016000";
            
            public const string A40017000 = "A40017000";
            
            public const string A40018000 = "A40018000";
            
            public const string A40019000 = "A40019000";
            
            public const string A40020000 = "A40020000";
            
            public const string A40021000 = "A40021000";
            
            public const string A40022000 = "A40022000";
            
            public const string A40023000 = "A40023000";
            
            public const string A40024000 = "A40024000";
            
            public const string A40025000 = "A40025000";
            
            public const string A40026000 = "A40026000";
            
            public const string A40027000 = "A40027000";
            
            public const string A40028000 = "A40028000";
            
            public const string A40029000 = "A40029000";
            
            public const string A40030000 = "A40030000";
            
            public const string A40031000 = "A40031000";
            
            public const string A40032000 = "A40032000";
            
            public const string A40033000 = "A40033000";
            
            public const string A40034000 = "A40034000";
            
            public const string A40035000 = "A40035000";
            
            public const string A40036000 = "A40036000";
            
            public const string A40200000 = "A40200000";
            
            public const string A40300000 = "A40300000";
            
            private Keys() {
            }
            
            public static global::System.Globalization.CultureInfo Culture {
                get {
                    return _culture;
                }
                set {
                    _culture = value;
                }
            }
            
            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }
            
            public static string GetString(string key, object arg0) {
                return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }
            
            public static string GetString(string key, object arg0, object arg1) {
                return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1);
            }
            
            private static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager(typeof(Message).FullName, typeof(Message).Module.Assembly);
            
            private static global::System.Globalization.CultureInfo _culture = null;
        }
    }
}
