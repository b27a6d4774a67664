/*
 * Gives .NET code access to a Java cookie store keyed by both a URL and a user name. Callers can
 * read, replace or remove the string-to-string cookie map for each pair.
 */
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;


namespace Com.Syravex.Jalvenex_shared.Services;

[Register("com/syravex/jalvenex_shared/services/CookieJar", "", "Com.Syravex.Jalvenex_shared.Services.ICookieJarInvoker")]
public interface ICookieJar : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// The Java method returns java.util.Map, which the binding presents as IDictionary&lt;string,
    /// string&gt;.
    /// </summary>
    [Register("get", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetGet_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ICookieJarInvoker, JalvenexSharedKotlinAndroidBinding")]
    IDictionary<string, string> Get(string url, string userName);

    [Register("remove", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ICookieJarInvoker, JalvenexSharedKotlinAndroidBinding")]
    void Remove(string url, string userName);

    /// <summary>
    /// The cookies dictionary is passed to Java as a java.util.Map, together with the same URL and
    /// user-name pair used by Get and Remove.
    /// </summary>
    [Register("set", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler:Com.Syravex.Jalvenex_shared.Services.ICookieJarInvoker, JalvenexSharedKotlinAndroidBinding")]
    void Set(string url, string userName, IDictionary<string, string> cookies);
}
