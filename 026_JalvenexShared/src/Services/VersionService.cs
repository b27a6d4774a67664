namespace Jalvenex.Shared.Services
{
    /// <summary>
    /// Strings for the about/menu footer.
    /// </summary>
    public interface VersionService
    {
        string VersionInfo { get; }
        string CopyrightLine { get; }
        string AllRightsReserved { get; }
    }
}
