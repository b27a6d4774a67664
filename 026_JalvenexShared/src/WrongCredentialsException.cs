/*
 * A plain exception type that carries only a caller-supplied message.
 */
using System;

namespace Jalvenex.Shared;

public class WrongCredentialsException : Exception
{
    public WrongCredentialsException(string message) : base(message)
    {

    }
}
