/*
 * Declares a member-less marker attribute; it carries no data, only its presence.
 */
using System;
namespace PropertyChanged
{
    internal sealed class DoNotNotifyAttribute : Attribute
    {
        public DoNotNotifyAttribute()
        {
        }
    }
}
