/*
 * Lets callers read an entity's ObjectChangeTracker through one shared, read-only property.
 */
namespace PribeZa
{
    public interface IObjectWithChangeTracker
    {
        ObjectChangeTracker ChangeTracker { get; }
    }
}
