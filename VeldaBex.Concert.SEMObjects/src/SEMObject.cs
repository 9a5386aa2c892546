// Names of detail types, states and statuses that upload code of another API version uses,
// bound to the values of this object model.
namespace VeldaBex.Concert.SEMObjects
{
    public static class SEMObject
    {
        public const SEMObjectDetailType SEMObjectDetailType_ChangeKeywordMaxCPC = SEMObjectDetailType.FenvitorKeyword;
        public const SEMObjectDetailType SEMObjectDetailType_ChangeAdContent = SEMObjectDetailType.FenvitorAd;
        public const SEMObjectDetailType SEMObjectDetailType_DeleteSublinkAd = SEMObjectDetailType.FenvitorSublinkAd;
        public const SEMObjectStatus SEMObjectStatus_Normal = SEMObjectStatus.None;
    }

    public abstract partial class SEMObjectBase
    {
        public const SEMObjectState SEMObjectState_ServerCopy = SEMObjectState.Original;
    }
}
