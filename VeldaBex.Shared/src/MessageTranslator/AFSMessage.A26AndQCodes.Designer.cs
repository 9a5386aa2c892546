namespace VeldaBex.Shared.MessageTranslator {
    internal partial class AFSMessage {
        public static string A26050051 {
            get {
                return Keys.GetString("A26050051");
            }
        }
        
        public static string A26050052 {
            get {
                return Keys.GetString("A26050052");
            }
        }
        
        public static string A26050053 {
            get {
                return Keys.GetString("A26050053");
            }
        }
        
        public static string A26050054 {
            get {
                return Keys.GetString("A26050054");
            }
        }
        
        public static string A26080001 {
            get {
                return Keys.GetString("A26080001");
            }
        }
        
        public static string A26080002 {
            get {
                return Keys.GetString("A26080002");
            }
        }
        
        public static string A26080003 {
            get {
                return Keys.GetString("A26080003");
            }
        }
        
        public static string A26080004 {
            get {
                return Keys.GetString("A26080004");
            }
        }
        
        public static string A26080011 {
            get {
                return Keys.GetString("A26080011");
            }
        }
        
        public static string A26080012 {
            get {
                return Keys.GetString("A26080012");
            }
        }
        
        public static string A26080013 {
            get {
                return Keys.GetString("A26080013");
            }
        }
        
        public static string A26080014 {
            get {
                return Keys.GetString("A26080014");
            }
        }
        
        public static string A26080015 {
            get {
                return Keys.GetString("A26080015");
            }
        }
        
        public static string A26080016 {
            get {
                return Keys.GetString("A26080016");
            }
        }
        
        public static string A26080021 {
            get {
                return Keys.GetString("A26080021");
            }
        }
        
        public static string A26080022 {
            get {
                return Keys.GetString("A26080022");
            }
        }
        
        public static string A26080023 {
            get {
                return Keys.GetString("A26080023");
            }
        }
        
        public static string A26080031 {
            get {
                return Keys.GetString("A26080031");
            }
        }
        
        public static string A26080032 {
            get {
                return Keys.GetString("A26080032");
            }
        }
        
        public static string A26080033 {
            get {
                return Keys.GetString("A26080033");
            }
        }
        
        public static string A26080041 {
            get {
                return Keys.GetString("A26080041");
            }
        }
        
        public static string A26080042 {
            get {
                return Keys.GetString("A26080042");
            }
        }
        
        public static string A26070001 {
            get {
                return Keys.GetString("A26070001");
            }
        }
        
        public static string A26070002 {
            get {
                return Keys.GetString("A26070002");
            }
        }
        
        public static string A26090001 {
            get {
                return Keys.GetString("A26090001");
            }
        }
        
        public static string A26090002 {
            get {
                return Keys.GetString("A26090002");
            }
        }
        
        public static string A26030052 {
            get {
                return Keys.GetString("A26030052");
            }
        }
        
        public static string A26030053 {
            get {
                return Keys.GetString("A26030053");
            }
        }
        
        public static string A26030054 {
            get {
                return Keys.GetString("A26030054");
            }
        }
        
        public static string A26030055 {
            get {
                return Keys.GetString("A26030055");
            }
        }
        
        public static string A26030056 {
            get {
                return Keys.GetString("A26030056");
            }
        }
        
        public static string A26040063 {
            get {
                return Keys.GetString("A26040063");
            }
        }
        
        public static string A26040064 {
            get {
                return Keys.GetString("A26040064");
            }
        }
        
        public static string A26040065 {
            get {
                return Keys.GetString("A26040065");
            }
        }
        
        public static string A26040066 {
            get {
                return Keys.GetString("A26040066");
            }
        }
        
        public static string A26040067 {
            get {
                return Keys.GetString("A26040067");
            }
        }
        
        public static string A26040068 {
            get {
                return Keys.GetString("A26040068");
            }
        }
        
        public static string A26040069 {
            get {
                return Keys.GetString("A26040069");
            }
        }
        
        public static string A26040070 {
            get {
                return Keys.GetString("A26040070");
            }
        }
        
        public static string Q10090005 {
            get {
                return Keys.GetString("Q10090005");
            }
        }
    }
}
