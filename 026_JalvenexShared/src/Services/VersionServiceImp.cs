using System;
using System.Globalization;
namespace Jalvenex.Shared.Services;

public class VersionServiceImp : VersionService
{
    private readonly PlatformVersionService platformVersionService;

    private const string COPYRIGHT_CODE = "00A9";

    public VersionServiceImp(PlatformVersionService platformVersionService)
    {
        this.platformVersionService = platformVersionService;
    }

    public string VersionInfo
    {
        get
        {
            var publicVersion = platformVersionService.PublicVersion;
            var privateVersion = platformVersionService.PrivateBuild;

            return $"{Strings.Version} {publicVersion} ({privateVersion})";
        }
    }

    public string CopyrightLine => $"{CopyrightThisYear} {Strings.SyravexSystemsInc}";

    private string CopyrightThisYear => $"{CopyrightSymbol} {ThisYear}";

    private char CopyrightSymbol => (char)ushort.Parse(COPYRIGHT_CODE, NumberStyles.HexNumber);

    /// <summary>
    /// Uses the device's local clock, so the year changes with the device date and time zone.
    /// </summary>
    private string ThisYear => $"{DateTime.Now.Year}";

    public string AllRightsReserved => Strings.AllRightsReserved;
}
