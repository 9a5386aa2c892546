using System.Globalization;

namespace VeldaBex.Hosting.Messager {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class AFSMessage {
        protected AFSMessage() {
        }

        public static System.Globalization.CultureInfo Culture {
            get {
                return Keys.Culture;
            }
            set {
                Keys.Culture = value;
            }
        }

        public static string A11001001 {
            get { return Keys.GetString("A11001001"); }
        }

        public static string A11001002 {
            get { return Keys.GetString("A11001002"); }
        }

        public static string A11001003 {
            get { return Keys.GetString("A11001003"); }
        }

        public static string A11001004 {
            get { return Keys.GetString("A11001004"); }
        }

        public static string A11001005 {
            get { return Keys.GetString("A11001005"); }
        }

        public static string A11001006 {
            get { return Keys.GetString("A11001006"); }
        }

        public static string A11001007 {
            get { return Keys.GetString("A11001007"); }
        }

        public static string A11001008 {
            get { return Keys.GetString("A11001008"); }
        }

        public static string A11001009 {
            get { return Keys.GetString("A11001009"); }
        }

        public static string A11001010 {
            get { return Keys.GetString("A11001010"); }
        }

        public static string A11001011 {
            get { return Keys.GetString("A11001011"); }
        }

        public static string A11001012 {
            get { return Keys.GetString("A11001012"); }
        }

        public static string A11001013 {
            get { return Keys.GetString("A11001013"); }
        }

        public static string A11001014 {
            get { return Keys.GetString("A11001014"); }
        }

        public static string A11001015 {
            get { return Keys.GetString("A11001015"); }
        }

        public static string A11001016 {
            get { return Keys.GetString("A11001016"); }
        }

        public static string A11001017 {
            get { return Keys.GetString("A11001017"); }
        }

        public static string A11001018 {
            get { return Keys.GetString("A11001018"); }
        }

        public static string A11001019 {
            get { return Keys.GetString("A11001019"); }
        }

        public static string A11001020 {
            get { return Keys.GetString("A11001020"); }
        }

        public static string A11001021 {
            get { return Keys.GetString("A11001021"); }
        }

        public static string A11001022 {
            get { return Keys.GetString("A11001022"); }
        }

        public static string A11001023 {
            get { return Keys.GetString("A11001023"); }
        }

        public static string A11001024 {
            get { return Keys.GetString("A11001024"); }
        }

        public static string A11001025 {
            get { return Keys.GetString("A11001025"); }
        }

        public static string A11001026 {
            get { return Keys.GetString("A11001026"); }
        }

        public static string A11001027 {
            get { return Keys.GetString("A11001027"); }
        }

        public static string A11001028 {
            get { return Keys.GetString("A11001028"); }
        }

        public static string A11001029 {
            get { return Keys.GetString("A11001029"); }
        }

        public static string A11001030 {
            get { return Keys.GetString("A11001030"); }
        }

        public static string A11001031 {
            get { return Keys.GetString("A11001031"); }
        }

        public static string A11001032 {
            get { return Keys.GetString("A11001032"); }
        }

        public static string A11001033 {
            get { return Keys.GetString("A11001033"); }
        }

        public static string A11001034 {
            get { return Keys.GetString("A11001034"); }
        }

        public static string A11001035 {
            get { return Keys.GetString("A11001035"); }
        }

        public static string A11001036 {
            get { return Keys.GetString("A11001036"); }
        }

        public static string A11001037 {
            get { return Keys.GetString("A11001037"); }
        }

        public static string A11001038 {
            get { return Keys.GetString("A11001038"); }
        }

        public static string A11001039 {
            get { return Keys.GetString("A11001039"); }
        }

        public static string A11001040 {
            get { return Keys.GetString("A11001040"); }
        }

        public static string A11001041 {
            get { return Keys.GetString("A11001041"); }
        }

        public static string A11001042 {
            get { return Keys.GetString("A11001042"); }
        }

        public static string A11001043 {
            get { return Keys.GetString("A11001043"); }
        }

        public static string A11001044 {
            get { return Keys.GetString("A11001044"); }
        }

        public static string A11001045 {
            get { return Keys.GetString("A11001045"); }
        }

        public static string A11001046 {
            get { return Keys.GetString("A11001046"); }
        }

        public static string A11001047 {
            get { return Keys.GetString("A11001047"); }
        }

