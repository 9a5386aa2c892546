namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Operation recorded by a SEMAuditTrail entry; its callers name no member.
    /// </summary>
    public enum AuditOperationType
    {
    }
}
