namespace VeldaBex.ApplicationServices
{
    using System.Data;
    using System.CodeDom.Compiler;
    using VeldaBex.Hosting.KeywordResearch;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KeywordResearchServiceClient : System.ServiceModel.ClientBase<IKeywordResearchService>, IKeywordResearchService {
        
        public KeywordResearchServiceClient() {
        }
        
        public KeywordResearchServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public KeywordResearchServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KeywordResearchServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KeywordResearchServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKeywordSuggestionResponse IKeywordResearchService.GetKeywordSuggestion(GetKeywordSuggestionRequest request) {
            return base.Channel.GetKeywordSuggestion(request);
        }
        
        public System.Data.DataTable GetKeywordSuggestion(int searchEngineType, string[] keywordNames, string[] negatives, string matchType, long[] lanaguages, long[] locations, int location) {
            GetKeywordSuggestionRequest inValue = new GetKeywordSuggestionRequest();
            inValue.searchEngineType = searchEngineType;
            inValue.keywordNames = keywordNames;
            inValue.negatives = negatives;
            inValue.matchType = matchType;
            inValue.lanaguages = lanaguages;
            inValue.locations = locations;
            inValue.location = location;
            GetKeywordSuggestionResponse retVal = ((IKeywordResearchService)(this)).GetKeywordSuggestion(inValue);
            return retVal.GetKeywordSuggestionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExactKeywordsResponse IKeywordResearchService.ExactKeywords(ExactKeywordsRequest request) {
            return base.Channel.ExactKeywords(request);
        }
        
        public System.Data.DataTable ExactKeywords(int searchEngineType, string[] urls, long[] lanaguages, long[] locations, bool includeLink, int location) {
            ExactKeywordsRequest inValue = new ExactKeywordsRequest();
            inValue.searchEngineType = searchEngineType;
            inValue.urls = urls;
            inValue.lanaguages = lanaguages;
            inValue.locations = locations;
            inValue.includeLink = includeLink;
            inValue.location = location;
            ExactKeywordsResponse retVal = ((IKeywordResearchService)(this)).ExactKeywords(inValue);
            return retVal.ExactKeywordsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrafficForecastResponse IKeywordResearchService.GetTrafficForecast(GetTrafficForecastRequest request) {
            return base.Channel.GetTrafficForecast(request);
        }
        
        public System.Data.DataTable GetTrafficForecast(int searchEngineType, string[] keywords, string matchTypeName, long maxCPC, long language, long location) {
            GetTrafficForecastRequest inValue = new GetTrafficForecastRequest();
            inValue.searchEngineType = searchEngineType;
            inValue.keywords = keywords;
            inValue.matchTypeName = matchTypeName;
            inValue.maxCPC = maxCPC;
            inValue.language = language;
            inValue.location = location;
            GetTrafficForecastResponse retVal = ((IKeywordResearchService)(this)).GetTrafficForecast(inValue);
            return retVal.GetTrafficForecastResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEstimateKeywordResponse IKeywordResearchService.GetEstimateKeyword(GetEstimateKeywordRequest request) {
            return base.Channel.GetEstimateKeyword(request);
        }
        
        public System.Data.DataTable GetEstimateKeyword(string[] keywordsList, int matchType, int lowerPosition, int upperPosition, string region) {
            GetEstimateKeywordRequest inValue = new GetEstimateKeywordRequest();
            inValue.keywordsList = keywordsList;
            inValue.matchType = matchType;
            inValue.lowerPosition = lowerPosition;
            inValue.upperPosition = upperPosition;
            inValue.region = region;
            GetEstimateKeywordResponse retVal = ((IKeywordResearchService)(this)).GetEstimateKeyword(inValue);
            return retVal.GetEstimateKeywordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAdLabKeywordExtractionResponse IKeywordResearchService.GetAdLabKeywordExtraction(GetAdLabKeywordExtractionRequest request) {
            return base.Channel.GetAdLabKeywordExtraction(request);
        }
        
        public AdLabKeywordExtractionResult[] GetAdLabKeywordExtraction(string[] urls, System.Nullable<int> maxKeywordsPerUrl) {
            GetAdLabKeywordExtractionRequest inValue = new GetAdLabKeywordExtractionRequest();
            inValue.urls = urls;
            inValue.maxKeywordsPerUrl = maxKeywordsPerUrl;
            GetAdLabKeywordExtractionResponse retVal = ((IKeywordResearchService)(this)).GetAdLabKeywordExtraction(inValue);
            return retVal.GetAdLabKeywordExtractionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAdLabKeywordSuggestionResponse IKeywordResearchService.GetAdLabKeywordSuggestion(GetAdLabKeywordSuggestionRequest request) {
            return base.Channel.GetAdLabKeywordSuggestion(request);
        }
        
        public AdLabKeywordSuggestionResult[] GetAdLabKeywordSuggestion(string[] keywords, System.Nullable<int> maxKeywordsPerKeyword) {
            GetAdLabKeywordSuggestionRequest inValue = new GetAdLabKeywordSuggestionRequest();
            inValue.keywords = keywords;
            inValue.maxKeywordsPerKeyword = maxKeywordsPerKeyword;
            GetAdLabKeywordSuggestionResponse retVal = ((IKeywordResearchService)(this)).GetAdLabKeywordSuggestion(inValue);
            return retVal.GetAdLabKeywordSuggestionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAdLabKeywordPopularDegreesResponse IKeywordResearchService.GetAdLabKeywordPopularDegrees(GetAdLabKeywordPopularDegreesRequest request) {
            return base.Channel.GetAdLabKeywordPopularDegrees(request);
        }
        
        public AdLabKeywordPopularDegreesResult[] GetAdLabKeywordPopularDegrees(string[] keywords) {
            GetAdLabKeywordPopularDegreesRequest inValue = new GetAdLabKeywordPopularDegreesRequest();
            inValue.keywords = keywords;
            GetAdLabKeywordPopularDegreesResponse retVal = ((IKeywordResearchService)(this)).GetAdLabKeywordPopularDegrees(inValue);
            return retVal.GetAdLabKeywordPopularDegreesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPhoenixKeywordSuggestionResponse IKeywordResearchService.GetPhoenixKeywordSuggestion(GetPhoenixKeywordSuggestionRequest request) {
            return base.Channel.GetPhoenixKeywordSuggestion(request);
        }
        
        public System.Data.DataTable GetPhoenixKeywordSuggestion(string phoenixUserXML, string[] seedWords, KRSeedFilter krSeedFilter) {
            GetPhoenixKeywordSuggestionRequest inValue = new GetPhoenixKeywordSuggestionRequest();
            inValue.accountXml = phoenixUserXML;
            inValue.seedWords = seedWords;
            inValue.krSeedFilter = krSeedFilter;
            GetPhoenixKeywordSuggestionResponse retVal = ((IKeywordResearchService)(this)).GetPhoenixKeywordSuggestion(inValue);
            return retVal.GetPhoenixKeywordSuggestionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPhoexicKRQuotaResponse IKeywordResearchService.GetPhoexicKRQuota(GetPhoexicKRQuotaRequest request) {
            return base.Channel.GetPhoexicKRQuota(request);
        }
        
        public long[] GetPhoexicKRQuota(string phoenixUserXML) {
            GetPhoexicKRQuotaRequest inValue = new GetPhoexicKRQuotaRequest();
            inValue.phoenixUserXML = phoenixUserXML;
            GetPhoexicKRQuotaResponse retVal = ((IKeywordResearchService)(this)).GetPhoexicKRQuota(inValue);
            return retVal.GetPhoexicKRQuotaResult;
        }
    }
}
