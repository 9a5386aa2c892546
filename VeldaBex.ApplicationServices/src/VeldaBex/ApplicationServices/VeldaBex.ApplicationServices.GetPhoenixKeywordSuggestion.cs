using System.Data;
using System.ServiceModel;
using System.CodeDom.Compiler;

namespace VeldaBex.ApplicationServices {
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  [MessageContractAttribute(WrapperName="GetPhoenixKeywordSuggestion", WrapperNamespace="http://VeldaBex.Hosting.Services/", IsWrapped=true)]
  public class GetPhoenixKeywordSuggestionRequest {
    
    [MessageBodyMember(Namespace="http://VeldaBex.Hosting.Services/", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string accountXml;
    
    [MessageBodyMember(Namespace="http://VeldaBex.Hosting.Services/", Order=1)]
    [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public string[] seedWords;
    
    [MessageBodyMember(Namespace="http://VeldaBex.Hosting.Services/", Order=2)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public KRSeedFilter krSeedFilter;
    
    public GetPhoenixKeywordSuggestionRequest() {
    }
    
    public GetPhoenixKeywordSuggestionRequest(string accountXml, string[] seedWords, KRSeedFilter krSeedFilter) {
      this.accountXml = accountXml;
      this.seedWords = seedWords;
      this.krSeedFilter = krSeedFilter;
    }
  }

	[System.Diagnostics.DebuggerStepThroughAttribute()]
  [MessageContractAttribute(WrapperName="GetPhoenixKeywordSuggestionResponse", WrapperNamespace="http://VeldaBex.Hosting.Services/", IsWrapped=true)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class GetPhoenixKeywordSuggestionResponse {
    
    [MessageBodyMember(Namespace="http://VeldaBex.Hosting.Services/", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Data.DataTable GetPhoenixKeywordSuggestionResult;
    
    public GetPhoenixKeywordSuggestionResponse() {
    }
    
    public GetPhoenixKeywordSuggestionResponse(System.Data.DataTable GetPhoenixKeywordSuggestionResult) {
      this.GetPhoenixKeywordSuggestionResult = GetPhoenixKeywordSuggestionResult;
    }
  }
}
