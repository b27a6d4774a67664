/*
 * Builds objects through a public constructor chosen by parameter names. The dictionary keys must
 * match the constructor's parameter names exactly, in any order, and the values are passed in the
 * constructor's own order.
 */
using System.Reflection;

namespace Glue.ViewModels.Factories;

public class CustomConstructorTypeFactory : ICustomConstructorTypeFactory
{
    public T Create<T>(Dictionary<string, object> parameterValues)
    {
        return (T)Create(typeof(T), parameterValues);
    }

    public bool TryGetConstructor(Type type, ICollection<string> parameterNames, out ConstructorInfo? constructorInfo)
    {
        var parametersCount = parameterNames.Count;
        // The first public constructor whose parameter count matches and whose parameters include
        // every key is taken. For example, keys {id, title} match Item(string title, int id), and
        // an empty dictionary matches the parameterless constructor.
        var constructor = type.GetConstructors()
            .FirstOrDefault(c =>
            {   
                var parameters = c.GetParameters();
                return parameters.Length == parametersCount && 
                       parameterNames.All(name => parameters.Any(p => p.Name == name));
            });

        if (constructor == null)
        {
            constructorInfo = null;
            return false;
        }

        constructorInfo = constructor;
        return true;
    }

    public object Create(Type type, Dictionary<string, object> parameterValues, ConstructorInfo constructorInfo)
    {
        var parameters = constructorInfo.GetParameters().Select(info => parameterValues[info.Name!]).ToArray();
        
        return constructorInfo.Invoke(parameters);
    }

    public object Create(Type type, Dictionary<string, object> parameterValues)
    {
        if (TryGetConstructor(type, parameterValues.Keys, out var constructorInfo))
        {
            return Create(type, parameterValues, constructorInfo!);
        }

        // A missing match is an error, not a fallback to the default constructor.
        throw new ArgumentException(
            $"Could not find custom constructor for {type} with following params: [{string.Join(", ", parameterValues.Keys)}]");
    }
}