        public static string A11001048 {
            get { return Keys.GetString("A11001048"); }
        }

        public static string A11001049 {
            get { return Keys.GetString("A11001049"); }
        }

        public static string A11001050 {
            get { return Keys.GetString("A11001050"); }
        }

        public static string A11001051 {
            get { return Keys.GetString("A11001051"); }
        }

        public static string A11001052 {
            get { return Keys.GetString("A11001052"); }
        }

        public static string A11001053 {
            get { return Keys.GetString("A11001053"); }
        }

        public static string A11001054 {
            get { return Keys.GetString("A11001054"); }
        }

        public static string A11001055 {
            get { return Keys.GetString("A11001055"); }
        }

        public static string A11001056 {
            get { return Keys.GetString("A11001056"); }
        }

        public static string A11001057 {
            get { return Keys.GetString("A11001057"); }
        }

        public static string A11001058 {
            get { return Keys.GetString("A11001058"); }
        }

        public static string A11001059 {
            get { return Keys.GetString("A11001059"); }
        }

        public static string A11001060 {
            get { return Keys.GetString("A11001060"); }
        }

        public static string A11001061 {
            get { return Keys.GetString("A11001061"); }
        }

        public static string A11001062 {
            get { return Keys.GetString("A11001062"); }
        }

        public static string A11001063 {
            get { return Keys.GetString("A11001063"); }
        }

        public static string A11001064 {
            get { return Keys.GetString("A11001064"); }
        }

        public static string A11001065 {
            get { return Keys.GetString("A11001065"); }
        }

        public static string A11001066 {
            get { return Keys.GetString("A11001066"); }
        }

        public static string A11001067 {
            get { return Keys.GetString("A11001067"); }
        }

        public static string A11001068 {
            get { return Keys.GetString("A11001068"); }
        }

        public static string A11001069 {
            get { return Keys.GetString("A11001069"); }
        }

        public static string A11001070 {
            get { return Keys.GetString("A11001070"); }
        }

        public static string A11001071 {
            get { return Keys.GetString("A11001071"); }
        }

        public static string A11001072 {
            get { return Keys.GetString("A11001072"); }
        }

        public static string A11001073 {
            get { return Keys.GetString("A11001073"); }
        }

        public static string A11001074 {
            get { return Keys.GetString("A11001074"); }
        }

        public static string A11001075 {
            get { return Keys.GetString("A11001075"); }
        }

        public static string A11001076 {
            get { return Keys.GetString("A11001076"); }
        }

        public static string A11001077 {
            get { return Keys.GetString("A11001077"); }
        }

        public static string A11001078 {
            get { return Keys.GetString("A11001078"); }
        }

        public static string A11001079 {
            get { return Keys.GetString("A11001079"); }
        }

        public static string A11001080 {
            get { return Keys.GetString("A11001080"); }
        }

        public static string A11001081 {
            get { return Keys.GetString("A11001081"); }
        }

        public static string A11001082 {
            get { return Keys.GetString("A11001082"); }
        }

        public static string A11001083 {
            get { return Keys.GetString("A11001083"); }
        }

        public static string A11002001 {
            get { return Keys.GetString("A11002001"); }
        }

        public static string A11002002 {
            get { return Keys.GetString("A11002002"); }
        }

        public static string A11002003 {
            get { return Keys.GetString("A11002003"); }
        }

        public static string A11002004 {
            get { return Keys.GetString("A11002004"); }
        }

        public static string A11002005 {
            get { return Keys.GetString("A11002005"); }
        }

        public static string A11002006 {
            get { return Keys.GetString("A11002006"); }
        }

        public static string A11003001 {
            get { return Keys.GetString("A11003001"); }
        }

        public static string A11003002 {
            get { return Keys.GetString("A11003002"); }
        }

        public static string A11003003 {
            get { return Keys.GetString("A11003003"); }
        }

        public static string A11003004 {
            get { return Keys.GetString("A11003004"); }
        }

        public static string A11003005 {
            get { return Keys.GetString("A11003005"); }
        }

        public static string A11003006 {
            get { return Keys.GetString("A11003006"); }
        }

        public static string A11003007 {
            get { return Keys.GetString("A11003007"); }
        }

        public static string A11003008 {
            get { return Keys.GetString("A11003008"); }
        }

