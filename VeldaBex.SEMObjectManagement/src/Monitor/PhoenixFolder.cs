using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// A monitor folder of a Phoenix account: the monitors it holds and their count.
    /// </summary>
    public class PhoenixFolder : SEMObjectBase
    {
        private string name;
        private readonly List<SEMObjectBase> monitors = new List<SEMObjectBase>();

        public long MonitorCount
        {
            get { return this.monitors.Count; }
        }

        /// <summary>
        /// The folder's monitors, held with the folder.
        /// </summary>
        public new List<SEMObjectBase> Children
        {
            get { return this.monitors; }
        }

        public override string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Folder; }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Phoenix; }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.MonitorFolder; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.Monitor; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAccount; }
        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }
    }
}
