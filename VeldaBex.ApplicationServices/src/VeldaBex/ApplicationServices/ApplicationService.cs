using System.ServiceModel;
using System.Data;
using VeldaBex.Hosting.KeywordResearch;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace VeldaBex.ApplicationServices
{
    [MessageContract(WrapperName = "GetKeywordSuggestion", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetKeywordSuggestionRequest
    {
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public int searchEngineType;

        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 1)]
        [XmlArray(IsNullable = true)]
        public string[] keywordNames;

        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 2)]
        [XmlArray(IsNullable = true)]
        public string[] negatives;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 3)]
        public string matchType;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 4)]
        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public long[] lanaguages;

        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 5)]
        public long[] locations;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 6)]
        public int location;

        public GetKeywordSuggestionRequest()
        {
        }

        public GetKeywordSuggestionRequest(int searchEngineType, string[] keywordNames, string[] negatives, string matchType, long[] lanaguages, long[] locations, int location)
        {
            this.searchEngineType = searchEngineType;
            this.keywordNames = keywordNames;
            this.negatives = negatives;
            this.matchType = matchType;
            this.lanaguages = lanaguages;
            this.locations = locations;
            this.location = location;
        }
    }


    [MessageContract(WrapperName = "GetKeywordSuggestionResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetKeywordSuggestionResponse
    {

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlElement(IsNullable = true)]
        public DataTable GetKeywordSuggestionResult;

        public GetKeywordSuggestionResponse()
        {
        }

        public GetKeywordSuggestionResponse(DataTable GetKeywordSuggestionResult)
        {
            this.GetKeywordSuggestionResult = GetKeywordSuggestionResult;
        }
    }

    [MessageContract(WrapperName = "ExactKeywords", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class ExactKeywordsRequest
    {
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public int searchEngineType;

        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 1)]
        public string[] urls;

        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 2)]
        [XmlArray(IsNullable = true)]
        public long[] lanaguages;

        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 3)]
        public long[] locations;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 4)]
        public bool includeLink;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 5)]
        public int location;

        public ExactKeywordsRequest()
        {
        }

        public ExactKeywordsRequest(int searchEngineType, string[] urls, long[] lanaguages, long[] locations, bool includeLink, int location)
        {
            this.searchEngineType = searchEngineType;
            this.urls = urls;
            this.lanaguages = lanaguages;
            this.locations = locations;
            this.includeLink = includeLink;
            this.location = location;
        }
    }


    [MessageContract(WrapperName = "ExactKeywordsResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class ExactKeywordsResponse
    {

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlElement(IsNullable = true)]
        public DataTable ExactKeywordsResult;

        public ExactKeywordsResponse()
        {
        }

        public ExactKeywordsResponse(DataTable ExactKeywordsResult)
        {
            this.ExactKeywordsResult = ExactKeywordsResult;
        }
    }

    [MessageContract(WrapperName = "GetTrafficForecast", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetTrafficForecastRequest
    {
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public int searchEngineType;

        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 1)]
        public string[] keywords;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 2)]
        public string matchTypeName;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 3)]
        public long maxCPC;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 4)]
        public long language;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 5)]
        public long location;

        public GetTrafficForecastRequest()
        {
        }

        public GetTrafficForecastRequest(int searchEngineType, string[] keywords, string matchTypeName, long maxCPC, long language, long location)
        {
            this.searchEngineType = searchEngineType;
            this.keywords = keywords;
            this.matchTypeName = matchTypeName;
            this.maxCPC = maxCPC;
            this.language = language;
            this.location = location;
        }
    }


    [MessageContract(WrapperName = "GetTrafficForecastResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetTrafficForecastResponse
    {

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlElement(IsNullable = true)]
        public DataTable GetTrafficForecastResult;

        public GetTrafficForecastResponse()
        {
        }

        public GetTrafficForecastResponse(DataTable GetTrafficForecastResult)
        {
            this.GetTrafficForecastResult = GetTrafficForecastResult;
        }
    }

    [MessageContract(WrapperName = "GetEstimateKeyword", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetEstimateKeywordRequest
    {
        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public string[] keywordsList;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 1)]
        public int matchType;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 2)]
        public int lowerPosition;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 3)]
        public int upperPosition;

        [XmlElement(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 4)]
        public string region;

        public GetEstimateKeywordRequest()
        {
        }

        public GetEstimateKeywordRequest(string[] keywordsList, int matchType, int lowerPosition, int upperPosition, string region)
        {
            this.keywordsList = keywordsList;
            this.matchType = matchType;
            this.lowerPosition = lowerPosition;
            this.upperPosition = upperPosition;
            this.region = region;
        }
    }


    [MessageContract(WrapperName = "GetEstimateKeywordResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetEstimateKeywordResponse
    {

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlElement(IsNullable = true)]
        public DataTable GetEstimateKeywordResult;

        public GetEstimateKeywordResponse()
        {
        }

        public GetEstimateKeywordResponse(DataTable GetEstimateKeywordResult)
        {
            this.GetEstimateKeywordResult = GetEstimateKeywordResult;
        }
    }

    [MessageContract(WrapperName = "GetAdLabKeywordExtraction", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetAdLabKeywordExtractionRequest
    {
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArray(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public string[] urls;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 1)]
        [XmlElement(IsNullable = true)]
        public int? maxKeywordsPerUrl;

        public GetAdLabKeywordExtractionRequest()
        {
        }

        public GetAdLabKeywordExtractionRequest(string[] urls, int? maxKeywordsPerUrl)
        {
            this.urls = urls;
            this.maxKeywordsPerUrl = maxKeywordsPerUrl;
        }
    }


    [MessageContract(WrapperName = "GetAdLabKeywordExtractionResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetAdLabKeywordExtractionResponse
    {

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlArray(IsNullable = true)]
        public AdLabKeywordExtractionResult[] GetAdLabKeywordExtractionResult;

        public GetAdLabKeywordExtractionResponse()
        {
        }

        public GetAdLabKeywordExtractionResponse(AdLabKeywordExtractionResult[] GetAdLabKeywordExtractionResult)
        {
            this.GetAdLabKeywordExtractionResult = GetAdLabKeywordExtractionResult;
        }
    }

    [MessageContract(WrapperName = "GetAdLabKeywordSuggestion", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetAdLabKeywordSuggestionRequest
    {
        [XmlArray(IsNullable = true)]
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public string[] keywords;

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 1)]
        [XmlElement(IsNullable = true)]
        public int? maxKeywordsPerKeyword;

        public GetAdLabKeywordSuggestionRequest()
        {
        }

        public GetAdLabKeywordSuggestionRequest(string[] keywords, int? maxKeywordsPerKeyword)
        {
            this.keywords = keywords;
            this.maxKeywordsPerKeyword = maxKeywordsPerKeyword;
        }
    }


    [MessageContract(WrapperName = "GetAdLabKeywordSuggestionResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetAdLabKeywordSuggestionResponse
    {

        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlArray(IsNullable = true)]
        public AdLabKeywordSuggestionResult[] GetAdLabKeywordSuggestionResult;

        public GetAdLabKeywordSuggestionResponse()
        {
        }

        public GetAdLabKeywordSuggestionResponse(AdLabKeywordSuggestionResult[] GetAdLabKeywordSuggestionResult)
        {
            this.GetAdLabKeywordSuggestionResult = GetAdLabKeywordSuggestionResult;
        }
    }

    [MessageContract(WrapperName = "GetAdLabKeywordPopularDegrees", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetAdLabKeywordPopularDegreesRequest
    {
        [XmlArrayItem(Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArray(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        public string[] keywords;

        public GetAdLabKeywordPopularDegreesRequest()
        {
        }

        public GetAdLabKeywordPopularDegreesRequest(string[] keywords)
        {
            this.keywords = keywords;
        }
    }


    [MessageContract(WrapperName = "GetAdLabKeywordPopularDegreesResponse", WrapperNamespace = "http://VeldaBex.Hosting.Services/", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    public class GetAdLabKeywordPopularDegreesResponse
    {
        [MessageBodyMember(Namespace = "http://VeldaBex.Hosting.Services/", Order = 0)]
        [XmlArray(IsNullable = true)]
        public AdLabKeywordPopularDegreesResult[] GetAdLabKeywordPopularDegreesResult;

        public GetAdLabKeywordPopularDegreesResponse()
        {
        }

        public GetAdLabKeywordPopularDegreesResponse(AdLabKeywordPopularDegreesResult[] GetAdLabKeywordPopularDegreesResult)
        {
            this.GetAdLabKeywordPopularDegreesResult = GetAdLabKeywordPopularDegreesResult;
        }
    }
}
