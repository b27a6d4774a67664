/// <summary>
/// Delegate shapes for JNI callbacks. Every delegate takes the JNI environment and the receiver as
/// its first two native-sized arguments, followed by the Java arguments: references as nint, Java
/// long as long and Java boolean as bool.
/// </summary>
internal delegate void _JniMarshal_PPJLL_V(nint jnienv, nint klass, long p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLJ_V(nint jnienv, nint klass, nint p0, long p1);
internal delegate nint _JniMarshal_PPLLLLL_L(nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3, nint p4);
internal delegate nint _JniMarshal_PPLLLL_L(nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
internal delegate void _JniMarshal_PPLLL_V(nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate nint _JniMarshal_PPLL_L(nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLL_V(nint jnienv, nint klass, nint p0, nint p1);
internal delegate long _JniMarshal_PPL_J(nint jnienv, nint klass, nint p0);
internal delegate nint _JniMarshal_PPL_L(nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V(nint jnienv, nint klass, nint p0);
internal delegate bool _JniMarshal_PPL_Z(nint jnienv, nint klass, nint p0);
/// <summary>
/// A single bool argument and no result fit the JNI signature (Z)V that IUserSession registers for
/// setRefreshTokenExpired.
/// </summary>
internal delegate void _JniMarshal_PPZ_V(nint jnienv, nint klass, bool p0);
internal delegate long _JniMarshal_PP_J(nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L(nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V(nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z(nint jnienv, nint klass);
