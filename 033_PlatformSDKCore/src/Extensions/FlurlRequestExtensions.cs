/*
 * Starts a Flurl request from a URL string with a JSON Content-Type header.
 */
using Flurl.Http;

namespace PlatformSDK.Core.Extensions;

public static class FlurlRequestExtensions
{
	public static IFlurlRequest WithContentJsonHeader(this string url) => url.WithHeader("Content-Type", "application/json");
}
