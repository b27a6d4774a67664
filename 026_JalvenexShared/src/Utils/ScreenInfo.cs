/*
 * Pairs a screen type with an optional dictionary of values for that screen.
 */
using System.Collections.Generic;

namespace Jalvenex.Shared.Utils
{
    public class ScreenInfo
    {
        public ScreenType ScreenType { get; }
        public Dictionary<string, object> Bundle { get; }

        /// <summary>
        /// Bundle stays null with this constructor.
        /// </summary>
        public ScreenInfo(ScreenType screenType)
        {
            ScreenType = screenType;
        }

        public ScreenInfo(ScreenType screenType, Dictionary<string, object> bundle)
        {
            ScreenType = screenType;
            Bundle = bundle;
        }
    }
}
