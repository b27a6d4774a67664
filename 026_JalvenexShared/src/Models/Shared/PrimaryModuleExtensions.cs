/*
 * Maps each PrimaryModule to its navigation bar item, drawer menu item, titles, UI test identifier
 * and menu section through switch expressions. Every mapping throws ArgumentException for a module
 * it does not list, and the lists differ per mapping, so adding a module means updating each
 * switch it must appear in.
 */
using System;
using Jalvenex.Shared.Contracts;
using Jalvenex.Shared.Cases;

namespace Jalvenex.Shared.Models.Shared
{
    public static class PrimaryModuleExtensions
    {
        /// <summary>
        /// Fixed to CommentStream, which every mapping below accepts.
        /// </summary>
        public static PrimaryModule DefaultStartupPrimaryModule => PrimaryModule.CommentStream;

        /// <summary>
        /// Only Cases and CommentStream have bar items; Legal and Logout throw here, while
        /// ToDrawerMenuItem accepts all four listed modules.
        /// </summary>
        public static NavigationBarItem ToNavigationBarItem(this PrimaryModule screen)
        {
            return screen switch
            {
                PrimaryModule.Cases => NavigationBarItem.Cases,
                PrimaryModule.CommentStream => NavigationBarItem.CommentStream,
                _ => throw new ArgumentException($"No {typeof(NavigationBarItem)} defined for {typeof(PrimaryModule)}={screen}")
            };
        }

        public static DrawerMenuItem ToDrawerMenuItem(this PrimaryModule screen)
        {
            return screen switch
            {
                PrimaryModule.Logout => DrawerMenuItem.Logout,
                PrimaryModule.Legal => DrawerMenuItem.Legal,
                PrimaryModule.Cases => DrawerMenuItem.Cases,
                PrimaryModule.CommentStream => DrawerMenuItem.CommentStream,
                _ => throw new ArgumentException($"No {typeof(DrawerMenuItem)} defined for {typeof(PrimaryModule)}={screen}")
            };
        }

        public static string Title(this PrimaryModule screen)
        {
            return screen switch
            {
                PrimaryModule.Cases => Strings.CasesShort,
                PrimaryModule.CommentStream => Strings.Comments,
                PrimaryModule.Legal => Strings.Legal,
                PrimaryModule.Logout => Strings.Logout,
                _ => throw new ArgumentException($"{screen} is not supported")
            };
        }

        /// <summary>
        /// Unlike Title, Legal is not listed, so Legal.TabTitle() throws while Legal.Title()
        /// returns Strings.Legal.
        /// </summary>
        public static string TabTitle(this PrimaryModule screen)
        {
            return screen switch
            {
                PrimaryModule.Cases => Strings.CasesShort,
                PrimaryModule.CommentStream => Strings.Comments,
                PrimaryModule.Logout => Strings.Logout,
                _ => throw new ArgumentException($"{screen} is not supported")
            };
        }

        /// <summary>
        /// Cases maps to "menu_home", not to a name built from the module.
        /// </summary>
        public static string AccessibilityIdentifier(this PrimaryModule screen)
        {
            return screen switch
            {
                PrimaryModule.Cases => "menu_home",
                PrimaryModule.CommentStream => "menu_comment_stream",
                PrimaryModule.Legal => "menu_legal",
                PrimaryModule.Logout => "menu_logout",
                _ => throw new ArgumentException($"{screen} is not supported")
            };
        }
        
        public static void SendMenuTapEvent(this PrimaryModule screen)
        {
        }

        /// <summary>
        /// Cases and CommentStream share MenuSection.Primary; Legal and Logout each get their own
        /// section.
        /// </summary>
        public static MenuSection Section(this PrimaryModule screen)
        {
            return screen switch
            {
                PrimaryModule.Cases => MenuSection.Primary,
                PrimaryModule.CommentStream => MenuSection.Primary,
                PrimaryModule.Legal => MenuSection.Legal,
                PrimaryModule.Logout => MenuSection.Logout,
                _ => throw new ArgumentException($"{screen} is not supported")
            };
        }
    }
}
