/*
 * Converts delegates between the native and managed sides by wrapping each one in a function
 * shaped for the other side. At construction, the helper reads both Invoke signatures and asks the
 * factory for a converter per parameter and one for any return value. It then picks the mapper
 * method for that arity and for a void or non-void return, closed over the right types. Each
 * conversion invokes that method by reflection, passing a callback to the wrapped delegate and the
 * matching conversion array.
 */
using System;
using System.Linq;
using System.Reflection;
using Glue.Converters.Factories;
using Glue.Helpers;
using Glue.GluedMembers;

namespace Glue.Converters.Functions;

/// <summary>
/// Each conversion array holds one entry per parameter, followed by one for the return value when
/// the delegate is non-void.
/// </summary>
public struct DelegateConversionInfo
{
	public DelegateConversionInfo(MethodInfo convertManagedToNativeFuncMethod, MethodInfo convertNativeToManagedFuncMethod, Func<object, object>[] managedToNativeConverterFunctions,
		Func<object, object>[] nativeToManagedConverterFunctions)
	{
		ConvertManagedToNativeFuncMethod = convertManagedToNativeFuncMethod;
		ConvertNativeToManagedFuncMethod = convertNativeToManagedFuncMethod;
		ManagedToNativeConverterFunctions = managedToNativeConverterFunctions;
		NativeToManagedConverterFunctions = nativeToManagedConverterFunctions;
	}

	public MethodInfo ConvertManagedToNativeFuncMethod { get; }
	public MethodInfo ConvertNativeToManagedFuncMethod { get; }

	public Func<object, object>[] ManagedToNativeConverterFunctions { get; }
	public Func<object, object>[] NativeToManagedConverterFunctions { get; }
}

public class DelegateConverter : IConverter
{
	private readonly IFunctionMapper nativeFunctionMapper;
	private readonly IFunctionMapper managedFunctionMapper;

	private readonly MethodInfo managedInvokeMethod;
	private readonly MethodInfo nativeInvokeMethod;
	private readonly DelegateConversionInfo delegateConversionInfo;

	public DelegateConverter(IConverterFactory converterFactory, IFunctionMapper nativeFunctionMapper, IFunctionMapper managedFunctionMapper, Type nativeType, Type managedType)
	{
		this.nativeFunctionMapper = nativeFunctionMapper;
		this.managedFunctionMapper = managedFunctionMapper;
		// Every delegate type declares Invoke with its exact signature, so this method describes
		// the delegate's parameters and return type.
		nativeInvokeMethod = nativeType.GetMethod("Invoke")!;
		managedInvokeMethod = managedType.GetMethod("Invoke")!;

		delegateConversionInfo = DelegationConversionHelper.GetConversionInfo(converterFactory, nativeInvokeMethod, managedInvokeMethod);
	}

	/// <summary>
	/// The lambda captures managedObject, so the native function keeps the managed delegate
	/// reachable for as long as the function lives.
	/// </summary>
	public object? ConvertManagedToNative(object managedObject)
	{
		return delegateConversionInfo.CreateNativeFunction(
			nativeFunctionMapper,
			convertedParams => managedInvokeMethod.Invoke(managedObject, convertedParams)
		);
	}

	public object ConvertNativeToManaged(object nativeObject)
	{
		return delegateConversionInfo.CreateManagedFunction(
			managedFunctionMapper,
			convertedParams => nativeInvokeMethod.Invoke(nativeObject, convertedParams)
		);
	}
}

