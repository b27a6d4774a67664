/*
 * Estimates soft keyboard visibility from layout changes of registered views. Each view keeps the
 * tallest bottom edge seen so far, and the keyboard counts as shown when the current bottom falls
 * below 65% of it. Handlers are called only when that state flips. Views stay referenced in a
 * static dictionary until RemoveObserver.
 */
using System;
using System.Collections.Generic;
using Android.Views;

namespace PlatformSDK.Droid.Utils
{
    public static class KeyboardHelper
    {
        private static readonly double KeyboardFactor = 0.65;
        private static readonly IDictionary<View, KeyboardContext> keyboardRegister =
            new Dictionary<View, KeyboardContext>();

        public static void AddObserver(View view, EventHandler<bool> handler)
        {
            view.LayoutChange += LayoutChange;
            keyboardRegister[view] = new KeyboardContext(handler);
        }
        
        public static void RemoveObserver(View view)
        {
            if (keyboardRegister.ContainsKey(view))
            {
                view.LayoutChange -= LayoutChange;
                keyboardRegister.Remove(view);
            }
        }

        private static void LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            if (sender is View view)
            {
                var context = keyboardRegister[view];
                var handler = context.VisibilityHandler;
                var height = context.ViewMaxHeight;
                if (e.Bottom > height)
                {
                    context.ViewMaxHeight = e.Bottom;
                }
                // Example: with a tallest bottom of 2000, a bottom of 1200 gives 0.6, below 0.65,
                // so visible; a bottom of 1400 gives 0.7, so hidden.
                var visible = (double) e.Bottom / context.ViewMaxHeight < KeyboardFactor;
                // Visible starts false, so no call is made until the keyboard first appears.
                if (context.Visible != visible)
                {
                    context.Visible = visible;
                    handler(view, visible);
                }
            }
        }

        private class KeyboardContext
        {        
            public KeyboardContext(EventHandler<bool> visibilityHandler){
                VisibilityHandler = visibilityHandler;
            }
            public EventHandler<bool> VisibilityHandler { get; }
            public int ViewMaxHeight { get; set; }
            public bool Visible { get; set; }
        }
    }
}
