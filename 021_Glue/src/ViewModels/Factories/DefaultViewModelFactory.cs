/*
 * Creates instances through Activator, so each type needs a public parameterless constructor.
 */
namespace Glue.ViewModels.Factories;

public class DefaultViewModelFactory : IViewModelFactory
{
    public T Create<T>()
    {
        return Activator.CreateInstance<T>();
    }

    public object Create(Type type)
    {
        return Activator.CreateInstance(type)!;
    }
}
