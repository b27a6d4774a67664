using Com.Syravex.Dakshaandroid.Services;
using Java.Interop;
using Xunit;

namespace Tests.Android;

public class JniRoundTripTests
{
    /// <summary>A binding call (027's SecureStorageImpl) reaches the Java-side stand-in registered
    /// for its class with its arguments (a peer by its handle, strings through JNIEnv.NewString), and
    /// what the stand-in returns comes back to the caller through JNIEnv.GetString.</summary>
    [Fact]
    public void SecureStorageCallsReachTheRegisteredJavaSideAndReturnItsResult()
    {
        var constructed = new List<object?[]>();
        var stores = new Dictionary<object, Dictionary<string, string>>();
        JavaSide.Register("com/syravex/dakshaandroid/services/SecureStorageImpl", call => {
            switch (call.Name) {
            case "<init>": constructed.Add(call.Arguments); stores[call.Target!] = new(); return null;
            case "set": stores[call.Target!][(string)call.Arguments[0]!] = (string)call.Arguments[1]!; return null;
            case "get": return stores[call.Target!].GetValueOrDefault((string)call.Arguments[0]!);
            default: return null;
            }
        });
        try {
            var context = new global::Android.App.Application();
            var storage = new SecureStorageImpl(context, "session");
            storage.Set("token", "abc");

            Assert.Equal("abc", storage.Get("token"));
            Assert.Null(storage.Get("other"));
            Assert.Same(context, Assert.Single(constructed)[0]);
            Assert.Equal("session", constructed[0][1]);
        } finally {
            JavaSide.Unregister("com/syravex/dakshaandroid/services/SecureStorageImpl");
        }
    }
}
