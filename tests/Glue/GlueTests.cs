// Glues one view model pair through 021_Glue (Glue.Instance, the GlueSetupBase setup, the factory
// function GlueNative calls) and checks that a property and a function cross over.
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using Android.Runtime;
using AndroidX.Lifecycle;
using Glue.Droid.Setup;
using Glue.Registrar;
using GlueToolsBinding.JavaSide;
using Java.Interop;
using Kotlin.Jvm.Functions;
using Xunit;

namespace Tests.Glue
{
    namespace Native
    {
        /// <summary>Binding of a Kotlin `class NoteViewModel : GlueViewModel() { val text = MutableLiveData(""); val title = MutableLiveData<String>(); var save: (() -> Unit)? }`.</summary>
        [Register("com/gluetools/test/NoteViewModel", DoNotGenerateAcw = true)]
        public class NoteViewModel : GlueToolsBinding.GlueViewModel
        {
            /// <summary>
            /// Member lookups go through the Java class name given here; the override below makes
            /// the base binding use them for this type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/gluetools/test/NoteViewModel", typeof(NoteViewModel));
            public override JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// The base constructor is given no handle, so no Java object exists until the body
            /// creates one.
            /// </summary>
            public unsafe NoteViewModel() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The local reference from StartCreateInstance is handed to this object before
                // FinishCreateInstance runs the Java constructor on it, since that call needs this
                // object's handle.
                var r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            public unsafe MutableLiveData Text => Java.Lang.Object.GetObject<MutableLiveData>(
                _members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Landroidx/lifecycle/MutableLiveData;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;

            public unsafe MutableLiveData Title => Java.Lang.Object.GetObject<MutableLiveData>(
                _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTitle.()Landroidx/lifecycle/MutableLiveData;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;

            /// <summary>
            /// The setter passes the function's handle, or IntPtr.Zero for null, as the only
            /// argument on the stack.
            /// </summary>
            public unsafe IFunction0? Save
            {
                get => Java.Lang.Object.GetObject<IFunction0>(
                    _members.InstanceMethods.InvokeNonvirtualObjectMethod("getSave.()Lkotlin/jvm/functions/Function0;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                set
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setSave.(Lkotlin/jvm/functions/Function0;)V", this, args);
                }
            }
        }

        /// <summary>The Kotlin NoteViewModel's fields (its Java side).</summary>
        public sealed class NoteViewModelKt
        {
            /// <summary>
            /// Text starts with a value and Title with none, so the test can check that a live data
            /// that was empty when glued still passes on its first change.
            /// </summary>
            public MutableLiveData Text { get; } = new(new Java.Lang.String(""));
            public MutableLiveData Title { get; } = new();
            public IFunction0? Save { get; set; }

            /// <summary>
            /// Keyed by the view model object, so each peer gets one set of fields, created on
            /// first lookup and dropped with its key.
            /// </summary>
            static readonly ConditionalWeakTable<object, NoteViewModelKt> instances = new();
            public static NoteViewModelKt Of(object viewModel) => instances.GetValue(viewModel, _ => new NoteViewModelKt());

            [ModuleInitializer]
            internal static void Register() => JavaSide.Register("com/gluetools/test/NoteViewModel", call =>
            {
                var self = Of(call.Target!);
                switch (call.Id)
                {
                    case "getText.()Landroidx/lifecycle/MutableLiveData;": return self.Text;
                    case "getTitle.()Landroidx/lifecycle/MutableLiveData;": return self.Title;
                    case "getSave.()Lkotlin/jvm/functions/Function0;": return self.Save;
                    // A set stores the argument; every other id, the constructor included, returns
                    // null below.
                    case "setSave.(Lkotlin/jvm/functions/Function0;)V": self.Save = (IFunction0?)call.Arguments[0]; return null;
                }
                return null;
            });
        }
    }

    namespace Shared
    {
        /// <summary>
        /// The managed counterpart; Save copies Text's current value into Saved, so the test can
        /// see that a call crossed over.
        /// </summary>
        public class NoteViewModel
        {
            public BehaviorSubject<string> Text { get; } = new("");
            public BehaviorSubject<string> Title { get; } = new("");
            public string? Saved { get; private set; }
            public void Save() => Saved = Text.Value;
        }
    }

    public class GlueTests
    {
        class Setup : GlueSetupBase
        {
            public override void RegisterViewModels(TypeRegistrationsBuilder builder)
                => builder.Register<Native.NoteViewModel, Shared.NoteViewModel>();
        }

        // On the main looper's thread: once an app test has started it, its idle handler takes posted tasks too.
        static void RunMainLooper() => global::Android.Host.MainThread.WaitIdle();

        [Fact]
        public void GluedViewModelsShareTheirPropertyAndFunction()
        {
            // The setup has to be installed before CreateViewModel, which needs the pair
            // registered to build the managed view model.
            global::Glue.Glue.Instance.Initialize(new Setup());
            var native = (Native.NoteViewModel)GlueNativeJavaSide.CreateViewModel("com/gluetools/test/NoteViewModel");
            var managed = Assert.IsType<Shared.NoteViewModel>(native.ManagedViewModel);
            var kotlin = Native.NoteViewModelKt.Of(native);
            // Lets work that gluing posted to the main looper finish before values are changed.
            RunMainLooper();

            kotlin.Text.Value = new Java.Lang.String("from Kotlin");
            // The value is asserted with no looper run, so this direction has to arrive
            // synchronously.
            Assert.Equal("from Kotlin", managed.Text.Value);
            // A live data that held no value when glued passes on its first change too.
            kotlin.Title.Value = new Java.Lang.String("a title");
            Assert.Equal("a title", managed.Title.Value);

            managed.Text.OnNext("from managed");
            // The managed-to-Kotlin direction is asserted only after the main looper has run.
            RunMainLooper();
            Assert.Equal("from managed", kotlin.Text.Value?.ToString());

            // The function read back was set by the glue; running it calls the managed Save, which
            // stores the value "from managed" that Text holds at that point.
            kotlin.Save!.Invoke();
            Assert.Equal("from managed", managed.Saved);
        }
    }
}
