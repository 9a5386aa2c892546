/*
 * Lets a source of mappings register them into a container, as ObjectContainer's constructor does.
 */
namespace VeldaBex.ObjectContainer
{
    public interface IConfigurator
    {
        void ApplyConfiguration(IObjectContainer container);
    }
}
