/*
 * Produces one DateTimeOffset per index of generated sample data. A function of the index, when
 * set, decides first; otherwise Order picks a fixed value, evenly spaced steps or a random minute
 * between MinOffset and MaxOffset, or a recent time.
 */
using System;

namespace PlatformSDK.Core.DummyData;

public class DateTimeOffsetBehaviour
{
	public enum Type
	{
		Random, Ordered, Constant, Past
	}

	public DateTimeOffset MinOffset = DateTimeOffset.MinValue;
	public DateTimeOffset MaxOffset = DateTimeOffset.MaxValue;
	public Type Order = Type.Constant;

	readonly Random random = new();
	readonly Func<int, DateTimeOffset> condition;

	public DateTimeOffsetBehaviour() { }

	/// <summary>
	/// Only MinOffset is set, and the Constant case returns it.
	/// </summary>
	public DateTimeOffsetBehaviour(DateTimeOffset dateTimeOffset)
	{
		MinOffset = dateTimeOffset;
		Order = Type.Constant;
	}

	public DateTimeOffsetBehaviour(DateTimeOffset minValue, DateTimeOffset maxValue, Type order = Type.Random)
	{
		MinOffset = minValue;
		MaxOffset = maxValue;
		Order = order;
	}

	/// <summary>
	/// The Order and offset fields stay at their defaults, and GetDateTimeOffset ignores them while
	/// the function is non-null.
	/// </summary>
	public DateTimeOffsetBehaviour(Func<int, DateTimeOffset> conditional)
	{
		condition = conditional;
	}

	public DateTimeOffset GetDateTimeOffset(int numValues, int index)
	{
		if (condition != null)
		{
			return condition(index);
		}

		var range = MaxOffset - MinOffset;
		switch (Order)
		{
			case (Type.Constant):
			{
				return MinOffset;
			}
			case (Type.Ordered):
			{
				// Dividing before multiplying truncates each step: with 14400 minutes, numValues 4
				// and index 2, this gives 3600 * 2 = 7200 minutes after MinOffset. A numValues of
				// 0 throws DivideByZeroException.
				var span = new TimeSpan(0, (int)range.TotalMinutes / numValues * index, 0);
				return MinOffset + span;
			}
			case (Type.Random):
			{
				// The upper bound of Next is exclusive, so results are whole minutes from
				// MinOffset up to one minute short of the range. A range under one minute gives
				// MinOffset.
				var span = new TimeSpan(0, random.Next(0, (int)range.TotalMinutes), 0);
				return MinOffset + span;
			}
			case (Type.Past):
			{
				// A whole minute within the last year, not before MinOffset.
				var past = DateTimeOffset.Now - new TimeSpan(0, random.Next(0, 525600), 0);
				return past < MinOffset ? MinOffset : past;
			}
			default:
			{
				throw new NotImplementedException("You forgot to implement " + Order.ToString());
			}
		}
	}
}
