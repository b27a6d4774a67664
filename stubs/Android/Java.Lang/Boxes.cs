// Stand-in for Mono.Android's Java.Lang.ICharSequence, String, Boolean, Integer, Long and Float:
// Java boxes of managed values, and the unboxing casts of Java.Lang.Object.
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

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Object
    {
        public Float(float value) { Value = value; }
        public float Value { get; }
        public float FloatValue() => Value;
        /// <summary>
        /// This formats with .NET's invariant rules, so 1f gives "1" here rather than Java's
        /// Float.toString result "1.0".
        /// </summary>
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public partial class Object
    {
        public static explicit operator float(Object value) => value switch
        {
            Float f => f.Value, Integer i => i.Value, Long l => l.Value,
            _ => throw new InvalidCastException(value.GetType().FullName + " is not a java.lang.Float")
        };

        public static explicit operator int(Object value) => value switch
        {
            Integer i => i.Value, _ => throw new InvalidCastException(value.GetType().FullName + " is not a java.lang.Integer")
        };
    }
}
