/*
 * Gives .NET code access to a Java key-value settings store with two typed channels, both
 * addressed by a string key. GetLong and SetLong carry 64-bit numbers, while GetSetting and
 * SetSetting carry strings.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Syravex.Jalvenex_shared.Services;

[Register("com/syravex/jalvenex_shared/services/RuntimeConfigurator", "", "Com.Syravex.Jalvenex_shared.Services.IRuntimeConfiguratorInvoker")]
public interface IRuntimeConfigurator : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// J in the JNI signature is a 64-bit Java long, which matches C# long exactly, so no range is
    /// lost in either direction.
    /// </summary>
    [Register("getLong", "(Ljava/lang/String;)J", "GetGetLong_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.IRuntimeConfiguratorInvoker, JalvenexSharedKotlinAndroidBinding")]
    long GetLong(string key);

    [Register("getSetting", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSetting_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.IRuntimeConfiguratorInvoker, JalvenexSharedKotlinAndroidBinding")]
    string GetSetting(string key);

    [Register("setLong", "(Ljava/lang/String;J)V", "GetSetLong_Ljava_lang_String_JHandler:Com.Syravex.Jalvenex_shared.Services.IRuntimeConfiguratorInvoker, JalvenexSharedKotlinAndroidBinding")]
    void SetLong(string key, long value);

    /// <summary>
    /// The key and the value both cross the boundary as java.lang.String.
    /// </summary>
    [Register("setSetting", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSetting_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.IRuntimeConfiguratorInvoker, JalvenexSharedKotlinAndroidBinding")]
    void SetSetting(string key, string value);
}
