/// <summary>
/// Holds internal constant strings recording the Fody and Realm version numbers.
/// </summary>
internal class FeatureCases_ProcessedByFody
{
    internal const string FodyVersion = "6.7.0.0";
    internal const string Realm = "11.0.0.0";
}
