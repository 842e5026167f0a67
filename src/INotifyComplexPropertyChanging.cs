/*
 * Lets a type expose a ComplexPropertyChanging event with the plain EventHandler signature.
 */
namespace PribeZa
{
    public interface INotifyComplexPropertyChanging
    {
        event System.EventHandler ComplexPropertyChanging;
    }
}
