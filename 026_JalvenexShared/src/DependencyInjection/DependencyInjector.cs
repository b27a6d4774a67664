/*
 * Builds the app's Autofac registrations through chainable ContainerBuilder extensions that cover
 * infrastructure, networking, services, schedulers and view models, and offers static helpers that
 * resolve from the built container. ConfigureInfrastructure also sets the static service locator
 * and feature integrators, and ConfigureNetworking sets Flurl's global serializer, HTTP client
 * factory and auth header hook. Many services receive two delegates instead of values,
 * GetUserWorkgroupId and ErrorFrontController.HandleError, so the workgroup is read from the
 * singleton UserSession each time a service calls it. Make, GetUserWorkgroupId, AppendAuthHeader
 * and the scheduler properties resolve from the container, so they only work after it has been
 * built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Feature.Cases;
using Feature.Cases.Assignees.Services;
using Feature.Cases.Assignees.ViewModels;
using Feature.Cases.Comments.Services;
using Feature.Cases.Comments.ViewModels;
using Feature.Cases.CreateCase;
using Feature.Cases.CreateCase.Services;
using Feature.Cases.Details.Services;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.Events.Services;
using Feature.Cases.Events.ViewModels;
using Feature.Cases.Integration;
using Feature.Cases.List.Services;
using Feature.Cases.List.ViewModels;
using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Client;
using Jalvenex.Shared.Constants;
using Jalvenex.Shared.Debug;
using Jalvenex.Shared.Notifications;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.UserResponses;
using Jalvenex.Shared.Utils;
using Jalvenex.Shared.ViewModels;
using PlatformSDK.Core.Utils;
using PlatformSDK.Core.ServiceLocation;
using PlatformSDK.Core.Notifications;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Debug;
using PlatformSDK.Core.Persistence;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.OptionSelection;
using FilterServiceImp = Feature.CommentsStream.Filter.Services.FilterServiceImp;
using Flurl.Http.Configuration;
using Flurl.Http;
using System.ComponentModel;
using Autofac;
using Autofac.Core;
using Autofac.Core.Registration;
using Feature.CommentsStream;
using CommentStreamPermissionsProvider = Feature.CommentsStream.Permissions.CommentsStreamPermissionsProvider;
using CasesPermissionsProvider = Feature.Cases.Permissions.CasesPermissionsProvider;
using CommentsStreamPermissionsProvider = Feature.CommentsStream.Permissions.CommentsStreamPermissionsProvider;
using Feature.CommentsStream.Permissions;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.List.Services;
using Feature.CommentsStream.List.ViewModels;
using Feature.CommentsStream.Filter.Services;
using Feature.CommentsStream.Filter.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NodaTime;
using Realms;

using Jalvenex.Shared.User.Session;
using Jalvenex.Shared.Interfaces;

using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.Filter.ViewModels.Projects;

using Jalvenex.Shared.User;
using Flurl;
using Jalvenex.Shared.User.Permissions;

using Jalvenex.Shared.DependencyInjection;
using PlatformSDK.Core.Services;
using Jalvenex.Shared.Cases;
using Jalvenex.Shared.CommentStream;

namespace Jalvenex.Shared.DependencyInjection
{
    /// <summary>
    /// Static so that every registration method can be called as an extension on ContainerBuilder
    /// and chained.
    /// </summary>
    public static class DependencyInjector
    {
        /// <summary>
        /// Thin wrapper over Dependency.Resolve; parameters defaults to null when the caller has no
        /// constructor overrides.
        /// </summary>
        public static T Make<T>(IEnumerable<Parameter> parameters = null)
        {
            return Dependency.Resolve<T>(parameters);
        }

        /// <summary>
        /// Besides registering types, this assigns three static singletons, so calling it again
        /// replaces those instances even before any container is built.
        /// </summary>
        public static ContainerBuilder ConfigureInfrastructure(this ContainerBuilder builder)
        {
            ServiceLocator.Instance = new JalvenexServiceLocator();
            CasesIntegrator.Instance = new JalvenexCasesIntegrator();
            CommentStreamIntegrator.Instance = new JalvenexCommentStreamIntegrator();

            // Registered without SingleInstance, so each resolution calls Realm.GetInstance with
            // the shared configuration.
            builder.Register(_ => Realms.Realm.GetInstance(Constants.Realm.Configuration));
            // UserSession is a single shared instance, which is what lets GetUserWorkgroupId read
            // the same session from anywhere.
            builder.RegisterType<UserSessionImp>().As<UserSession>().SingleInstance();
            builder.RegisterType<AnalyticsBuilderImp>().As<AnalyticsBuilder>().SingleInstance();
            builder.RegisterType<Easy.MessageHub.MessageHub>().As<Easy.MessageHub.IMessageHub>().SingleInstance();
            // The existing SystemClock instance is registered as IClock, so every consumer gets
            // the same clock object.
            builder.RegisterInstance<IClock>(SystemClock.Instance);
            builder.RegisterType<NotificationServiceImp>().As<NotificationService>().SingleInstance();
            builder.RegisterType<NotificationFacadeImp>().As<NotificationFacade>().SingleInstance();
            // The Realm configuration and singleton id are passed as named constructor parameters,
            // and the wrapper is kept as one instance.
            builder.RegisterType<RealmWrapperImp>().As<RealmWrapper>().WithParameters(Dependency.Parameters
                .Add("config", Constants.Realm.Configuration)
                .Add("singletonId", Constants.Realm.Defaults.SingletonId)
            ).SingleInstance();

            // These three have no SingleInstance, so Autofac's default gives a new instance per
            // dependency.
            builder.RegisterType<ExceptionMapper>().As<IExceptionMapper>();
            // Links the platform's simulated-error hook to ChaosMonkey through MockErrorProvider.
            builder.RegisterType<MockErrorProvider>().As<IMockErrorProvider>();
            builder.RegisterType<NotificationPersisterRealm>().As<NotificationPersister>();

            return builder;
        }

        /// <summary>
        /// Flurl settings here are global, so they affect every Flurl request in the process, not
        /// only services from this container.
        /// </summary>
        public static ContainerBuilder ConfigureNetworking(this ContainerBuilder builder)
        {
            FlurlHttp.Configure(settings =>
            {
                // The shared DebugPresetRemotes settings object is changed in place; each time
                // this lambda runs it adds another IsoDateTimeConverter to the same converter
                // list.
                var jsonSerializerSettings = DebugPresetRemotes.Json.SerializerSettings;
                // AssumeUniversal reads date strings that have no offset as UTC, and the invariant
                // culture keeps parsing the same on any device locale.
                jsonSerializerSettings.Converters.Add(new IsoDateTimeConverter
                {
                    Culture = CultureInfo.InvariantCulture,
                    DateTimeStyles = DateTimeStyles.AssumeUniversal,
                });
                settings.JsonSerializer = new NewtonsoftJsonSerializer(jsonSerializerSettings);
                // Makes Flurl obtain its message handler from the container through
                // CustomHttpClientFactory rather than building its own.
                settings.HttpClientFactory = new CustomHttpClientFactory();
            });

            Dependency.ConfigureType<ConnectionStateListener>(builder);
            Dependency.ConfigureSingleInstance<NetworkConnectionImp, NetworkConnection>(builder);
            Dependency.ConfigureSingleInstance<ReachabilityListener>(builder);
            // The method group is cast to Func<IFlurlRequest, Task> so it can be passed as the
            // named appendAuthHeader parameter; RestApiServiceImp receives the delegate, not a
            // token.
            Dependency.ConfigureType<RestApiServiceImp, RestApiService>(builder, Dependency.Parameters
                .Add("appendAuthHeader", (Func<IFlurlRequest, Task>)AppendAuthHeader)
            );
            Dependency.ConfigureType<RestApiClientImp, RestApiClient>(builder);

            return builder;
        }

        public static IAuthClient AuthClient { get; set; }

        /// <summary>
        /// Runs for each request handed the delegate: it resolves SurveyManagementAuthProxy, awaits
        /// a fresh access token and sets it as the Bearer authorization header; a failure while
        /// getting the token propagates to the request's caller.
        /// </summary>
        public static async Task AppendAuthHeader(IFlurlRequest request)
        {
            var token = await DependencyInjector.Make<SurveyManagementAuthProxy>().GetAccessTokenAsync();
            request.WithOAuthBearerToken(token);
        }

        /// <summary>
        /// Most services get the same pair of named delegates, the workgroup getter and
        /// ErrorFrontController.HandleError; a new service that needs either must add it the same
        /// way, because the parameter names must match its constructor.
        /// </summary>
        public static ContainerBuilder ConfigureServices(this ContainerBuilder builder)
        {
            // No lifetime is set here, so each dependency gets its own AuthManager.
            builder.RegisterType<AuthManagerImp>().As<AuthManager>();

            builder.RegisterType<PermissionsDataSourceImp>().As<PermissionsDataSource>();

            builder.RegisterType<CaseEventsDataSourceImp>().As<CaseEventsDataSource>();

            // The Imp type is configured with parameters first and then exposed as
            // CreateCaseService.
            builder.RegisterType<CreateCaseServiceImp>().WithParameters(Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            ).As<CreateCaseService>();

            Dependency.ConfigureType<PreferencesServiceImp, PreferencesService>(builder);
            Dependency.ConfigureType<SharedPreferencesImp, SharedPreferences>(builder);
            Dependency.ConfigureType<SendFeedbackServiceImp, SendFeedbackService>(builder);
            Dependency.ConfigureType<WebBrowserServiceImp, WebBrowserService>(builder);
            Dependency.ConfigureType<VersionServiceImp, VersionService>(builder);

            // Comment-stream services are registered in the middle of this chain and return the
            // same builder.
            builder.RegisterCommentStreamServices();

            Dependency.ConfigureType<CaseCommentsServiceImp, CaseCommentsService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<CaseEventsServiceImp, CaseEventsService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<CaseAssigneesServiceImp, CaseAssigneesService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<ResponseServiceImp, ResponseService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<CaseListServiceImp, CaseListService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<CaseListConfigurationServiceImp, CaseListConfigurationService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<CaseStatusCountServiceJalvenexImp, CaseStatusCountServiceJalvenex>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            // Login and user services receive only the error handler, with no workgroup getter.
            Dependency.ConfigureType<LoginServiceImp, LoginService>(builder, Dependency.Parameters
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            Dependency.ConfigureType<UserServiceFromStorageImp, UserServiceJalvenex>(builder, Dependency.Parameters
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
            // PermissionsDataSourceImp is also registered as PermissionsDataSource above; here it
            // is exposed as both permission provider interfaces as separate registrations.
            Dependency.ConfigureType<PermissionsDataSourceImp, CommentsStreamPermissionsProvider>(builder);
            Dependency.ConfigureType<PermissionsDataSourceImp, CasesPermissionsProvider>(builder);
            Dependency.ConfigureType<NotificationRegistrationServiceImp, NotificationRegistrationService>(builder);

            // The last registration's return value is the method's result, so any registration
            // added after it must go above this line or the method must return builder explicitly.
            return Dependency.ConfigureType<CaseDetailsServiceImp, CaseDetailsService>(builder, Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            );
        }

        public static ContainerBuilder RegisterCommentStreamServices(this ContainerBuilder builder)
        {
            // Registered AsSelf so that the CustomerFeedbackService registration below can point the
            // interface at it; to use the static mock, change only the type resolved there.
            builder.RegisterType<CustomerFeedbackServiceImp>()
                .WithParameters(Dependency.Parameters
                    .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                    .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
                ).AsSelf();

            // Registered but not bound to any interface, so it is only used if something resolves
            // it by its concrete type.
            builder.RegisterType<CustomerFeedbackServiceMockStatic>().AsSelf();

            // Resolving CustomerFeedbackService goes through the Imp registration above and takes
            // its parameters and default per-dependency lifetime.
            builder.Register<CustomerFeedbackService>(c => c.Resolve<CustomerFeedbackServiceImp>());

            builder.RegisterType<FilterServiceImp>().WithParameters(Dependency.Parameters
                .Add("getUserWorkgroupId", (Func<long>)GetUserWorkgroupId)
                .Add("errorHandler", (Func<IFlurlRequest, Exception, Task>)ErrorFrontController.HandleError)
            ).As<FilterService>();

            // One shared CommentStreamDataSource, so every comment-stream consumer sees the same
            // data-source state.
            Dependency.ConfigureSingleInstance<CommentStreamDataSourceImp, CommentStreamDataSource>(builder);

            return builder;
        }

        /// <summary>
        /// Resolves UserSession on every call, so services get the workgroup current at that
        /// moment; it fails if called before the container is built.
        /// </summary>
        public static long GetUserWorkgroupId()
        {
            return Dependency.Resolve<UserSession>().WorkgroupId;
        }

        /// <summary>
        /// Shortcuts to obtain the schedulers registered in the dependency injection container.
        /// </summary>
        public static IScheduler MainScheduler => Dependency.Container.ResolveNamed<IScheduler>("main");
        /// <summary>
        /// Resolved by name on each access; if ConfigureBackgroundScheduler was not called before
        /// the build, Autofac throws because no "background" service is registered.
        /// </summary>
        public static IScheduler BackgroundScheduler => Dependency.Container.ResolveNamed<IScheduler>("background");

        /// <summary>
        /// The same instance goes to the container under "main" and to UnitTestingShim's observe
        /// factory, so both use one scheduler.
        /// </summary>
        public static ContainerBuilder ConfigureMainScheduler(this ContainerBuilder builder, IScheduler instance)
        {
            builder.RegisterInstance(instance).Named<IScheduler>("main");
            UnitTestingShim.ObserveSchedulerFactory = () => instance;
            return builder;
        }

        /// <summary>
        /// As with the main scheduler, the instance is shared by the "background" registration and
        /// the shim's subscribe factory.
        /// </summary>
        public static ContainerBuilder ConfigureBackgroundScheduler(this ContainerBuilder builder, IScheduler instance)
        {
            builder.RegisterInstance(instance).Named<IScheduler>("background");
            UnitTestingShim.SubscribeSchedulerFactory = () => instance;
            return builder;
        }

        /// <summary>
        /// Plugged into Flurl in ConfigureNetworking; only the message handler creation is
        /// overridden.
        /// </summary>
        public class CustomHttpClientFactory : DefaultHttpClientFactory
        {
            /// <summary>
            /// The handler comes from the container through Make, so how HttpClientHandler is
            /// resolved decides the handler every Flurl client uses.
            /// </summary>
            public override System.Net.Http.HttpMessageHandler CreateMessageHandler()
            {
                return DependencyInjector.Make<HttpClientHandler>();
            }
        }

        /// <summary>
        /// Each helper returns the same builder, so the chain order only matters where
        /// registrations of one service type override each other.
        /// </summary>
        public static ContainerBuilder ConfigureViewModels(this ContainerBuilder builder)
        {
            return builder
                .CommonViewModels()
                .NavigationViewModels()
                .LoginViewModels()
                .ClientsListViewModels()
                .CasesListViewModels()
                .CaseDetailsViewModels()
                .CreateCaseViewModels()
                .UserResponseViewModels()
                .AssigneesViewModels()
                .RegisterCaseCommentsViewModels()
                .RegisterCommentStreamViewModels();
        }

        /// <summary>
        /// Returns the builder unchanged and registers nothing.
        /// </summary>
        private static ContainerBuilder CommonViewModels(this ContainerBuilder builder)
        {
            return builder;
        }

        /// <summary>
        /// Menu and tab bar view models are single instances, so their state is shared across every
        /// screen that resolves them.
        /// </summary>
        private static ContainerBuilder NavigationViewModels(this ContainerBuilder builder)
        {
            builder.RegisterType<MenuViewModelImp>().As<MenuViewModel>().SingleInstance();
            builder.RegisterType<BottomTabBarViewModelImp>().As<BottomTabBarViewModel>().SingleInstance();

            return builder;
        }

        private static ContainerBuilder LoginViewModels(this ContainerBuilder builder)
        {
            return Dependency.ConfigureType<LoginViewModelImpl, LoginViewModel>(builder);
        }

        /// <summary>
        /// The clients data source is registered alongside the workgroups list view model that is
        /// built from this section.
        /// </summary>
        private static ContainerBuilder ClientsListViewModels(this ContainerBuilder builder)
        {
            builder.RegisterType<ClientsDataSourceImp>().As<ClientsDataSource>();
            return Dependency.ConfigureType<WorkgroupsListViewModelImp, WorkgroupsListViewModel>(builder);
        }

        private static ContainerBuilder CasesListViewModels(this ContainerBuilder builder)
        {
            builder.RegisterType<CaseStatusesDataSourceImp>().As<StatusesDataSource>();
            builder.RegisterType<CasesDataSourceImp>().As<CasesDataSource>();

            return Dependency.ConfigureType<CaseListsContainerViewModelImp, CaseListsContainerViewModel>(builder);
        }

        private static ContainerBuilder CaseDetailsViewModels(this ContainerBuilder builder)
        {
            builder.RegisterType<CaseHistoryViewModelImp>().As<CaseHistoryViewModel>();
            // PropertiesDataSource is kept as one instance while CaseHistoryViewModel gets a new
            // one per dependency.
            builder.RegisterType<PropertiesDataSourceImp>().As<PropertiesDataSource>().SingleInstance();

            return Dependency.ConfigureType<CaseDetailsViewModelImp, CaseDetailsViewModel>(builder);
        }

        private static ContainerBuilder CreateCaseViewModels(this ContainerBuilder builder)
        {
            return Dependency.ConfigureType<CreateCaseViewModelImp, CreateCaseViewModel>(builder);
        }

        /// <summary>
        /// The observable is created once at registration and shared by every CommentsDataSource;
        /// Observable.FromAsync is cold, so each subscription runs the lookup again and gets the
        /// current user.
        /// </summary>
        private static ContainerBuilder RegisterCaseCommentsViewModels(this ContainerBuilder builder)
        {
            var userObservable = 
                Observable.FromAsync(async () =>
                {
                    // Resolves the user service inside the lambda, so the lookup happens at
                    // subscription time, after the container exists.
                    var user = await Dependency.Resolve<UserServiceJalvenex>().CurrentUserAsync(false);
                    // Only Id and DisplayName are copied into the comments feature's own User
                    // type; a null user would throw here and reach subscribers as an error.
                    return new Feature.Cases.Comments.Serializable.User { Id = user.Id, DisplayName = user.DisplayName };
                });

            // The shared observable is supplied by the constructor parameter name
            // "userObservable", so renaming that parameter breaks resolution.
            builder.RegisterType<CommentsDataSourceImp>().As<CommentsDataSource>().WithParameter("userObservable", userObservable);

            Dependency.ConfigureType<SendEmailViewModelImp, SendEmailViewModel>(builder);
            Dependency.ConfigureType<CommentsViewModelImp, CommentsViewModel>(builder);

            return builder;
        }

        /// <summary>
        /// All five comment-stream view models are registered through Dependency.ConfigureType with
        /// no extra parameters.
        /// </summary>
        private static ContainerBuilder RegisterCommentStreamViewModels(this ContainerBuilder builder)
        {
            Dependency.ConfigureType<CommentStreamFilterViewModelImp, CommentStreamFilterViewModel>(builder);
            Dependency.ConfigureType<ProjectsViewModelImp, ProjectsViewModel>(builder);
            Dependency.ConfigureType<ChannelsViewModelImp, ChannelsViewModel>(builder);
            Dependency.ConfigureType<CommentStreamViewModelImp, CommentStreamViewModel>(builder);
            Dependency.ConfigureType<CommentStreamContainerViewModelImp, CommentStreamContainerViewModel>(builder);

            return builder;
        }

        /// <summary>
        /// Registers the response data source together with the view model that uses it.
        /// </summary>
        private static ContainerBuilder UserResponseViewModels(this ContainerBuilder builder)
        {
            builder.RegisterType<ResponseDataSourceImp>().As<ResponseDataSource>();
            Dependency.ConfigureType<UserResponseViewModelImp, UserResponseViewModel>(builder);

            return builder;
        }

        /// <summary>
        /// Registers the assignees data source together with its view model.
        /// </summary>
        private static ContainerBuilder AssigneesViewModels(this ContainerBuilder builder)
        {
            builder.RegisterType<CaseAssigneesDataSourceImp>().As<CaseAssigneesDataSource>();
            Dependency.ConfigureType<CaseAssigneesViewModelImp, CaseAssigneesViewModel>(builder);

            return builder;
        }

        /// <summary>
        /// Built directly with new rather than through the container; selectedIndex defaults to -1
        /// and null is passed for the constructor's final argument.
        /// </summary>
        public static OptionSelectionViewModel MakeOptionSelectionViewModel<T>(
            T key,
            string[] options,
            bool allowsMultipleSelection,
            OptionSelectionDelegate<T> selectionDelegate,
            string title,
            int selectedIndex = -1
        ) => new OptionSelectionViewModelImp<T>(key, options, allowsMultipleSelection, selectionDelegate, title, selectedIndex, null);
        /// <summary>
        /// Overload that hands a prepared OptionSelectionParameters object straight to the
        /// constructor.
        /// </summary>
        public static OptionSelectionViewModel MakeOptionSelectionViewModel<T>(
            OptionSelectionParameters<T> parameters
        ) => new OptionSelectionViewModelImp<T>(parameters);
    }
}
