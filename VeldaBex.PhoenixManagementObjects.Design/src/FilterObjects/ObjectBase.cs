namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    /// <summary>
    /// A choice offered in a filter list: the text shown and the value it stands for.
    /// </summary>
    public class ObjectBase
    {
        public ObjectBase(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }
}
