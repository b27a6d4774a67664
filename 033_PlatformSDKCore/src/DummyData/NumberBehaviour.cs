/*
 * Produces a double for each index: a supplied function wins; otherwise the value is a constant, a
 * random number, or a point on a linear ramp between MinValue and MaxValue. Up and down ramps
 * depend on the collection size passed in.
 */
using System;

namespace PlatformSDK.Core.DummyData
{
    public class NumberBehaviour
    {
        /// <summary>
        /// Ascending and Sequential are aliases of Increment.
        /// </summary>
        public enum NumberOrder
        {
            Random,
            Increment,
            Decrement,
            Constant,
            Ascending = Increment,
            Sequential = Increment
        }

        public double MinValue = 0;
        public double MaxValue = 100;
        public NumberOrder Order = NumberOrder.Increment;

        readonly Func<int, double> condition = null;
        readonly Random random = new Random();

        public NumberBehaviour()
        {
        }

        /// <summary>
        /// The constant is stored in MinValue, which GetNumber returns for Constant.
        /// </summary>
        public NumberBehaviour(double value)
        {
            MinValue = value;
            Order = NumberOrder.Constant;
        }

        public NumberBehaviour (double minValue, double maxValue, NumberOrder order = NumberOrder.Increment)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Order = order;
        }

        /// <summary>
        /// Order stays Increment but is never consulted, since condition is checked first.
        /// </summary>
        public NumberBehaviour(Func<int, double> conditional)
        {
            condition = conditional;
        }

        public double GetNumber(int numValues, int index)
        {
            if (condition != null)
            {
                return condition(index);
            }

            // The step makes index numValues-1 land exactly on MaxValue, e.g. 0..100 over 101
            // values gives steps of 1. With numValues 1 the step is zero, so the single value
            // is MinValue or MaxValue.
            double increment = numValues == 1 ? 0 : (MaxValue - MinValue) / (numValues - 1);

            switch (Order)
            {
                case NumberOrder.Increment:
                    return MinValue + (increment * index);
                case NumberOrder.Decrement:
                    // Mirror of Increment: 0 to 100 over 5 values steps by 25, so index 1 gives
                    // 75.
                    return MaxValue - (increment * index);
                case NumberOrder.Constant:
                    return MinValue;
                case NumberOrder.Random:
                    // Uniform from MinValue up to, but not including, MaxValue, ignoring the
                    // index; each behaviour has its own Random.
                    return (random.NextDouble() * (MaxValue - MinValue) + MinValue);
                default:
                    throw new NotImplementedException("You forgot to implement " + Order);
            }
        }
    }

}