public static class DelegationConversionHelper
{
	private static readonly MethodInfo glueAction0Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueAction0)!)!;
	private static readonly MethodInfo glueAction1Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueAction1)!)!;
	private static readonly MethodInfo glueAction2Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueAction2)!)!;
	private static readonly MethodInfo glueAction3Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueAction3)!)!;
	private static readonly MethodInfo glueFunc0Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueFunc0)!)!;
	private static readonly MethodInfo glueFunc1Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueFunc1)!)!;
	private static readonly MethodInfo glueFunc2Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueFunc2)!)!;
	private static readonly MethodInfo glueFunc3Method = typeof(IFunctionMapper).GetMethod(nameof(IFunctionMapper.GlueFunc3)!)!;

	public static DelegateConversionInfo GetConversionInfo(
		IConverterFactory converterFactory,
		MethodInfo nativeInvokeMethod,
		MethodInfo managedInvokeMethod)
	{
		var managedParams = managedInvokeMethod.GetParameters();
		var nativeParams = nativeInvokeMethod.GetParameters();

		var returnNativeType = nativeInvokeMethod.ReturnType;
		var returnManagedType = managedInvokeMethod.ReturnType;

		// Arity is taken from the managed delegate, and nativeParamTypes is read at the same
		// positions. A native delegate with fewer parameters therefore throws
		// IndexOutOfRangeException.
		var paramsCount = managedParams.Length;
		var hasReturnValue = managedInvokeMethod.ReturnType != typeof(void);

		var managedParamTypes = managedParams.Select(p => p.ParameterType).ToArray();
		var nativeParamTypes = nativeParams.Select(p => p.ParameterType).ToArray();

		var converters = managedParamTypes.Select((managedParamType, i) =>
		{
			return converterFactory.Create(nativeParamTypes[i], managedParamType)!;
		}).ToArray();

		var returnTypeConverter = hasReturnValue ? converterFactory.Create(returnNativeType, returnManagedType) : null;

		// This array is used when wrapping a managed delegate for native callers: native arguments
		// must become managed, and the managed result must go back to native. For example, managed
		// Func<int, string> yields [int converter's ConvertNativeToManaged, string converter's
		// ConvertManagedToNative].
		var managedToNativeConvertFunctions = converters
			.Select(c => new Func<object, object>(c.ConvertNativeToManaged))
			.AppendIfNotNull(returnTypeConverter != null ? returnTypeConverter.ConvertManagedToNative : null)
			.ToArray();

		// This is the mirror case, used when wrapping a native delegate: managed arguments go to
		// native, and the native result comes back as managed.
		var nativeToManagedConvertFunctions = converters
			.Select(c => new Func<object, object>(c.ConvertManagedToNative))
			.AppendIfNotNull(returnTypeConverter != null ? returnTypeConverter.ConvertNativeToManaged : null)
			.ToArray();

		// The method is closed over native types because the function it builds is called with
		// native values. For example, one parameter plus a result selects GlueFunc1 with the
		// native parameter and return types.
		var convertManagedToNativeFuncMethod =
			GetFunctionMethod(paramsCount, hasReturnValue)
				.MakeGenericMethodIfNeeded(
					nativeParamTypes.AppendIf(() => hasReturnValue, returnNativeType).ToArray());

		var convertNativeToManagedFuncMethod =
			GetFunctionMethod(paramsCount, hasReturnValue)
				.MakeGenericMethodIfNeeded(
					managedParamTypes.AppendIf(() => hasReturnValue, returnManagedType).ToArray());

		return new DelegateConversionInfo(convertManagedToNativeFuncMethod, convertNativeToManagedFuncMethod, managedToNativeConvertFunctions, nativeToManagedConvertFunctions);
	}

	/// <summary>
	/// Only 0 to 3 parameters are covered; any other count matches no arm, and the switch
	/// expression throws SwitchExpressionException.
	/// </summary>
	private static MethodInfo GetFunctionMethod(int paramsCount, bool hasReturnValue)
	{
		return (paramsCount, hasReturnValue) switch
		{
			(0, false) => glueAction0Method,
			(1, false) => glueAction1Method,
			(2, false) => glueAction2Method,
			(3, false) => glueAction3Method,
			(0, true) => glueFunc0Method,
			(1, true) => glueFunc1Method,
			(2, true) => glueFunc2Method,
			(3, true) => glueFunc3Method,
		};
	}

	/// <summary>
	/// Calls the closed mapper method on the given mapper instance with exactly two arguments: the
	/// invoke callback and the conversion array. CreateManagedFunction below does the same with the
	/// other method and array.
	/// </summary>
	public static object CreateNativeFunction(this DelegateConversionInfo delegateConversionInfo, IFunctionMapper nativeFunctionMapper, Func<object[], object> nativeInvokeAction)
	{
		return delegateConversionInfo.ConvertManagedToNativeFuncMethod.Invoke(
			nativeFunctionMapper, new object[] {nativeInvokeAction, delegateConversionInfo.ManagedToNativeConverterFunctions});
	}

	public static object CreateManagedFunction(this DelegateConversionInfo delegateConversionInfo, IFunctionMapper managedFunctionMapper, Func<object[], object> managedInvokeAction)
	{
		return delegateConversionInfo.ConvertNativeToManagedFuncMethod.Invoke(
			managedFunctionMapper, new object[] {managedInvokeAction, delegateConversionInfo.NativeToManagedConverterFunctions});
	}
}
