/*
 * Maps a primary navigation module to the id of its menu item.
 */
using System;
using Jalvenex.Shared.Models.Shared;

namespace Jalvenex.LegacyUI.Droid.Utils.Extensions
{
    public static class ModuleExtensions
    {
        public static int ResourceId(this PrimaryModule module)
        {
            switch (module)
            {
                case PrimaryModule.Cases:
                    return Resource.Id.menu_home;
                case PrimaryModule.CommentStream:
                    return Resource.Id.menu_comment_stream;
                case PrimaryModule.Legal:
                    return Resource.Id.menu_legal;
                case PrimaryModule.Logout:
                    return Resource.Id.menu_logout;
                default:
                    // Every other PrimaryModule value has no menu id and throws, so callers may
                    // pass only the four modules listed.
                    throw new ArgumentException($"No id provided for module: {module}");
            }
        }
    }
}
