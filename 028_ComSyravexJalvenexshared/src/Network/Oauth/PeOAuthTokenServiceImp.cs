/*
 * Lets .NET code work with a Java OAuth token service object through JNI. Callers can set request
 * inputs (URL, HTTP method, consumer and access credentials, nonce, timestamp and three
 * object-valued settings) and call GenerateAuthorizationHeader to get a header string produced by
 * the Java object. Every call into Java goes through the static _members table, keyed by Java
 * method name and signature. Strings are passed as short-lived Java local references that are
 * deleted after each call. Object-valued settings pass the existing Java handle and keep the .NET
 * peer alive for the call. A nested WhenMappings peer can only wrap existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Network.Oauth
{
    /// <summary>
    /// Binds this type to the Java class of the same path without producing a Java callable
    /// wrapper. The class implements IPeOAuthTokenService, and each member below forwards to the
    /// Java object rather than holding state in .NET.
    /// </summary>
    [global::Android.Runtime.Register("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenServiceImp", DoNotGenerateAcw=true)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2045:DynamicallyAccessedMembersAttribute is missing", Justification="This class is a C# peer to the `com.syravex.jalvenex_shared.network.oauth.PeOAuthTokenServiceImp` Java class.")]
    public sealed class PeOAuthTokenServiceImp : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService {
        /// <summary>
        /// Returns the Java class handle cached in _members. The new modifier hides the base member
        /// of the same name so lookups through this type use this class.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object the shared member table for handle and type bookkeeping.
        /// It is hidden from the debugger and from editor completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base Java.Lang.Object which Java class handle and
        /// managed type this peer is bound to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a Java object. The transfer argument
        /// decides whether that reference is taken over or copied.
        /// </summary>
        internal PeOAuthTokenServiceImp (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// One table per type, shared by every instance. It caches the Java class and each method
        /// ID named by the __id strings, so each method is looked up once.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenServiceImp", typeof (PeOAuthTokenServiceImp));

        /// <summary>
        /// <para>Constructs a new instance of <c>PeOAuthTokenServiceImp</c>.</para>
        /// </summary>
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/constructor[@name='PeOAuthTokenServiceImp' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe PeOAuthTokenServiceImp () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this peer, so
            // construction stops here instead of creating a second one.
            if (Handle != global::System.IntPtr.Zero)
                return;

                        try {
                            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                            // Begins creating the Java object through the ()V constructor, with an
                            // empty argument array that matches the signature.
                            var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), __args);
                            // TransferLocalRef lets SetHandle replace the returned local reference
                            // with a long-lived one and free the local reference, so the handle
                            // outlives this native frame.
                            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                            // Completes construction with the same signature. It runs after
                            // SetHandle, so the peer is bound before construction ends.
                            _members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
                        } finally {
                        }
        }

        /// <summary>
        /// Most accessors in this class use the Abstract invoke helpers. Those make an ordinary
        /// virtual JNI call, so Java runs the implementation of the object's actual class.
        /// ClientsUrl uses the Nonvirtual helpers instead.
        /// </summary>
        public unsafe string AccessToken {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getAccessToken' and count(parameter)=0]"
            [Register ("getAccessToken", "()Ljava/lang/String;", "")]
            get {
                // The id joins method name and JNI signature; ()Ljava/lang/String; means no
                // parameters and a String result. It must match the Java method exactly or the
                // first call fails to find it.
                const string __id = "getAccessToken.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // GetString copies the Java string into a new .NET string and, with
                    // TransferLocalRef, frees the local reference so repeated reads do not fill
                    // the local reference table.
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setAccessToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setAccessToken", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setAccessToken.(Ljava/lang/String;)V";
                // NewString turns value into a Java string held by a local reference. The finally
                // block deletes that reference whether or not the Java setter throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // One slot for the single String parameter named in the signature
                    // (Ljava/lang/String;)V.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // Void virtual call, so there is no result to convert.
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same getter and setter pattern as AccessToken. Each read makes a new .NET copy of the
        /// Java string, so editing a value means calling the setter again.
        /// </summary>
        public unsafe string AccessTokenSecret {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getAccessTokenSecret' and count(parameter)=0]"
            [Register ("getAccessTokenSecret", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getAccessTokenSecret.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setAccessTokenSecret' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setAccessTokenSecret", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setAccessTokenSecret.(Ljava/lang/String;)V";
                // Local reference for the new secret, released in the finally block after the
                // call.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Unlike the other accessors, both halves of ClientsUrl use the Nonvirtual helpers. They
        /// always run the getClientsUrl and setClientsUrl methods declared on this Java class, even
        /// on an object whose class overrides them.
        /// </summary>
        public unsafe string ClientsUrl {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getClientsUrl' and count(parameter)=0]"
            [Register ("getClientsUrl", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getClientsUrl.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    // Nonvirtual object call, followed by the usual string copy and release of the
                    // local reference.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setClientsUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setClientsUrl", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setClientsUrl.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // Nonvirtual void call, so the method declared on this Java class receives the
                    // new value.
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Abstract (virtual) accessors like AccessToken. The .NET side only converts the string in
        /// each direction and does not check its content.
        /// </summary>
        public unsafe string ConsumerKey {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getConsumerKey' and count(parameter)=0]"
            [Register ("getConsumerKey", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getConsumerKey.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setConsumerKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setConsumerKey", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setConsumerKey.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same virtual string pattern. Each read returns a fresh .NET copy and each write creates
        /// and then deletes one Java local reference.
        /// </summary>
        public unsafe string ConsumerSecret {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getConsumerSecret' and count(parameter)=0]"
            [Register ("getConsumerSecret", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getConsumerSecret.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setConsumerSecret' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setConsumerSecret", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setConsumerSecret.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// The HTTP method is carried as a plain string. This binding does no validation, so any
        /// text is passed to Java unchanged.
        /// </summary>
        public unsafe string HttpMethod {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getHttpMethod' and count(parameter)=0]"
            [Register ("getHttpMethod", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getHttpMethod.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setHttpMethod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setHttpMethod", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setHttpMethod.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Virtual string accessor. The nonce value comes from whatever .NET sets or the Java
        /// object holds; this binding does not create one.
        /// </summary>
        public unsafe string Nonce {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getNonce' and count(parameter)=0]"
            [Register ("getNonce", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getNonce.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setNonce' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setNonce", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setNonce.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Object-valued getter: GetObject returns the .NET peer of type OAuthRequestType for the
        /// Java reference and takes over the local reference.
        /// </summary>
        public unsafe global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthRequestType RequestType {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getRequestType' and count(parameter)=0]"
            [Register ("getRequestType", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthRequestType;", "")]
            get {
                const string __id = "getRequestType.()Lcom/syravex/jalvenex_shared/network/oauth/OAuthRequestType;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthRequestType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setRequestType' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.network.oauth.OAuthRequestType']]"
            [Register ("setRequestType", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthRequestType;)V", "")]
            set {
                const string __id = "setRequestType.(Lcom/syravex/jalvenex_shared/network/oauth/OAuthRequestType;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Passes the existing Java handle of value, or IntPtr.Zero when value is null,
                    // so Java receives a null reference. No new local reference is made here, so
                    // there is nothing to delete afterwards.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    // KeepAlive keeps value reachable until the Java call returns. Without it the
                    // garbage collector could finalize the peer and release its handle while Java
                    // is still reading it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Same object-valued pattern as RequestType, for the OAuthSignatureMethod type.
        /// </summary>
        public unsafe global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureMethod SignatureMethod {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getSignatureMethod' and count(parameter)=0]"
            [Register ("getSignatureMethod", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;", "")]
            get {
                const string __id = "getSignatureMethod.()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureMethod> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setSignatureMethod' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.network.oauth.OAuthSignatureMethod']]"
            [Register ("setSignatureMethod", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;)V", "")]
            set {
                const string __id = "setSignatureMethod.(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Handle of value or IntPtr.Zero for null, as in the RequestType setter.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    // Holds the peer reachable for the whole JNI call, for the same reason as in
                    // the RequestType setter.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Same object-valued pattern again, for OAuthSignatureTreatment.
        /// </summary>
        public unsafe global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureTreatment SignatureTreatment {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getSignatureTreatment' and count(parameter)=0]"
            [Register ("getSignatureTreatment", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;", "")]
            get {
                const string __id = "getSignatureTreatment.()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureTreatment> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setSignatureTreatment' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.network.oauth.OAuthSignatureTreatment']]"
            [Register ("setSignatureTreatment", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;)V", "")]
            set {
                const string __id = "setSignatureTreatment.(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Handle of value, or IntPtr.Zero when value is null.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value alive until the setter call has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// The timestamp crosses JNI as a string, not as a number. Callers supply its text form,
        /// and no conversion or range check happens here.
        /// </summary>
        public unsafe string Timestamp {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getTimestamp' and count(parameter)=0]"
            [Register ("getTimestamp", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getTimestamp.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setTimestamp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setTimestamp", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setTimestamp.(Ljava/lang/String;)V";
                // Local reference for the timestamp text, deleted in the finally block.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Virtual string accessor for the request URL, with the same conversion and release steps
        /// as the other string properties.
        /// </summary>
        public unsafe string Url {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='getUrl' and count(parameter)=0]"
            [Register ("getUrl", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getUrl.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='setUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setUrl", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setUrl.(Ljava/lang/String;)V";
                // Local reference for the URL text, released even if the Java setter throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.network.oauth']/class[@name='PeOAuthTokenServiceImp']/method[@name='generateAuthorizationHeader' and count(parameter)=0]"
        [Register ("generateAuthorizationHeader", "()Ljava/lang/String;", "")]
        public unsafe string GenerateAuthorizationHeader ()
        {
            // Method id for generateAuthorizationHeader: no parameters, and a String result.
            const string __id = "generateAuthorizationHeader.()Ljava/lang/String;";
            
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                // Virtual call with no arguments. The header text is whatever the Java object
                // returns, and GetString converts it and frees the local reference.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Peer for the nested Java class PeOAuthTokenServiceImp$WhenMappings. It has only the
        /// handle-wrapping constructor, so .NET code cannot create one and only gets instances by
        /// wrapping existing Java references.
        /// </summary>
        [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenServiceImp$WhenMappings", DoNotGenerateAcw=true)]
        public sealed class WhenMappings : global::Java.Lang.Object {
            /// <summary>
            /// Java class handle for the nested class, taken from this type's own _members table
            /// rather than the outer class's table.
            /// </summary>
            internal static new nint class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java reference. The transfer argument decides whether the
            /// reference is adopted or copied.
            /// </summary>
            internal WhenMappings (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Separate member table for the nested class. Its Java name uses $, the JNI form for a
            /// nested class.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenServiceImp$WhenMappings", typeof (global::Com.Syravex.Jalvenex_shared.Network.Oauth.PeOAuthTokenServiceImp.WhenMappings));
        }
    }
}