        public static string A11003009 {
            get { return Keys.GetString("A11003009"); }
        }

        public static string A11003010 {
            get { return Keys.GetString("A11003010"); }
        }

        public static string A11003011 {
            get { return Keys.GetString("A11003011"); }
        }

        public static string A11003012 {
            get { return Keys.GetString("A11003012"); }
        }

        public static string A11003013 {
            get { return Keys.GetString("A11003013"); }
        }

        public static string A11003014 {
            get { return Keys.GetString("A11003014"); }
        }

        public static string A11003015 {
            get { return Keys.GetString("A11003015"); }
        }

        public static string A11003016 {
            get { return Keys.GetString("A11003016"); }
        }

        public static string A11003017 {
            get { return Keys.GetString("A11003017"); }
        }

        public static string A11003018 {
            get { return Keys.GetString("A11003018"); }
        }

        public static string A11003019 {
            get { return Keys.GetString("A11003019"); }
        }

        public static string A11003020 {
            get { return Keys.GetString("A11003020"); }
        }

        public static string A11003021 {
            get { return Keys.GetString("A11003021"); }
        }

        public static string A11003022 {
            get { return Keys.GetString("A11003022"); }
        }

        public static string A11003023 {
            get { return Keys.GetString("A11003023"); }
        }

        public static string A11003024 {
            get { return Keys.GetString("A11003024"); }
        }

        public static string A11003025 {
            get { return Keys.GetString("A11003025"); }
        }

        public static string A11003026 {
            get { return Keys.GetString("A11003026"); }
        }

        public static string A11003027 {
            get { return Keys.GetString("A11003027"); }
        }

        public static string A11003028 {
            get { return Keys.GetString("A11003028"); }
        }

        public static string A11004002 {
            get { return Keys.GetString("A11004002"); }
        }

        public static string A11004003 {
            get { return Keys.GetString("A11004003"); }
        }

        public static string A11004004 {
            get { return Keys.GetString("A11004004"); }
        }

        public static string A11004005 {
            get { return Keys.GetString("A11004005"); }
        }

        public static string A11004006 {
            get { return Keys.GetString("A11004006"); }
        }

        public static string A11004011 {
            get { return Keys.GetString("A11004011"); }
        }

        public static string A11004012 {
            get { return Keys.GetString("A11004012"); }
        }

        public static string A11004013 {
            get { return Keys.GetString("A11004013"); }
        }

        public static string A11004025 {
            get { return Keys.GetString("A11004025"); }
        }

        public static string A11004026 {
            get { return Keys.GetString("A11004026"); }
        }

        public static string A11005001 {
            get { return Keys.GetString("A11005001"); }
        }

        public static string A11005002 {
            get { return Keys.GetString("A11005002"); }
        }

        public static string A11005003 {
            get { return Keys.GetString("A11005003"); }
        }

        public static string A11005004 {
            get { return Keys.GetString("A11005004"); }
        }

        public static string A11005005 {
            get { return Keys.GetString("A11005005"); }
        }

        public static string A11005006 {
            get { return Keys.GetString("A11005006"); }
        }

        public static string A11005007 {
            get { return Keys.GetString("A11005007"); }
        }

        public static string A11006001 {
            get { return Keys.GetString("A11006001"); }
        }

        public static string A11006002 {
            get { return Keys.GetString("A11006002"); }
        }

        public static string A11006003 {
            get { return Keys.GetString("A11006003"); }
        }

        public static string A11006004 {
            get { return Keys.GetString("A11006004"); }
        }

        public static string A11006005 {
            get { return Keys.GetString("A11006005"); }
        }

        public static string A11006006 {
            get { return Keys.GetString("A11006006"); }
        }

        public static string A11006007 {
            get { return Keys.GetString("A11006007"); }
        }

        public static string A11006008 {
            get { return Keys.GetString("A11006008"); }
        }

        public static string A11006009 {
            get { return Keys.GetString("A11006009"); }
        }

        public static string A11006010 {
            get { return Keys.GetString("A11006010"); }
        }

        public static string A11006011 {
            get { return Keys.GetString("A11006011"); }
        }

        public static string A11006012 {
            get { return Keys.GetString("A11006012"); }
        }

        public static string A11006013 {
            get { return Keys.GetString("A11006013"); }
        }

