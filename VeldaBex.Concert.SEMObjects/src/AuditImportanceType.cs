namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Importance recorded by a SEMAuditTrail entry; its callers name no member.
    /// </summary>
    public enum AuditImportanceType
    {
    }
}
