/*
 * Gives an object a Guid identity that callers can read but not set.
 */
using System;

namespace Glue.Common;

public interface IIdentifiable
{
    public Guid Id { get; }
}
