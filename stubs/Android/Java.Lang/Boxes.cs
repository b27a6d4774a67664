// Stand-in for Mono.Android's Java.Lang.ICharSequence, String, Boolean, Integer and Long: Java
// boxes of managed values.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
    public interface ICharSequence : IJavaObject
    {
        char CharAt(int index);
        int Length();
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value) { this.value = value ?? string.Empty; }

        public char CharAt(int index) => value[index];
        public int Length() => value.Length;
        public override string ToString() => value;
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        public Boolean(bool value) { Value = value; }
        public bool Value { get; }
        public bool BooleanValue() => Value;
        public override string ToString() => Value ? "true" : "false";
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        public Integer(int value) { Value = value; }
        public int Value { get; }
        public int IntValue() => Value;
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
        public Long(long value) { Value = value; }
        public long Value { get; }
        public long LongValue() => Value;
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
