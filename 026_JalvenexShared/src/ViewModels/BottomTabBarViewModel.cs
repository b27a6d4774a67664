/*
 * Declares the bottom tab bar model. Each emission of Tabs is a complete list of primary modules.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;

using Jalvenex.Shared.Global_UI;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;


namespace Jalvenex.Shared.ViewModels
{
    public interface BottomTabBarViewModel
    {
        IObservable<List<PrimaryModule>> Tabs { get; }
    }
}
