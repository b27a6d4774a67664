/// <summary>
/// Delegate types for native calls: each takes nint jnienv and klass, then its parameters; for
/// example, PPZ_V takes a bool and returns nothing.
/// </summary>
delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
