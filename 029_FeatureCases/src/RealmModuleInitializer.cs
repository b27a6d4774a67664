/*
 * Adds CaseStatusCounts to Realm's default schema types, so that type can be stored.
 */
using System;
using Feature.Cases.List.Serializable;
using Realms.Schema;
internal class RealmModuleInitializer
{
    /// <summary>
    /// Realm's Preserve attribute stops the linker from removing this method.
    /// </summary>
    [global::Realms.PreserveAttribute]
    public static void Initialize()
    {
        global::Realms.Schema.RealmSchema.AddDefaultTypes(
            new global::System.Type[] { typeof(global::Feature.Cases.List.Serializable.CaseStatusCounts) }
        );
    }
}
