/*
 * Registers the four filter Realm classes as Realm's default schema types.
 */
using System;
using Realms;

internal class RealmModuleInitializer
{
    [Preserve]
    public static void Initialize()
    {
        // SavedFilters in the data source reads and writes FiltersConfigurationRealm, one of the
        // registered types.
        Realms.Schema.RealmSchema.AddDefaultTypes(new [] {
            typeof(global::Feature.CommentsStream.Filter.Serializable.ChannelRealm),
            typeof(global::Feature.CommentsStream.Filter.Serializable.FiltersConfigurationRealm),
            typeof(global::Feature.CommentsStream.Filter.Serializable.MeasureRealm),
            typeof(global::Feature.CommentsStream.Filter.Serializable.ProjectRealm)});
    }
}
