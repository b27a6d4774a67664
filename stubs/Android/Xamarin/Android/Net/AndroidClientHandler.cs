// Stand-in for Xamarin.Android.Net.AndroidClientHandler: the HTTP handler of the Android runtime.
// Here a plain HttpClientHandler that also trusts the certificate of a loopback server (the
// stand-in backend makes its own at start); other hosts are checked as usual.
using System.Net;
using System.Net.Security;

namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : HttpClientHandler
    {
        public AndroidClientHandler()
        {
            ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || IsLoopback(request.RequestUri);
        }

        static bool IsLoopback(Uri? uri) =>
            uri != null && (uri.IsLoopback || (IPAddress.TryParse(uri.Host, out var ip) && IPAddress.IsLoopback(ip)));
    }
}
