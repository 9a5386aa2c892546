namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// A monitor: the entry in a folder that points at the watched object.
    /// </summary>
    public class PhoenixMonitor : SEMObjectBase
    {
        public SEMObjectBase MonitorObject { get; set; }

        public override string Name
        {
            get { return this.MonitorObject == null ? null : this.MonitorObject.Name; }
            set { }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Monitor; }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Phoenix; }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.Monitor; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.Null; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.MonitorFolder; }
        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }
    }
}
