// Stand-in for Mono.Android's Android.Content.Context (continued): resources and shared
// preferences of the app.
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context
    {
        /// <summary>The app's resources (one set for the process, read from the copied Resources/ trees).</summary>
        public virtual Resources Resources => Resources.App;

        /// <summary>The preferences file of that name; the same object for every context.</summary>
        public virtual ISharedPreferences? GetSharedPreferences(string? name, FileCreationMode mode) =>
            SharedPreferencesFile.Open(name ?? string.Empty);

        public virtual bool DeleteSharedPreferences(string? name) => SharedPreferencesFile.Delete(name ?? string.Empty);
    }
}
