/*
 * Chooses the converter that turns a value of a native type into its managed counterpart and back.
 * A delegate type gets a DelegateConverter that receives this factory, so its parameter and return
 * types are resolved by these same rules. A list type gets an array-based converter. Any other
 * type is looked up in the type registrar by its managed type. A missing registration yields the
 * shared NoConverter instead of null.
 */
using System;
using System.Collections;
using Glue.Converters.Functions;
using Glue.Helpers;
using Glue.Registrar;
using Glue.GluedMembers;

namespace Glue.Converters.Factories;

public class SharedTypeConverterFactory : IConverterFactory
{
	protected static readonly NoConverter NoConverter = new();

	private readonly IReadonlyTypeRegistrar typeRegistrar;
	private readonly IFunctionMapper nativeFunctionMapper;
	private readonly IFunctionMapper managedFunctionMapper;

	public SharedTypeConverterFactory(IReadonlyTypeRegistrar typeRegistrar, IFunctionMapper nativeFunctionMapper, IFunctionMapper managedFunctionMapper)
	{
		this.typeRegistrar = typeRegistrar;
		this.nativeFunctionMapper = nativeFunctionMapper;
		this.managedFunctionMapper = managedFunctionMapper;
	}

	public virtual IConverter? Create(Type nativeType, Type managedType) =>
		managedType switch
		{
			{ } mt when mt.IsSubclassOf(typeof(Delegate)) => new DelegateConverter(this, nativeFunctionMapper, managedFunctionMapper, nativeType, managedType),
			{ } mt when typeof(IList).IsAssignableFrom(mt) => CreateListConverter(nativeType, managedType),
			_ => typeRegistrar.GetConverterFromManagedType(managedType) ?? NoConverter
		};

	public IConverter FromNative(Type nativeType) => typeRegistrar.GetConverterFromNativeType(nativeType) ?? NoConverter;
	public IConverter FromManaged(Type managedType) => typeRegistrar.GetConverterFromManagedType(managedType) ?? NoConverter;

	/// <summary>
	/// Only a native array is supported here; any other native type paired with a managed IList
	/// throws ArgumentException.
	/// </summary>
	protected virtual IConverter CreateListConverter(Type nativeType, Type managedType)
	{
		if (nativeType.IsArray)
		{
			return ListToCollectionConverterFactory.Create(typeof(ListToArrayConverter<,>), nativeType, managedType);
		}
		throw new ArgumentException($"Unable to create List converter for type {nativeType}");
	}
}
