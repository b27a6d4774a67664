/*
 * Builds and holds the application-wide Autofac container, with chainable extension methods for
 * registering types. Configure registers the background timer action and then runs the
 * DependencyInjector steps, each step passing its result to the next. Each Configure* helper
 * registers one type and returns the same builder, so calls can be chained. Parameters together
 * with the Add overloads builds a constructor parameter list that skips null values.
 * BuildContainer must run before Resolve, ResolveForActiveContainer or ActivityIndicatorManager,
 * since those read the static Container.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autofac;
using Autofac.Core;
using Autofac.Features.AttributeFilters;
using PlatformSDK.Core.BackgroundTimer;
using Jalvenex.Shared.Global_UI;

namespace Jalvenex.Shared.DependencyInjection
{
    public static class Dependency
    {
        /// <summary>
        /// Null until BuildContainer assigns it; the public setter lets callers swap in another
        /// container.
        /// </summary>
        public static IContainer Container { get; set; }

        /// <summary>
        /// Returns a new ContainerBuilder on every read, so two reads give two unrelated builders.
        /// </summary>
        public static ContainerBuilder Builder => new ContainerBuilder();

        /// <summary>
        /// The only member is RealData, and ActiveContainer always reports it.
        /// </summary>
        public enum ContainerType
        {
            RealData
        }

        public static ContainerBuilder Configure(this ContainerBuilder builder)
        {
            builder.RegisterType<BackgroundTimerAction>().As<IBackgroundTimerAction>();

            // The nested calls run innermost first, so view models are registered before
            // infrastructure, networking and services.
            DependencyInjector.ConfigureServices(
                DependencyInjector.ConfigureNetworking(
                    DependencyInjector.ConfigureInfrastructure(
                        DependencyInjector.ConfigureViewModels(builder)
                    )
                )
            );

            return builder;
        }

        public static ContainerBuilder ConfigureType<TImp, TInterface>(this ContainerBuilder builder)
        {
            builder.RegisterType<TImp>().As<TInterface>();
            return builder;
        }

        public static ContainerBuilder ConfigureTypeWithFiltering<TImp, TInterface>(this ContainerBuilder builder)
        {
            // Attribute filtering lets constructor parameters that carry Autofac filter
            // attributes, such as a key filter, choose matching keyed registrations.
            builder.RegisterType<TImp>().As<TInterface>().WithAttributeFiltering();
            return builder;
        }

        public static ContainerBuilder ConfigureType<TImp, TInterface>(this ContainerBuilder builder,
            List<Parameter> parameters)
        {
            builder.RegisterType<TImp>().As<TInterface>().WithParameters(parameters);
            return builder;
        }

        public static ContainerBuilder ConfigureType<T>(this ContainerBuilder builder)
        {
            builder.RegisterType<T>().AsSelf();
            return builder;
        }

        public static ContainerBuilder ConfigureTypeKeyed<TImp, TInterface, TKey>(this ContainerBuilder builder,
            TKey key)
        {
            // The type is registered as TInterface both without a key and under the key, so it
            // resolves either way.
            builder.RegisterType<TImp>().As<TInterface>().Keyed<TInterface>(key);
            return builder;
        }

        public static ContainerBuilder ConfigureTypeKeyed<TType, TKey>(this ContainerBuilder builder, TKey key,
            List<Parameter> parameters)
        {
            // Registered as its own type, both without a key and under the key, and the parameters
            // apply to every instance it creates.
            builder.RegisterType<TType>().AsSelf().Keyed<TType>(key).WithParameters(parameters);
            return builder;
        }

        public static ContainerBuilder ConfigureTypeKeyed<TImp, TInterface, TKey>(this ContainerBuilder builder,
            TKey key, List<Parameter> parameters)
        {
            builder.RegisterType<TImp>().As<TInterface>().Keyed<TInterface>(key).WithParameters(parameters);

            return builder;
        }

        public static ContainerBuilder ConfigureSingleInstance<TImp, TInterface>(this ContainerBuilder builder)
        {
            builder.RegisterType<TImp>().As<TInterface>().SingleInstance();
            return builder;
        }

        public static ContainerBuilder ConfigureSingleInstance<TImp, TInterface>(this ContainerBuilder builder,
            List<Parameter> parameters)
        {
            // A single shared instance is created once, so the parameters take effect only on that
            // first creation.
            builder.RegisterType<TImp>().As<TInterface>().WithParameters(parameters).SingleInstance();
            return builder;
        }

        public static ContainerBuilder ConfigureSingleInstance<T>(this ContainerBuilder builder)
        {
            builder.RegisterType<T>().AsSelf().SingleInstance();
            return builder;
        }

        public static ContainerBuilder ConfigureInstance(this ContainerBuilder builder, object instance)
        {
            builder.RegisterInstance(instance);
            return builder;
        }

        public static ContainerBuilder ConfigureInstance<T>(this ContainerBuilder builder, object instance)
        {
            builder.RegisterInstance(instance).As<T>();
            return builder;
        }

        public static ContainerBuilder ConfigureUIManager<T>(this ContainerBuilder builder)
        {
            // The ActivityIndicatorBase service and T itself share one instance, which
            // ActivityIndicatorManager returns.
            builder.RegisterType<T>().As<ActivityIndicatorBase>().AsSelf().SingleInstance();
            return builder;
        }

        public static void BuildContainer(this ContainerBuilder builder)
        {
            // Calling this again replaces Container, and resolutions then use the new container.
            Container = builder.Build();
        }

        /// <summary>
        /// Gives a new empty list on each read, so Dependency.Parameters.Add(...).Add(...) always
        /// starts from nothing.
        /// </summary>
        public static List<Parameter> Parameters => new List<Parameter>();

        public static List<Parameter> Add(this List<Parameter> parameters, string name, object value)
        {
            // A null value adds nothing, so Autofac fills that constructor parameter as it would
            // without this entry.
            if (value is not null)
            {
                parameters.Add(new NamedParameter(name, value));
            }

            return parameters;
        }

        public static List<Parameter> Add(this List<Parameter> parameters, Type type, object value)
        {
            if (value is not null)
            {
                parameters.Add(new TypedParameter(type, value));
            }

            return parameters;
        }

        public static List<Parameter> Add(this List<Parameter> parameters,
            Func<ParameterInfo, IComponentContext, bool> predicate,
            Func<ParameterInfo, IComponentContext, object> valueAccessor)
        {
            // The resolved parameter is added only when both the predicate and the value accessor
            // are non-null; otherwise the list comes back unchanged.
            if (predicate is not null && valueAccessor is not null)
            {
                parameters.Add(new ResolvedParameter(predicate, valueAccessor));
            }

            return parameters;
        }

        /// <summary>
        /// Resolves on every access; with the single-instance registration from ConfigureUIManager
        /// this returns the same object each time.
        /// </summary>
        public static ActivityIndicatorBase ActivityIndicatorManager => Container.Resolve<ActivityIndicatorBase>();

        public static ContainerType ActiveContainer
        {
            // The getter always returns RealData, and the setter ignores any value it is given.
            get => ContainerType.RealData;
            set { }
        }

        public static T ResolveForActiveContainer<T>(IEnumerable<Parameter> parameters = null)
        {
            // Resolves the service registered under the name "RealData", the enum's ToString
            // result; a service with no registration under that name cannot be resolved this way.
            return parameters == null
                ? Container.ResolveNamed<T>(ActiveContainer.ToString())
                : Container.ResolveNamed<T>(ActiveContainer.ToString(), parameters);
        }

        public static T Resolve<T>(IEnumerable<Parameter> parameters = null)
        {
            // A null parameter list selects the overload that takes no parameters.
            return parameters == null ? Container.Resolve<T>() : Container.Resolve<T>(parameters);
        }
    }
}
