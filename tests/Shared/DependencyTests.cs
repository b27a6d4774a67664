/*
 * Applies the shared layer's container configuration, then adds the platform's part in memory or
 * as no-ops, and checks that each shared interface resolves to its implementation. It also checks
 * that UserSession is one shared instance and that view models with value arguments resolve when
 * given them by name.
 */
using Autofac;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;
using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Client;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.User;
using Jalvenex.Shared.User.Permissions;
using Jalvenex.Shared.User.Session;
using Jalvenex.Shared.UserResponses;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Config;
using Xunit;

namespace Tests.Shared;

// Configure sets process-wide integrators and Flurl settings, so it runs apart from other tests.
[CollectionDefinition(nameof(SharedContainer), DisableParallelization = true)]
public class SharedContainer { }

// The shared layer's own registrations: given what the platform registers (preferences,
// analytics, secure storage), the container builds the session, login, clients and screens.
[Collection(nameof(SharedContainer))]
public class DependencyTests
{
    [Fact]
    public void ConfigureRegistersTheSharedServices()
    {
        var builder = new ContainerBuilder().Configure();
        // Configure leaves these four to the platform; without them, resolving any service that
        // depends on one of them fails.
        builder.RegisterInstance<RuntimeConfigurator>(new MemoryPreferences());
        builder.RegisterType<ConsoleAnalytics>().As<PlatformSDK.Core.Analytics.Analytics>();
        builder.RegisterType<NoUserProperties>().As<SetUserProperty>();
        builder.RegisterType<MemorySecureStorage>().As<SecureStorage>();
        using var container = builder.Build();

        // Two resolves returning the same object: every service shares one session rather than
        // each getting its own.
        Assert.Same(container.Resolve<UserSession>(), container.Resolve<UserSession>());
        Assert.IsType<LoginViewModelImpl>(container.Resolve<LoginViewModel>());
        Assert.IsType<UserServiceFromStorageImp>(container.Resolve<UserServiceJalvenex>());
        Assert.IsType<PermissionsDataSourceImp>(container.Resolve<PermissionsDataSource>());
        Assert.IsType<WorkgroupsListViewModelImp>(container.Resolve<WorkgroupsListViewModel>());
        // NamedParameter matches the constructor parameter by name, so renaming "uniqueId" or
        // "sentiment" in the view model breaks these resolves.
        Assert.IsType<UserResponseViewModelImp>(container.Resolve<UserResponseViewModel>(new NamedParameter("uniqueId", 5L)));
        Assert.Equal(SentimentTab.Negative,
            container.Resolve<CommentStreamViewModel>(new NamedParameter("sentiment", SentimentTab.Negative)).Sentiment);
    }
}
