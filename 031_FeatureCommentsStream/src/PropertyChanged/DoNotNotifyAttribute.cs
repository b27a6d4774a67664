using System;

namespace PropertyChanged
{   
    /// <summary>
    /// Marks a class or member to be excluded from property change notification.
    /// </summary>
    internal sealed class DoNotNotifyAttribute : Attribute
    {
        
    }
}
