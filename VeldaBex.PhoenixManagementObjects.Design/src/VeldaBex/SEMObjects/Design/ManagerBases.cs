using System.Collections.Generic;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// The columns a sheet of objects to delete must have, with and without the parents' columns,
    /// keyed by lower-case caption; NameColumn names each row.
    /// </summary>
    public abstract class DeleteManagerBase
    {
        public Dictionary<string, string> NeedColumns { get; set; }

        public Dictionary<string, string> NeedColumnExcludeParent { get; set; }

        public string NameColumn { get; set; }

        public bool CampaignLevel { get; set; }

        public abstract Dictionary<string, string> GetNeedColumns(bool includeParent);

        public abstract int GetColumnLength(bool includeParent);

        public abstract void CreateNeedColumns();
    }

    /// <summary>
    /// How rows of an import are found to be duplicates: equal ComparableString means the same
    /// object, equal UpdatebleString means nothing to update.
    /// </summary>
    public abstract class DuplicateManagerBase
    {
        public abstract string ComparableString(SEMObjectBase a);

        public abstract string UpdatebleString(SEMObjectBase a);
    }
}