        public static string A11006014 {
            get { return Keys.GetString("A11006014"); }
        }

        public static string A11006015 {
            get { return Keys.GetString("A11006015"); }
        }

        public static string A11006016 {
            get { return Keys.GetString("A11006016"); }
        }

        public static string A11006017 {
            get { return Keys.GetString("A11006017"); }
        }

        public static string A11006018 {
            get { return Keys.GetString("A11006018"); }
        }

        public static string A11006019 {
            get { return Keys.GetString("A11006019"); }
        }

        public static string A11006020 {
            get { return Keys.GetString("A11006020"); }
        }

        public static string A11006021 {
            get { return Keys.GetString("A11006021"); }
        }

        public static string A11007001 {
            get { return Keys.GetString("A11007001"); }
        }

        public static string A11007002 {
            get { return Keys.GetString("A11007002"); }
        }

        public static string A11007003 {
            get { return Keys.GetString("A11007003"); }
        }

        public static string A11007004 {
            get { return Keys.GetString("A11007004"); }
        }

        public static string A11007005 {
            get { return Keys.GetString("A11007005"); }
        }

        public static string A11007006 {
            get { return Keys.GetString("A11007006"); }
        }

        public static string A11008001 {
            get { return Keys.GetString("A11008001"); }
        }

        public static string A11008002 {
            get { return Keys.GetString("A11008002"); }
        }

        public static string A11008003 {
            get { return Keys.GetString("A11008003"); }
        }

        public static string A11008005 {
            get { return Keys.GetString("A11008005"); }
        }

        public static string A11008006 {
            get { return Keys.GetString("A11008006"); }
        }

        public static string A11008007 {
            get { return Keys.GetString("A11008007"); }
        }

        public static string A11008008 {
            get { return Keys.GetString("A11008008"); }
        }

        public static string A11008009 {
            get { return Keys.GetString("A11008009"); }
        }

        public static string A11008010 {
            get { return Keys.GetString("A11008010"); }
        }

        public static string A11008011 {
            get { return Keys.GetString("A11008011"); }
        }

        public static string A11008012 {
            get { return Keys.GetString("A11008012"); }
        }

        public static string A11008022 {
            get { return Keys.GetString("A11008022"); }
        }

        public static string A11008023 {
            get { return Keys.GetString("A11008023"); }
        }

        public static string A11008032 {
            get { return Keys.GetString("A11008032"); }
        }

        public static string A11008033 {
            get { return Keys.GetString("A11008033"); }
        }

        public static string A11008034 {
            get { return Keys.GetString("A11008034"); }
        }

        public static string A11008035 {
            get { return Keys.GetString("A11008035"); }
        }

        public static string A11008036 {
            get { return Keys.GetString("A11008036"); }
        }

        public static string A11008040 {
            get { return Keys.GetString("A11008040"); }
        }

        public static string A11008042 {
            get { return Keys.GetString("A11008042"); }
        }

        public static string A11008043 {
            get { return Keys.GetString("A11008043"); }
        }

        public static string A11008044 {
            get { return Keys.GetString("A11008044"); }
        }

        public static string A11008045 {
            get { return Keys.GetString("A11008045"); }
        }

        public static string A11008046 {
            get { return Keys.GetString("A11008046"); }
        }

        public static string A11008047 {
            get { return Keys.GetString("A11008047"); }
        }

        public static string A11008048 {
            get { return Keys.GetString("A11008048"); }
        }

        public static string A11008049 {
            get { return Keys.GetString("A11008049"); }
        }

        public static string A11008050 {
            get { return Keys.GetString("A11008050"); }
        }

        public static string A11008051 {
            get { return Keys.GetString("A11008051"); }
        }

        public static string A11009001 {
            get { return Keys.GetString("A11009001"); }
        }

        public static string A11009002 {
            get { return Keys.GetString("A11009002"); }
        }

        public static string A11009003 {
            get { return Keys.GetString("A11009003"); }
        }

        public static string A11009004 {
            get { return Keys.GetString("A11009004"); }
        }

        public static string A11009005 {
            get { return Keys.GetString("A11009005"); }
        }

        public static string A11009006 {
            get { return Keys.GetString("A11009006"); }
        }

        public static string A11009007 {
            get { return Keys.GetString("A11009007"); }
        }

