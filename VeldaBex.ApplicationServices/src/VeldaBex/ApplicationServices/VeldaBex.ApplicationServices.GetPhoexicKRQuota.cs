using System.ServiceModel;

namespace VeldaBex.ApplicationServices {
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  [MessageContractAttribute(WrapperName="GetPhoexicKRQuota", WrapperNamespace="http://VeldaBex.Hosting.Services/", IsWrapped=true)]
  public class GetPhoexicKRQuotaRequest {
    
    [MessageBodyMember(Namespace="http://VeldaBex.Hosting.Services/", Order=0)]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public string phoenixUserXML;
    
    public GetPhoexicKRQuotaRequest() {
    }
    
    public GetPhoexicKRQuotaRequest(string phoenixUserXML) {
      this.phoenixUserXML = phoenixUserXML;
    }
  }

	[System.Diagnostics.DebuggerStepThroughAttribute()]
  [MessageContractAttribute(WrapperName="GetPhoexicKRQuotaResponse", WrapperNamespace="http://VeldaBex.Hosting.Services/", IsWrapped=true)]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public class GetPhoexicKRQuotaResponse {
    
    [MessageBodyMember(Namespace="http://VeldaBex.Hosting.Services/", Order=0)]
    [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
    public long[] GetPhoexicKRQuotaResult;
    
    public GetPhoexicKRQuotaResponse() {
    }
    
    public GetPhoexicKRQuotaResponse(long[] GetPhoexicKRQuotaResult) {
      this.GetPhoexicKRQuotaResult = GetPhoexicKRQuotaResult;
    }
  }
}
