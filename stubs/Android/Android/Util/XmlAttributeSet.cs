// Stand-in for the attribute set Android's LayoutInflater hands a view's (Context, IAttributeSet)
// constructor: the attributes of the layout XML element, with android: and app: values and
// @string / @id references resolved through the app's resources.
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Util
{
    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
        public const string AppNamespace = "http://schemas.android.com/apk/res-auto";

        public XmlAttributeSet(XElement element) { Element = element; }

        /// <summary>The layout element the view was built from.</summary>
        public XElement Element { get; }

        public string? GetAttributeValue(string? ns, string name) =>
            (string?)Element.Attribute(ns == null ? XName.Get(name) : XName.Get(name, ns));

        public string? Android(string name) => GetAttributeValue(AndroidNamespace, name);

        /// <summary>A text value: "@string/x" becomes the string's text.</summary>
        public string Text(string value) => ResourceTable.Resolve(value) ?? value;

        /// <summary>"@+id/x", "@id/x", "@layout/x" ... to the designer's id.</summary>
        public static int ResourceId(string reference)
        {
            var slash = reference.IndexOf('/');
            var kind = reference.Substring(1, slash - 1).TrimStart('+');
            kind = kind == "anim" ? "Animation" : kind == "dimen" ? "Dimension" : char.ToUpperInvariant(kind[0]) + kind[1..];
            return ResourceTable.IdOf(kind, reference[(slash + 1)..]);
        }
    }
}