        public static string A11009008 {
            get { return Keys.GetString("A11009008"); }
        }

        public static string A11009009 {
            get { return Keys.GetString("A11009009"); }
        }

        public static string A11009010 {
            get { return Keys.GetString("A11009010"); }
        }

        public static string A11009011 {
            get { return Keys.GetString("A11009011"); }
        }

        public static string A11009012 {
            get { return Keys.GetString("A11009012"); }
        }

        public static string A11009013 {
            get { return Keys.GetString("A11009013"); }
        }

        public static string A11009014 {
            get { return Keys.GetString("A11009014"); }
        }

        public static string A11009015 {
            get { return Keys.GetString("A11009015"); }
        }

        public static string A11009016 {
            get { return Keys.GetString("A11009016"); }
        }

        public static string A11009017 {
            get { return Keys.GetString("A11009017"); }
        }

        public static string A11009018 {
            get { return Keys.GetString("A11009018"); }
        }

        public static string A11009019 {
            get { return Keys.GetString("A11009019"); }
        }

        public static string A11009020 {
            get { return Keys.GetString("A11009020"); }
        }

        public static string A11009021 {
            get { return Keys.GetString("A11009021"); }
        }

        public static string A11009022 {
            get { return Keys.GetString("A11009022"); }
        }

        public static string A11009023 {
            get { return Keys.GetString("A11009023"); }
        }

        public static string A11009024 {
            get { return Keys.GetString("A11009024"); }
        }

        public static string A11009025 {
            get { return Keys.GetString("A11009025"); }
        }

        public static string A11009026 {
            get { return Keys.GetString("A11009026"); }
        }

        public static string A11009027 {
            get { return Keys.GetString("A11009027"); }
        }

        public static string A11009028 {
            get { return Keys.GetString("A11009028"); }
        }

        public static string A11010001 {
            get { return Keys.GetString("A11010001"); }
        }

        public static string A11010002 {
            get { return Keys.GetString("A11010002"); }
        }

        public static string A11010003 {
            get { return Keys.GetString("A11010003"); }
        }

        public static string A11010004 {
            get { return Keys.GetString("A11010004"); }
        }

        public static string A11010005 {
            get { return Keys.GetString("A11010005"); }
        }

        public static string A11010006 {
            get { return Keys.GetString("A11010006"); }
        }

        public static string A11010007 {
            get { return Keys.GetString("A11010007"); }
        }

        public static string A11010008 {
            get { return Keys.GetString("A11010008"); }
        }

        public static string A11010009 {
            get { return Keys.GetString("A11010009"); }
        }

        public static string A11010010 {
            get { return Keys.GetString("A11010010"); }
        }

        public static string A11010011 {
            get { return Keys.GetString("A11010011"); }
        }

        public static string A11010012 {
            get { return Keys.GetString("A11010012"); }
        }

        public static string A11011001 {
            get { return Keys.GetString("A11011001"); }
        }

        public static string A11011002 {
            get { return Keys.GetString("A11011002"); }
        }

        public static string A11011003 {
            get { return Keys.GetString("A11011003"); }
        }

        public static string A11011004 {
            get { return Keys.GetString("A11011004"); }
        }

        public static string A11011005 {
            get { return Keys.GetString("A11011005"); }
        }

        public static string A11011006 {
            get { return Keys.GetString("A11011006"); }
        }

        public static string A11011007 {
            get { return Keys.GetString("A11011007"); }
        }

        public static string A11011008 {
            get { return Keys.GetString("A11011008"); }
        }

        public static string A11011009 {
            get { return Keys.GetString("A11011009"); }
        }

        public static string A11011010 {
            get { return Keys.GetString("A11011010"); }
        }

        public static string A11012001 {
            get { return Keys.GetString("A11012001"); }
        }

        public static string A11012002 {
            get { return Keys.GetString("A11012002"); }
        }

        public static string A11012003 {
            get { return Keys.GetString("A11012003"); }
        }

        public static string A11012004 {
            get { return Keys.GetString("A11012004"); }
        }

        public static string A11012005 {
            get { return Keys.GetString("A11012005"); }
        }

        public static string A11012006 {
            get { return Keys.GetString("A11012006"); }
        }

        public static string A11012007 {
            get { return Keys.GetString("A11012007"); }
        }

        public static string A11012008 {
            get { return Keys.GetString("A11012008"); }
        }

