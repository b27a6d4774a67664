namespace PlatformSDK.Core
{
    /// <summary>
    /// A named server the app can talk to: its display name and its root address.
    /// </summary>
    public class Environment
    {
        public string Name { get; }
        public string ServerRoot { get; }

        public Environment(string name, string serverRoot)
        {
            Name = name;
            ServerRoot = serverRoot;
        }
    }
}
