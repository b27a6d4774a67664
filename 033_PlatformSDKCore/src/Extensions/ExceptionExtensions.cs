/*
 * Gives typed access to the bodies of failed Flurl responses and maps exceptions into the forms
 * used by views.
 */
using System;
using System.Threading.Tasks;
using Flurl.Http;
using Newtonsoft.Json;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.ServiceLocation;

namespace PlatformSDK.Core.Extensions;

public static class ExceptionExtensions
{
	public static async Task<T> GetResponseFromException<T>(this Exception exception)
	{
		if (exception is FlurlHttpException fe)
		{
			// Reads the HTTP response body of the failure and deserializes it as JSON into T; any
			// other exception gives default(T).
			return JsonConvert.DeserializeObject<T>(await fe.GetResponseStringAsync());
		}

		return default;
	}

	public static Exception ToExceptionForView(this Exception exception)
	{
		// The mapper is resolved from the global ServiceLocator on every call, so it must be
		// registered before first use.
		var exceptionMapper = ServiceLocator.Instance.Resolve<IExceptionMapper>();
		return exceptionMapper.Map(exception);
	}
}