        public static string A11012009 {
            get { return Keys.GetString("A11012009"); }
        }

        public static string A11012010 {
            get { return Keys.GetString("A11012010"); }
        }

        public static string A11012011 {
            get { return Keys.GetString("A11012011"); }
        }

        public static string A11012012 {
            get { return Keys.GetString("A11012012"); }
        }

        public static string A11012013 {
            get { return Keys.GetString("A11012013"); }
        }

        public static string A11012014 {
            get { return Keys.GetString("A11012014"); }
        }

        public static string A11012015 {
            get { return Keys.GetString("A11012015"); }
        }

        public static string A11012016 {
            get { return Keys.GetString("A11012016"); }
        }

        public static string A11012017 {
            get { return Keys.GetString("A11012017"); }
        }

        public static string A11012018 {
            get { return Keys.GetString("A11012018"); }
        }

        public static string A11012019 {
            get { return Keys.GetString("A11012019"); }
        }

        public static string A11012020 {
            get { return Keys.GetString("A11012020"); }
        }

        public static string A11012021 {
            get { return Keys.GetString("A11012021"); }
        }

        public static string A11012022 {
            get { return Keys.GetString("A11012022"); }
        }

        public static string A11012023 {
            get { return Keys.GetString("A11012023"); }
        }

        public static string A11012024 {
            get { return Keys.GetString("A11012024"); }
        }

        public static string A11013001 {
            get { return Keys.GetString("A11013001"); }
        }

        public static string A11014001 {
            get { return Keys.GetString("A11014001"); }
        }

        public static string A11014002 {
            get { return Keys.GetString("A11014002"); }
        }

        public static string A11015001 {
            get { return Keys.GetString("A11015001"); }
        }

        public static string A11015002 {
            get { return Keys.GetString("A11015002"); }
        }

        public static string A11015003 {
            get { return Keys.GetString("A11015003"); }
        }

        public static string A11016001 {
            get { return Keys.GetString("A11016001"); }
        }

        public static string A11016002 {
            get { return Keys.GetString("A11016002"); }
        }

        public static string A11016003 {
            get { return Keys.GetString("A11016003"); }
        }

        public static string A11016004 {
            get { return Keys.GetString("A11016004"); }
        }

        public static string A11016005 {
            get { return Keys.GetString("A11016005"); }
        }

        public static string A11016006 {
            get { return Keys.GetString("A11016006"); }
        }

        public static string A11017001 {
            get { return Keys.GetString("A11017001"); }
        }

        public static string A11017002 {
            get { return Keys.GetString("A11017002"); }
        }

        public static string A11017003 {
            get { return Keys.GetString("A11017003"); }
        }

        public static string A11017004 {
            get { return Keys.GetString("A11017004"); }
        }

        public static string A11017005 {
            get { return Keys.GetString("A11017005"); }
        }

        public static string A11017006 {
            get { return Keys.GetString("A11017006"); }
        }

        public static string A11017007 {
            get { return Keys.GetString("A11017007"); }
        }

        public static string A11017008 {
            get { return Keys.GetString("A11017008"); }
        }

        public static string A11018001 {
            get { return Keys.GetString("A11018001"); }
        }

        public static string A11019001 {
            get { return Keys.GetString("A11019001"); }
        }

        public static string A11019002 {
            get { return Keys.GetString("A11019002"); }
        }

        public static string A11020001 {
            get { return Keys.GetString("A11020001"); }
        }

        public static string A11020002 {
            get { return Keys.GetString("A11020002"); }
        }

        public static string A11020003 {
            get { return Keys.GetString("A11020003"); }
        }

        public static string A11020004 {
            get { return Keys.GetString("A11020004"); }
        }

        public static string A11020005 {
            get { return Keys.GetString("A11020005"); }
        }

        public static string A11020006 {
            get { return Keys.GetString("A11020006"); }
        }

        public static string A11021001 {
            get { return Keys.GetString("A11021001"); }
        }

        public static string A11022001 {
            get { return Keys.GetString("A11022001"); }
        }

        public static string A11023001 {
            get { return Keys.GetString("A11023001"); }
        }

        public static string A11023002 {
            get { return Keys.GetString("A11023002"); }
        }

        public static string A11023003 {
            get { return Keys.GetString("A11023003"); }
        }
    }
}
