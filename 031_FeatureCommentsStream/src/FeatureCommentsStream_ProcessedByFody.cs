/// <summary>
/// Holds two internal string constants, FodyVersion and Realm, and nothing else.
/// </summary>
class FeatureCommentsStream_ProcessedByFody
{
    internal const string FodyVersion = "6.7.0.0";
    internal const string Realm = "11.0.0.0";
}
