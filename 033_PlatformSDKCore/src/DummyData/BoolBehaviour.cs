/*
 * Produces one bool per index of generated sample data. A function of the index, when set, decides
 * first; otherwise the result is either a fixed value or a random draw.
 */
using System;

namespace PlatformSDK.Core.DummyData;

public class BoolBehaviour
{
	enum Order { Constant, Random }

	readonly Random random = new();
	readonly Func<int, bool> condition;
	readonly bool value;

	Order order = Order.Random;
	double chance = 0.5;

	public BoolBehaviour()
	{
	}

	public BoolBehaviour(bool constantValue)
	{
		order = Order.Constant;
		value = constantValue;
		condition = null;
	}

	public BoolBehaviour(double chance)
	{
		order = Order.Random;
		this.chance = chance;
		condition = null;
	}

	/// <summary>
	/// Order keeps its default of Random with chance 0.5, so passing a null function gives a fair
	/// coin.
	/// </summary>
	public BoolBehaviour(Func<int, bool> condition)
	{
		this.condition = condition;
	}

	public bool GetBool(int index)
	{
		if(condition != null)
		{
			return condition(index);
		}

		switch(order)
		{
			case (Order.Constant):
			{
				return value;
			}
			case (Order.Random):
			{
				// NextDouble is in [0, 1), so a chance of 0.3 gives true on about 30% of calls,
				// and a chance of 1 or more always gives true.
				return random.NextDouble() <= chance;
			}
			default:
			{
				throw new NotImplementedException("You forgot to implement " + order);
			}
		}
	}
}
