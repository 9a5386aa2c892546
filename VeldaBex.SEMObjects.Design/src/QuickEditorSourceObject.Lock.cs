namespace VeldaBex.SEMObjects.Design
{
    public sealed partial class QuickEditorSourceObject
    {
        /// <summary>
        /// An object is locked when its local state carries the Locked flag; the reason given is
        /// that flag, or None.
        /// </summary>
        private static bool LockCondition(SEMObjectBase semObj, out SEMObjectStates lockReason)
        {
            lockReason = SEMObjectStates.None;
            if (SEMObjectDesignUtils.IsLocked(semObj))
            {
                lockReason = SEMObjectStates.Locked;
                return true;
            }
            return false;
        }
    }
}
