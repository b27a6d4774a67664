using System;
using System.Reflection;

namespace PlatformSDK.Core.DummyData
{
    /// <summary>
    /// Helpers for mocks that fill objects built without their constructors.
    /// </summary>
    public static class MockUtility
    {
        /// <summary>
        /// Sets a get-only auto-property through its compiler-made backing field
        /// ("&lt;Name&gt;k__BackingField"), looked up on the type and its base types.
        /// </summary>
        public static void SetReadonlyAutoProperty(object target, string propertyName, object value)
        {
            var fieldName = $"<{propertyName}>k__BackingField";
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().FullName, fieldName);
        }
    }
}
