/*
 * Generates a string for each field name and index. A supplied function wins; otherwise the chosen
 * type selects a constant, the field name (optionally numbered), generated initials, a phone
 * number, or a run of 1, 10 or 200 words. The offset shifts every index, and random order replaces
 * the shifted index with a random one.
 */
using System;
namespace PlatformSDK.Core.DummyData
{
    public class StringBehaviour
    {
        public enum Order
        {
            Ordered,
            Random,
            Ascending = Ordered,
            Alphabetical = Ordered,
            RoundRobin = Ordered,
        }

        /// <summary>
        /// Many members alias others by value, so the switch needs only the base cases.
        /// </summary>
        public enum Type
        {
            Initials,
            PhoneNumber,
            Short,
            Long,
            VeryLong,
            FieldName,
            FieldNameNumbered,
            Constant,
            Sentence = Long,
            Names = Short,
            name = FieldName,
            raw = FieldNameNumbered,
            FirstAlphabetical = Initials,
            CyclesAndGrows = VeryLong,
        }

        private const int defaultNumInitials = 2;

        private Type type = Type.FieldNameNumbered;
        /// <summary>
        /// Added to the index before generating; it is public, so it can be changed after
        /// construction.
        /// </summary>
        public int offset;
        Order order;
        string constantString;

        Func<string, int, string> condition = null;
        readonly Random random = new Random();

		public StringBehaviour(Type type = Type.FieldNameNumbered,
				  Order order = Order.Ordered,
				   int offset = 0)
		{
			this.type = type;
			this.order = order;
            this.offset = offset;
			condition = null;
		}

        public StringBehaviour(string constantString)
        {
            this.constantString = constantString;
            type = Type.Constant;
            condition = null;
        }

        /// <summary>
        /// Type stays FieldNameNumbered and order stays Ordered, but the function takes precedence
        /// over both.
        /// </summary>
        public StringBehaviour(Func<string, int, string> condition)
        {
            this.condition = condition;
        }

        public static StringBehaviour StaticStringBehaviour(string fieldName, Type type, int seed)
        {
            // String hash codes may differ between processes, so these offsets are stable only
            // within one run; a negative sum gives negative subscripts.
            var newOffset = fieldName.GetHashCode () + seed;

            return new StringBehaviour (type, Order.Ordered, newOffset);
        }

        public string GetNextString(string fieldName, int index)
        {
            // With FieldNameNumbered, field city, offset 10 and index 2 give "city: 12".
            int subscript = index + offset;

            if (order == Order.Random)
            {
                // Random order picks a number from 0 to 999 and ignores both index and offset; the
                // function constructor also receives this subscript.
                subscript = random.Next(1000);
            }

            string name = "";
            if (condition != null)
            {
                return condition(fieldName, subscript);
            }

            switch (type)
            {
                case Type.PhoneNumber:
                    name = DummyDataUtils.GeneratePhoneNumber(subscript);
                    break;
				case Type.Initials:
                    name = DummyDataUtils.GenerateInitials(subscript, defaultNumInitials);
                    break;
                case Type.Constant:
                    name = constantString;
                    break;
                case Type.FieldName:
                    name = fieldName;
                    break;
                case Type.FieldNameNumbered:
                    name = fieldName + ": " + subscript;
                    break;
                case Type.Short:
                    // The word types return at once instead of breaking out of the switch.
                    return DummyDataUtils.GenerateStringOfStrings(subscript, 1);
                case Type.Long:
                    return DummyDataUtils.GenerateStringOfStrings(subscript, 10);
                case Type.VeryLong:
                    return DummyDataUtils.GenerateStringOfStrings(subscript, 200);
                default:
                    throw new NotImplementedException("You forgot to implement " + type);
            }

            return name;
        }
    }
}
