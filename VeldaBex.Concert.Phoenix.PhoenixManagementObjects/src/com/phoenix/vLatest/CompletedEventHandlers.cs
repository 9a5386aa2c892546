using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace com.phoenix.vLatest
{
    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void activateCreativeCompletedEventHandler(object sender, activateCreativeCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void activateKeywordCompletedEventHandler(object sender, activateKeywordCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void addAdgroupCompletedEventHandler(object sender, addAdgroupCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void addCampaignCompletedEventHandler(object sender, addCampaignCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void addCreativeCompletedEventHandler(object sender, addCreativeCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void addKeywordCompletedEventHandler(object sender, addKeywordCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void deleteAdgroupCompletedEventHandler(object sender, deleteAdgroupCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void deleteCampaignCompletedEventHandler(object sender, deleteCampaignCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void deleteCreativeCompletedEventHandler(object sender, deleteCreativeCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void deleteKeywordCompletedEventHandler(object sender, deleteKeywordCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAccountInfoCompletedEventHandler(object sender, getAccountInfoCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAdgroupByAdgroupIdCompletedEventHandler(object sender, getAdgroupByAdgroupIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAdgroupByCampaignIdCompletedEventHandler(object sender, getAdgroupByCampaignIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAdgroupIdByCampaignIdCompletedEventHandler(object sender, getAdgroupIdByCampaignIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAllAdgroupIdCompletedEventHandler(object sender, getAllAdgroupIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAllCampaignCompletedEventHandler(object sender, getAllCampaignCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getAllCampaignIdCompletedEventHandler(object sender, getAllCampaignIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getCampaignByCampaignIdCompletedEventHandler(object sender, getCampaignByCampaignIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getCreativeByAdgroupIdCompletedEventHandler(object sender, getCreativeByAdgroupIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getCreativeByCreativeIdCompletedEventHandler(object sender, getCreativeByCreativeIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getCreativeIdByAdgroupIdCompletedEventHandler(object sender, getCreativeIdByAdgroupIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getCreativeStatusCompletedEventHandler(object sender, getCreativeStatusCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getCreativeStatusZipCompletedEventHandler(object sender, getCreativeStatusZipCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordByAdgroupIdCompletedEventHandler(object sender, getKeywordByAdgroupIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordByKeywordIdCompletedEventHandler(object sender, getKeywordByKeywordIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordIdByAdgroupIdCompletedEventHandler(object sender, getKeywordIdByAdgroupIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordQualityCompletedEventHandler(object sender, getKeywordQualityCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordQualityZipCompletedEventHandler(object sender, getKeywordQualityZipCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordStatusCompletedEventHandler(object sender, getKeywordStatusCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getKeywordStatusZipCompletedEventHandler(object sender, getKeywordStatusZipCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getProfessionalReportIdCompletedEventHandler(object sender, getProfessionalReportIdCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getReportFileUrlCompletedEventHandler(object sender, getReportFileUrlCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void getReportStateCompletedEventHandler(object sender, getReportStateCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void updateAccountInfoCompletedEventHandler(object sender, updateAccountInfoCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void updateAdgroupCompletedEventHandler(object sender, updateAdgroupCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void updateCampaignCompletedEventHandler(object sender, updateCampaignCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void updateCreativeCompletedEventHandler(object sender, updateCreativeCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void updateKeywordCompletedEventHandler(object sender, updateKeywordCompletedEventArgs e);

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class activateCreativeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal activateCreativeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class activateKeywordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal activateKeywordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class addAdgroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addAdgroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class addCreativeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addCreativeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class addKeywordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addKeywordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class deleteAdgroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal deleteAdgroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class deleteCampaignCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal deleteCampaignCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class deleteCreativeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal deleteCreativeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class deleteKeywordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal deleteKeywordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getAccountInfoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getAdgroupByAdgroupIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAdgroupByAdgroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getAdgroupByCampaignIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAdgroupByCampaignIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getAdgroupIdByCampaignIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAdgroupIdByCampaignIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getAllAdgroupIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAllAdgroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getAllCampaignCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAllCampaignCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getCampaignByCampaignIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCampaignByCampaignIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getCreativeByAdgroupIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCreativeByAdgroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getCreativeByCreativeIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCreativeByCreativeIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getCreativeIdByAdgroupIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCreativeIdByAdgroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getCreativeStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCreativeStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getCreativeStatusZipCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCreativeStatusZipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordByAdgroupIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordByAdgroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordByKeywordIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordByKeywordIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordIdByAdgroupIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordIdByAdgroupIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordQualityCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordQualityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordQualityZipCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordQualityZipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getKeywordStatusZipCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getKeywordStatusZipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class getReportFileUrlCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getReportFileUrlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class updateAccountInfoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal updateAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class updateAdgroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal updateAdgroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class updateCampaignCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal updateCampaignCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class updateCreativeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal updateCreativeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }

    /// <remarks />
    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class updateKeywordCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal updateKeywordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }
    }
}
