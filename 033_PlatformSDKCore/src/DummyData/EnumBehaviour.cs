/*
 * Picks an enum member for each index: a supplied function wins; otherwise the member comes by
 * cycling, at random, or as a fixed value.
 */
using System;

namespace PlatformSDK.Core.DummyData
{
    public class EnumBehaviour
    {
        /// <summary>
        /// The aliases share values with Ordered, so the switch needs only three cases.
        /// </summary>
        public enum OrderType
        {
            Random,
            Ordered,
            Constant,
            RoundRobin = Ordered,
            Sequence = Ordered,
        }

        public OrderType Order = OrderType.Ordered;
        Enum constantValue = null;
        readonly Random random = new Random();
        readonly Func<int, Enum> condition = null;

        public EnumBehaviour()
        {
        }

        public EnumBehaviour(Enum constantValue){
            this.constantValue = constantValue;
            Order = OrderType.Constant;
        }

        public EnumBehaviour(OrderType orderType)
        {
            Order = orderType;
        }

        public EnumBehaviour(Func<int, Enum> conditional)
        {
            condition = conditional;
        }

		public object GetEnum(Type enumType, int index)
		{
			if (condition != null)
            {
				return condition(index);
			}

			var arrayLength = Enum.GetValues(enumType).Length;
			int subscript = 0;

			switch (Order)
			{
			case OrderType.Ordered:
				// Cycles in Enum.GetValues order: with three members, index 4 gives the second
				// member.
				subscript = index % arrayLength;
				break;
			case OrderType.Random:
				subscript = random.Next(0, arrayLength);
				break;
			case OrderType.Constant:
				// This is null when Constant was chosen through the OrderType constructor rather
				// than the Enum one.
				return constantValue;
			default:
				throw new NotImplementedException("You've forgotten to implement " + Order);
			}
			return Enum.GetValues(enumType).GetValue(subscript);
		}
    }
}
