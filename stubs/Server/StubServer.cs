// Stand-in for the app's backend service: an ASP.NET Core minimal API on loopback over HTTPS
// (self-signed certificate made at start), answering the endpoints the client code calls from
// data held in memory (Store.cs, seeded from seed.json). Routes are in Endpoints.cs.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace Server;

public sealed partial class StubServer : IAsyncDisposable
{
    record Token(string Value, long UserId, DateTimeOffset Expires);

    readonly ConcurrentDictionary<string, Token> accessTokens = new();
    readonly ConcurrentDictionary<string, Token> refreshTokens = new();
    WebApplication app;

    public Store Store { get; }
    /// <summary>Base URL, e.g. https://127.0.0.1:5443 (no trailing slash): the client's BaseURL setting.</summary>
    public string BaseUrl { get; private set; }
    public X509Certificate2 Certificate { get; }
    /// <summary>Lifetime sent as expireTimeInMinutes for new access tokens.</summary>
    public int AccessTokenMinutes { get; set; } = 60;
    public TimeSpan RefreshTokenLifetime { get; set; } = TimeSpan.FromDays(14);
    /// <summary>Every request received, as "METHOD /path", so a test can see what the app asked for.</summary>
    public ConcurrentQueue<string> Requests { get; } = new();

    StubServer(Store store)
    {
        Store = store;
        Certificate = CreateCertificate();
    }

    /// <summary>Starts a server on 127.0.0.1:port (0 = a free port), seeded from the seed.json beside it.</summary>
    public static async Task<StubServer> StartAsync(int port = 0)
    {
        var server = new StubServer(Store.Load());
        await server.RunAsync(port);
        return server;
    }

    /// <summary>Brings a stopped server back on the same address, with its data and tokens.</summary>
    public Task RestartAsync() => RunAsync(new Uri(BaseUrl).Port);

    async Task RunAsync(int port)
    {
        var server = this;
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory, Args = Array.Empty<string>() });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, o => o.UseHttps(server.Certificate)));
        server.app = builder.Build();
        server.app.Use(async (http, next) => { server.Requests.Enqueue(http.Request.Method + " " + http.Request.Path); await next(); });
        server.MapEndpoints(server.app);
        await server.app.StartAsync();
        var address = server.app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        server.BaseUrl = new Uri(address).GetLeftPart(UriPartial.Authority).Replace("[::1]", "127.0.0.1");
    }

    public async Task StopAsync()
    {
        if (app != null) await app.StopAsync();
    }

    public async ValueTask DisposeAsync()
    {
        await StopAsync();
        if (app != null) await app.DisposeAsync();
        app = null;
    }

    /// <summary>Port from "--port N" or the SERVER_PORT environment variable; 0 when unset.</summary>
    public static int PortSetting(string[] args)
    {
        for (var i = 0; i < args.Length; i++)
            if (args[i] == "--port" && i + 1 < args.Length) return int.Parse(args[i + 1]);
        return int.TryParse(Environment.GetEnvironmentVariable("SERVER_PORT"), out var port) ? port : 0;
    }

    public static async Task Main(string[] args)
    {
        await using var server = await StartAsync(PortSetting(args));
        Console.WriteLine($"Listening on {server.BaseUrl}");
        // Ctrl+C and SIGTERM stop the host.
        await server.app.WaitForShutdownAsync();
    }

    static X509Certificate2 CreateCertificate()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var san = new SubjectAlternativeNameBuilder();
        san.AddDnsName("localhost");
        san.AddIpAddress(IPAddress.Loopback);
        request.CertificateExtensions.Add(san.Build());
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
        using var cert = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
    }

    // ---- tokens ----

    /// <summary>Makes every issued access token expired (the client then refreshes).</summary>
    public void ExpireAccessTokens()
    {
        foreach (var t in accessTokens.Values) accessTokens[t.Value] = t with { Expires = DateTimeOffset.UtcNow.AddSeconds(-1) };
    }

    /// <summary>Makes every issued refresh token expired (the refresh grant then answers "Refresh Token expired").</summary>
    public void ExpireRefreshTokens()
    {
        foreach (var t in refreshTokens.Values) refreshTokens[t.Value] = t with { Expires = DateTimeOffset.UtcNow.AddSeconds(-1) };
    }

    JsonObject Issue(long userId)
    {
        var access = new Token(NewTokenValue(), userId, DateTimeOffset.UtcNow.AddMinutes(AccessTokenMinutes));
        var refresh = new Token(NewTokenValue(), userId, DateTimeOffset.UtcNow.Add(RefreshTokenLifetime));
        accessTokens[access.Value] = access;
        refreshTokens[refresh.Value] = refresh;
        return new JsonObject
        {
            ["accessToken"] = access.Value,
            ["refreshToken"] = refresh.Value,
            ["tokenType"] = "Bearer",
            ["expireTimeInMinutes"] = AccessTokenMinutes,
        };
    }

    static string NewTokenValue() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    IResult TokenEndpoint(JsonNode body)
    {
        var grant = (string)body?["grantType"];
        if (grant == "password")
        {
            var name = (string)body["username"];
            var user = Store.Data.Users.FirstOrDefault(u => string.Equals(u.Username, name, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Password != (string)body["password"])
                return Error(400, "Invalid username or password");
            return Results.Json(Issue(user.Id));
        }
        if (grant == "refresh_token")
        {
            var value = (string)body["refreshToken"];
            if (value == null || !refreshTokens.TryGetValue(value, out var token) || token.Expires <= DateTimeOffset.UtcNow)
                return Error(401, "Refresh Token expired");
            refreshTokens.TryRemove(value, out _);
            return Results.Json(Issue(token.UserId));
        }
        return Error(400, "Unsupported grant type");
    }

    /// <summary>
    /// The caller from the bearer token. A token that is unknown or expired answers 401; a missing
    /// token answers 401 when required, else the call runs with no user (the client sends no token
    /// on some calls, see README).
    /// </summary>
    IResult Caller(HttpContext http, bool required, out UserRec user)
    {
        user = null;
        string header = http.Request.Headers.Authorization;
        if (string.IsNullOrEmpty(header))
            return required ? Error(401, "Authorization has been denied for this request.") : null;
        if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
            || !accessTokens.TryGetValue(header[7..].Trim(), out var token) || token.Expires <= DateTimeOffset.UtcNow)
            return Error(401, "Authorization has been denied for this request.");
        user = Store.User(token.UserId);
        return user == null ? Error(401, "Authorization has been denied for this request.") : null;
    }

    /// <summary>Caller check plus the workgroup: unknown group 404, caller not a member 403.</summary>
    IResult Access(HttpContext http, bool required, long groupId, out UserRec user, out GroupRec group)
    {
        group = null;
        var denied = Caller(http, required, out user);
        if (denied != null) return denied;
        group = Store.Group(groupId);
        if (group == null) return Error(404, "Workgroup not found");
        if (user != null && user.Workgroups.All(w => w.Id != groupId)) return Error(403, "User is not a member of the workgroup");
        return null;
    }

    static IResult Error(int status, string message) => Results.Json(new JsonObject { ["message"] = message }, statusCode: status);

    static async Task<JsonNode> Body(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body);
        var text = await reader.ReadToEndAsync();
        if (string.IsNullOrWhiteSpace(text)) return null;
        try { return JsonNode.Parse(text, new JsonNodeOptions { PropertyNameCaseInsensitive = true }); }
        catch (System.Text.Json.JsonException) { return null; }
    }
}
