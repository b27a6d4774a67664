/*
 * Converts boxed C# booleans, strings, 32-bit and 64-bit integers into matching Java wrapper
 * objects for Android interop.
 */
namespace Jalvenex.Core.Droid.Extensions
{
    /// <summary>
    /// Provides extensions methods for the object class.
    /// </summary>
    public static class ObjectEx
    {
        public static Java.Lang.Object ToJavaObject(this object o)
        {
            // Any other type, including null, yields null; a boxed short or double matches no
            // case, because type patterns never widen numbers.
            return o switch
            {
                bool b => new Java.Lang.Boolean(b),
                string s => new Java.Lang.String(s),
                int i => new Java.Lang.Integer(i),
                long l => new Java.Lang.Long(l),
                _ => null
            };
        }
    }
}
