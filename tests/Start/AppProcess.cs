using Android.Host;
using Autofac;
using Jalvenex.Shared.DependencyInjection;

namespace Tests.Start;

/// <summary>The app as the host runs it: started once for the test process (as Android starts an
/// application once per process). Other tests swap the process-wide container; the app's is put
/// back before each use.</summary>
static class AppProcess
{
    static IContainer? container;
    static (Feature.Cases.Integration.CasesIntegrator, Feature.Cases.Droid.Integration.CasesResourcesIntegrator)? integrators;

    public static global::Android.App.Application Start()
    {
        KotlinModule.KotlinSide.Register();
        var app = Launcher.StartApplication();
        container ??= Dependency.Container;
        Dependency.Container = container;
        // Unit tests swap the process-wide cases integrators too; the app's are put back.
        integrators ??= (Feature.Cases.Integration.CasesIntegrator.Instance, Feature.Cases.Droid.Integration.CasesResourcesIntegrator.Instance);
        (Feature.Cases.Integration.CasesIntegrator.Instance, Feature.Cases.Droid.Integration.CasesResourcesIntegrator.Instance) = integrators.Value;
        return app;
    }
}
