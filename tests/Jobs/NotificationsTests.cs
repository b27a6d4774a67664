/*
 * Runs the whole push path against a stub server and the started app process: log in and pick a
 * workgroup, then check in turn the server's push registrations, the Realm store, the message
 * hub's counts, the notification manager's posted notifications and, after a tap, the store again.
 * The hub subscriptions come before any delivery so every count update is recorded. The steps
 * depend on order: opening a notification changes the store and the count that the later asserts
 * expect.
 */
using Android.Host;
using Easy.MessageHub;
using Firebase.Iid;
using Jalvenex.LegacyUI.Droid.Shell;
using Jalvenex.Shared.Cases.Notifications;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Services;
using PlatformSDK.Core.Notifications;
using Xunit;
using R = _Microsoft.Android.Resource.Designer.Resource;

namespace Tests.Jobs;

// Push notifications from the start: registration after login, case notifications delivered by the
// host, stored, counted and shown (a malformed one dropped), one opened, and deregistration on logout.
[Collection(nameof(Tests.Shared.SharedContainer))]
public class NotificationsTests
{
    [Fact]
    public async Task Login_registers_a_case_notification_is_stored_counted_shown_and_opened_logout_deregisters()
    {
        await using var server = await Server.StubServer.StartAsync(0);
        var app = Tests.Start.AppProcess.Start();
        AppDriver.StartShellLoggedOut();
        AppDriver.LogIn(server.BaseUrl);
        AppDriver.PickClient("Northwind Retail");

        var instance = Dependency.Resolve<AppInstanceService>();
        // Registration follows login and the client pick asynchronously, so this waits for exactly
        // one server registration and the instance flag together.
        AppDriver.WaitFor(() => server.Store.Push.Count == 1 && instance.FBInstanceIdRegistered);
        var registration = server.Store.Push.Values.Single();
        // The clientId metadata "10" is the workgroup picked above, and the user id 1 is the
        // logged-in user on the stub server.
        Assert.Equal((1L, instance.DeviceId, FirebaseInstanceId.Instance.Token, "10"), (registration.UserId, registration.AppInstanceId, registration.DeviceToken, (string?)registration.Metadata?["clientId"]));
        Assert.True(Dependency.Resolve<NotificationService>().Active);

        // Subscribed before delivery; otherwise the first updates would be missed and counts would
        // not read 1, 2.
        var hub = Dependency.Resolve<IMessageHub>();
        var counts = new List<int>();
        var opened = new List<Notification>();
        hub.Subscribe<NotificationsUpdatedMessage>(m => counts.Add(m.NotificationsCount));
        hub.Subscribe<NotificationOpenedMessage>(m => opened.Add(m.Notification));
        // Delivered by the host as Android does, to the app's messaging service; the payload with no type is dropped.
        await Launcher.DeliverPush("Case 1002 updated", "Status changed", new CaseNotificationPayload("1002", "p-7", "42"));
        await Launcher.DeliverPush("Case 1003 updated", "Comment added", new CaseNotificationPayload("1003", "p-7", "42"));
        await Launcher.DeliverPush("Broken", "No type", new Dictionary<string, string> { ["caseId"] = "1004" });

        var realm = Realms.Realm.GetInstance(Jalvenex.Shared.Constants.Realm.Configuration);
        // Only two records: the typeless payload stored nothing. Sorted by case id, since the
        // store's order is not asserted.
        Assert.Equal(new[] { (1002L, "p-7", 42L), (1003L, "p-7", 42L) },
            realm.All<CaseNotificationFinal>().ToList().Select(n => (n.CaseId, n.PartitionId, n.TenantId)).OrderBy(n => n.CaseId));
        Assert.Equal(new[] { 1, 2 }, counts);
        var posted = ((global::Android.App.NotificationManager)app.GetSystemService(global::Android.Content.Context.NotificationService)!).Posted;
        // Posted notifications are keyed by case id, one per stored notification.
        Assert.Equal(new[] { 1002, 1003 }, posted.Keys.OrderBy(id => id));
        var shown = posted[1002];
        Assert.Equal(("Case 1002 updated", "Status changed", typeof(ShellActivity), "1002"),
            (shown.Title, shown.Text, shown.ContentIntent!.Intent!.ComponentType, shown.ContentIntent.Intent.GetStringExtra("caseId")));

        // Tapped: the system sends its intent, which the shell (single top, on top) gets as a new intent.
        shown.ContentIntent.Send();
        // The third count message comes from opening the notification.
        AppDriver.WaitFor(() => counts.Count == 3);
        Assert.Equal(1002, ((CaseNotification)opened.Single()).CaseId);
        // Opening 1002 removes it from the store, so the count drops from 2 to 1.
        Assert.Equal(1003L, realm.All<CaseNotificationFinal>().ToList().Single().CaseId);
        Assert.Equal(new[] { 1, 2, 1 }, counts);

        AppDriver.LogOut();
        // Logout deregisters: the server's registrations empty and the instance flag clears.
        AppDriver.WaitFor(() => server.Store.Push.Count == 0 && !instance.FBInstanceIdRegistered);
    }
}
