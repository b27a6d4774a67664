/*
 * Process-wide entry point for the glue layer. Initialize must run once before any view model is
 * requested. It hands the factory function and the on-cleared callback to GlueNative.Instance,
 * stores the setup, builds the creator from it, and then lets the setup fill its registrars.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Glue.Droid.ViewModels;
using Glue.Setup;
using Glue.ViewModels;
using GlueToolsBinding;
using Java.Util;
using Kotlin.Jvm.Functions;

namespace Glue
{
    public class Glue
    {
        public static Glue Instance { get; } = new Glue();

        #region Setup
        private void InitializeAndroid() {
            GlueNative.Instance.RegisterGlueViewModelFactoryFunction(new GlueViewModelFactoryFunction());
            GlueNative.Instance.GlueViewModelOnClearedCallback = new GlueViewModelOnClearedCallback();
        }

        public IGlueSetup Setup { get; private set; }
        public IGluedViewModelsCreator GluedViewModelsCreator { get; private set; }

        public void Initialize(IGlueSetup glueSetup)
        {
            InitializeNative();
            Setup = glueSetup;
            GluedViewModelsCreator = new GluedViewModelsCreator(Setup);
            // This can run after the creator is built because the creator keeps the same registrar
            // objects that Register now fills.
            Setup.Register();
        }

        private void InitializeNative()
        {
            InitializeAndroid();
        }
        #endregion

        public TNativeVM CreateNativeViewModel<TNativeVM>() where TNativeVM : new()
        {
            return GluedViewModelsCreator.CreateAndGlueNativeViewModel<TNativeVM>();
        }   
    }
}
