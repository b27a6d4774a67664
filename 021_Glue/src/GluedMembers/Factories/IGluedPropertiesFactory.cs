/*
 * Links a native view model property to a managed one and returns the link as a disposable.
 */
using System;
using System.Reflection;
using Glue.GluedMembers;

namespace Glue.GluedMembers.Factories;

public interface IGluedPropertiesFactory
{
    IDisposable Create(
        object nativeViewModel,
        object managedViewModel,
        PropertyInfo nativeProperty,
        PropertyInfo managedProperty
    );
}
