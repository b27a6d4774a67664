// Stands in for the Realm .NET database's attributes (package "Realm", not served here).
namespace Realms;

/// <summary>Marks the property that identifies a stored object (Find, Add with update).</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class PrimaryKeyAttribute : Attribute { }

/// <summary>The property is not stored.</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class IgnoredAttribute : Attribute { }

/// <summary>The field is not stored (the callers put it on the backing fields of stored properties).</summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public sealed class IgnoreAttribute : Attribute { }

/// <summary>Keeps the member from the linker; nothing to do on plain .NET.</summary>
[AttributeUsage(AttributeTargets.All)]
public sealed class PreserveAttribute : Attribute
{
    public bool AllMembers;
    public bool Conditional;

    public PreserveAttribute() { }

    public PreserveAttribute(bool allMembers, bool conditional)
    {
        AllMembers = allMembers;
        Conditional = conditional;
    }
}
