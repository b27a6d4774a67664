/*
 * Creates objects through constructors matched by parameter name. Argument values come from a
 * dictionary keyed by parameter name, and an explicit ConstructorInfo can skip the lookup.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Glue.ViewModels.Factories;

public interface ICustomConstructorTypeFactory
{
    public object Create(Type type, Dictionary<string, object> parameterValues, ConstructorInfo constructorInfo);

    public object Create(Type type, Dictionary<string, object> parameterValues);

    /// <summary>
    /// The out constructor is nullable, so check the returned flag before using it.
    /// </summary>
    public bool TryGetConstructor(Type type, ICollection<string> parameterNames,
        out ConstructorInfo? constructorInfo);

    public T Create<T>(Dictionary<string, object> parameterValues);
}
