/*
 * Gives .NET code access to a Java-side OAuth token service. Through it, callers read and write
 * string credentials and request fields, choose signing options, then ask the service for an
 * authorization header string. Each property accessor and the single method carries a Register
 * attribute with three parts: the Java method name, its JNI signature, and a connector naming a
 * handler on IPeOAuthTokenServiceInvoker in the JalvenexSharedKotlinAndroidBinding assembly. The
 * Android runtime uses these to route calls across the Java/.NET boundary in both directions.
 * Because the interface extends IJavaObject and IJavaPeerable, every implementation is tied to a
 * Java peer object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Com.Syravex.Jalvenex_shared.Network.Oauth;

/// <summary>
/// Maps this interface to the Java type
/// com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenService. The connector names
/// IPeOAuthTokenServiceInvoker, which wraps Java objects handed back from Java so they can be used
/// as this interface.
/// </summary>
[Register("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenService", "", "Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker")]
public interface IPeOAuthTokenService : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    /// <summary>
    /// The getter and setter map to getAccessToken and setAccessToken, which take and return
    /// java.lang.String, so each call converts between Java and .NET strings.
    /// </summary>
    string AccessToken
    {
        [Register("getAccessToken", "()Ljava/lang/String;", "GetGetAccessTokenHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setAccessToken", "(Ljava/lang/String;)V", "GetSetAccessToken_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// Follows the same string getter and setter pattern as AccessToken, bound to
    /// getAccessTokenSecret and setAccessTokenSecret.
    /// </summary>
    string AccessTokenSecret
    {
        [Register("getAccessTokenSecret", "()Ljava/lang/String;", "GetGetAccessTokenSecretHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setAccessTokenSecret", "(Ljava/lang/String;)V", "GetSetAccessTokenSecret_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// ConsumerKey and ConsumerSecret are plain string properties, each read and written through
    /// its own Java getter and setter.
    /// </summary>
    string ConsumerKey
    {
        [Register("getConsumerKey", "()Ljava/lang/String;", "GetGetConsumerKeyHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setConsumerKey", "(Ljava/lang/String;)V", "GetSetConsumerKey_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    string ConsumerSecret
    {
        [Register("getConsumerSecret", "()Ljava/lang/String;", "GetGetConsumerSecretHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setConsumerSecret", "(Ljava/lang/String;)V", "GetSetConsumerSecret_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// HttpMethod is held as free text rather than an enum, so the interface does not restrict
    /// which values can be set.
    /// </summary>
    string HttpMethod
    {
        [Register("getHttpMethod", "()Ljava/lang/String;", "GetGetHttpMethodHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setHttpMethod", "(Ljava/lang/String;)V", "GetSetHttpMethod_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    string Nonce
    {
        [Register("getNonce", "()Ljava/lang/String;", "GetGetNonceHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setNonce", "(Ljava/lang/String;)V", "GetSetNonce_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// Only a getter is registered, so RequestType can be read but not changed through this
    /// interface. Its JNI return type is the Java OAuthRequestType class, surfaced here as the
    /// bound OAuthRequestType type.
    /// </summary>
    OAuthRequestType RequestType
    {
        [Register("getRequestType", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthRequestType;", "GetGetRequestTypeHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
    }

    /// <summary>
    /// SignatureMethod can be both read and set, and it is passed as the bound OAuthSignatureMethod
    /// object rather than as a string.
    /// </summary>
    OAuthSignatureMethod SignatureMethod
    {
        [Register("getSignatureMethod", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;", "GetGetSignatureMethodHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setSignatureMethod", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;)V", "GetSetSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// SignatureTreatment is likewise a settable bound object, of type OAuthSignatureTreatment.
    /// </summary>
    OAuthSignatureTreatment SignatureTreatment
    {
        [Register("getSignatureTreatment", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;", "GetGetSignatureTreatmentHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setSignatureTreatment", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;)V", "GetSetSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// Timestamp is typed as java.lang.String, not as a number, so whatever text is set is passed
    /// through unchanged.
    /// </summary>
    string Timestamp
    {
        [Register("getTimestamp", "()Ljava/lang/String;", "GetGetTimestampHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setTimestamp", "(Ljava/lang/String;)V", "GetSetTimestamp_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    string Url
    {
        [Register("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        get;
        [Register("setUrl", "(Ljava/lang/String;)V", "GetSetUrl_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
        set;
    }

    /// <summary>
    /// The method takes no arguments, so whatever header it returns comes from the object's own
    /// state rather than from parameters. The interface does not enforce setting any property
    /// before calling it.
    /// </summary>
    [Register("generateAuthorizationHeader", "()Ljava/lang/String;", "GetGenerateAuthorizationHeaderHandler:Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenServiceInvoker, JalvenexSharedKotlinAndroidBinding")]
    string GenerateAuthorizationHeader();
}
