/*
 * Applies the shared clipboard singleton to a target parent object. IsClipboardEffective reports
 * whether the clipboard holds copied objects and at least one id. DoPasteObjects repeats the id
 * checks itself, then hands the copied objects, their original parent and the detail type to
 * SEMObjectManagementManager.Manager.CopyObjects. For a cut, objects that are already among the
 * target's children are filtered out first, so pasting a cut back into its own parent copies
 * nothing.
 */
using System.Collections.Generic;

namespace VeldaBex.SEMObjects.Design
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SEMObjectManagement;
    public static class ClipboardEngine
    {
        public static bool IsClipboardEffective()
        {
            var clipboardObj = ClipboardObject.SingletonInstance;
            return clipboardObj != null
                && clipboardObj.CopiedObjects != null
                && clipboardObj.Ids != null
                && clipboardObj.Ids.Count() > 0;
        }
        public static void DoPasteObjects(SEMObjectBase toSemObjectParent)
        {
            var clipboardObj = ClipboardObject.SingletonInstance;
            if(toSemObjectParent == null)
            {
                return;
            }
            if (clipboardObj == null)
            {
                return;
            }
            if (clipboardObj.Ids == null)
            {
                return;
            }
            if(clipboardObj.Ids.Count() <= 0)
            {
                return;
            }
            // Flattens every child collection of the target into one list. Except then drops
            // copied objects equal to any of those children and yields each remaining object only
            // once. Example: cutting A and B into a parent that already holds A copies only B.
            if(ClipboardType.Cut == clipboardObj.ClipboardType)
            {
                List<SEMObjectBase> children = new List<SEMObjectBase>();
                var children1 = toSemObjectParent.GetAllChildrenCollections();
                if(children1 != null)
                {
                    foreach(var item in children1)
                    {
                        children.AddRange(item);
                    }
                }
                var toCopeObjects = clipboardObj.CopiedObjects.SEMObjects.Except(children).ToList();
                if(toCopeObjects.Count <= 0)
                {
                    return;
                }
                SEMObjectManagementManager.Manager.CopyObjects(
                    toSemObjectParent, clipboardObj.CopiedObjects.SEMObjectParent, clipboardObj.ObjectDetailType,
                    toCopeObjects, !clipboardObj.DeepCopy);
            }
            else
            {
                // Copy mode passes the whole copied list without checking the target's existing
                // children.
                SEMObjectManagementManager.Manager.CopyObjects(
                    toSemObjectParent, clipboardObj.CopiedObjects.SEMObjectParent, clipboardObj.ObjectDetailType,
                    clipboardObj.CopiedObjects.SEMObjects, !clipboardObj.DeepCopy);
            }
        }
    }
}
