namespace VeldaBex.Hosting.KeywordResearch
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// One result of IKeywordResearchService.GetAdLabKeywordSuggestion.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/")]
    public class AdLabKeywordSuggestionResult
    {
    }
}
