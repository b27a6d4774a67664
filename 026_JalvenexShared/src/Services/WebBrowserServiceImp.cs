using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace Jalvenex.Shared.Services;

/// <summary>
/// Opens a link with the platform's preferred browser through MAUI Browser.
/// </summary>
public class WebBrowserServiceImp : WebBrowserService
{
	public Task OpenAsync(string uri)
	{
		return Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
	}
}
