/*
 * Gives .NET code access to a Java string store addressed by key. It supports reads, reads with a
 * fallback value, removal of one key, removal of all keys, and writes.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Syravex.Jalvenex_shared.Services;

[Register("com/syravex/jalvenex_shared/services/SecureStorage", "", "Com.Syravex.Jalvenex_shared.Services.ISecureStorageInvoker")]
public interface ISecureStorage : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    [Register("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISecureStorageInvoker, JalvenexSharedKotlinAndroidBinding")]
    string Get(string key);

    [Register("getOrDefault", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetOrDefault_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISecureStorageInvoker, JalvenexSharedKotlinAndroidBinding")]
    string GetOrDefault(string key, string @default);

    /// <summary>
    /// Unlike RemoveAll, this method returns a Java boolean, mapped to bool.
    /// </summary>
    [Register("remove", "(Ljava/lang/String;)Z", "GetRemove_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISecureStorageInvoker, JalvenexSharedKotlinAndroidBinding")]
    bool Remove(string key);

    /// <summary>
    /// RemoveAll takes no key and returns nothing, so callers get no count or result back.
    /// </summary>
    [Register("removeAll", "()V", "GetRemoveAllHandler:Com.Syravex.Jalvenex_shared.Services.ISecureStorageInvoker, JalvenexSharedKotlinAndroidBinding")]
    void RemoveAll();

    [Register("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISecureStorageInvoker, JalvenexSharedKotlinAndroidBinding")]
    void Set(string key, string value);
}
