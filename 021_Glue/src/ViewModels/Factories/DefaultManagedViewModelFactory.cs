/*
 * Uses a name-matched constructor when parameters are given and the parameterless constructor for
 * null or empty input; it reads the constructor factory from Glue.Instance.Setup at call time.
 */
namespace Glue.ViewModels.Factories;

public class DefaultManagedViewModelFactory : DefaultViewModelFactory, IManagedViewModelFactory
{
    private ICustomConstructorTypeFactory ConstructorTypeFactory => Glue.Instance.Setup.CustomConstructorTypeFactory;

    public object Create(Type type, Dictionary<string, object>? parameters)
    {
        if (parameters?.Count > 0)
        {
            return ConstructorTypeFactory.Create(type, parameters);
        }
        
        return Create(type);
    }
}
