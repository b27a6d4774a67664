/*
 * Publishes the bottom tab list, rebuilt from the module list carried by each authorized-session
 * message. Only modules in the Primary section are kept. A missing or differently typed payload
 * yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;

using Jalvenex.Shared.Models.Shared;

using Easy.MessageHub;

namespace Jalvenex.Shared.ViewModels;

public class BottomTabBarViewModelImp : BottomTabBarViewModel
{
    /// <summary>
    /// A plain Subject, so a subscriber attaching after an authorization sees nothing until the
    /// next one.
    /// </summary>
    private readonly Subject<List<PrimaryModule>> menuData = new Subject<List<PrimaryModule>>();

    public BottomTabBarViewModelImp(IMessageHub messageHub)
    {
        // Other session events, such as logout, leave the published tabs unchanged.
        messageHub.Subscribe<User.Session.UserSessionMessage>(message =>
        {
            if (message.Event == User.Session.UserSessionEvent.Authorized)
            {
                UpdateMenuData(message.Extras as List<PrimaryModule>);
            }
        });
    }

    public IObservable<List<PrimaryModule>> Tabs => menuData.AsObservable();

    void UpdateMenuData(List<PrimaryModule> modules)
    {
        List<PrimaryModule> modulesData = new List<PrimaryModule>();

        if (modules != null)
        {
            // Filter modules to only include those that belong to the Primary section
            IEnumerable<PrimaryModule> primaryModules = modules.Where(m => m.Section() == MenuSection.Primary);
            modulesData.AddRange(primaryModules);
        }

        // Emits even when the list is empty, which clears the tabs.
        menuData.OnNext(modulesData);
    }
}
