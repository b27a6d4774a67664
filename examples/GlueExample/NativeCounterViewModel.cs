// The native side of the example: the binding of a Kotlin view model
//   class CounterViewModel : GlueViewModel() {
//       val title = MutableLiveData("")
//       var increment: (() -> Unit)? = null
//       fun showMessage(message: String) { messages += message }
//   }
// and, below, that Kotlin class itself as a Java-side stand-in registered by its JNI class name.
using System.Runtime.CompilerServices;
using Android.Runtime;
using AndroidX.Lifecycle;
using Java.Interop;
using Kotlin.Jvm.Functions;

namespace GlueExample.Native {

	/// <summary>
	/// Binds the Java class by its JNI name. DoNotGenerateAcw means no Java wrapper is generated,
	/// so the class itself must exist; here the Java-side registration below supplies it under the
	/// same name.
	/// </summary>
	[global::Android.Runtime.Register ("com/gluetools/example/CounterViewModel", DoNotGenerateAcw=true)]
	public class CounterViewModel : global::GlueToolsBinding.GlueViewModel {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/gluetools/example/CounterViewModel", typeof (CounterViewModel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, taking its handle as the transfer argument
		/// says, without creating a new one.
		/// </summary>
		protected CounterViewModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CounterViewModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A handle that is already set means a Java object already backs this instance, and
			// creating another would leave two.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// Creating the Java object takes three steps. StartCreateInstance makes it with the
			// "()V" constructor for this instance's runtime type, SetHandle takes ownership of the
			// returned local reference, and FinishCreateInstance then runs with the handle in
			// place.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public unsafe global::AndroidX.Lifecycle.MutableLiveData Title {
			[global::Android.Runtime.Register ("getTitle", "()Landroidx/lifecycle/MutableLiveData;", "")]
			get {
				// The call is nonvirtual. GetObject takes ownership of the returned local
				// reference, and the non-null assertion rests on the Kotlin property being
				// non-nullable.
				const string __id = "getTitle.()Landroidx/lifecycle/MutableLiveData;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Lifecycle.MutableLiveData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe global::Kotlin.Jvm.Functions.IFunction0? Increment {
			[global::Android.Runtime.Register ("getIncrement", "()Lkotlin/jvm/functions/Function0;", "")]
			get {
				const string __id = "getIncrement.()Lkotlin/jvm/functions/Function0;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Unlike Title, this can return null, because the Kotlin lambda property is
				// nullable and a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction0> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setIncrement", "(Lkotlin/jvm/functions/Function0;)V", "")]
			set {
				const string __id = "setIncrement.(Lkotlin/jvm/functions/Function0;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing null clears the Kotlin property by sending a zero handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				// Keeps the managed wrapper alive until the Java call has taken its handle, so it
				// cannot be finalized mid-call.
				global::System.GC.KeepAlive (value);
			}
		}

		[global::Android.Runtime.Register ("showMessage", "(Ljava/lang/String;)V", "")]
		public unsafe void ShowMessage (string message)
		{
			const string __id = "showMessage.(Ljava/lang/String;)V";
			// The text is copied into a new Java string. Its local reference is deleted in
			// finally, even when the call throws, so it cannot leak.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}

namespace GlueExample.Native.JavaSide {

	/// <summary>The Kotlin CounterViewModel's fields, per instance.</summary>
	public sealed class CounterViewModelKt {
		/// <summary>
		/// Starts as an empty Java string, matching the Kotlin initializer.
		/// </summary>
		public MutableLiveData Title { get; } = new MutableLiveData (new Java.Lang.String (""));
		public IFunction0? Increment { get; set; }
		/// <summary>
		/// Every message the Kotlin showMessage received, in call order.
		/// </summary>
		public List<string> Messages { get; } = new ();

		/// <summary>
		/// Entries are keyed weakly by the view model object, so each one goes away with its view
		/// model and needs no cleanup call.
		/// </summary>
		static readonly ConditionalWeakTable<object, CounterViewModelKt> instances = new ();

		/// <summary>The Kotlin object behind a view model.</summary>
		public static CounterViewModelKt Of (object viewModel) => instances.GetValue (viewModel, _ => new CounterViewModelKt ());

		/// <summary>
		/// Runs before any other code in the assembly, so the Java class is registered before the
		/// first view model is built.
		/// </summary>
		[ModuleInitializer]
		internal static void Register () => global::Java.Interop.JavaSide.Register ("com/gluetools/example/CounterViewModel", call => {
			// State is looked up per target and created on first use, so each view model keeps its
			// own fields.
			var self = Of (call.Target!);
			switch (call.Id) {
			// Each case is the same name-plus-signature string that the binding above passes. An
			// id that does not match exactly falls through to null.
			case "getTitle.()Landroidx/lifecycle/MutableLiveData;": return self.Title;
			case "getIncrement.()Lkotlin/jvm/functions/Function0;": return self.Increment;
			case "setIncrement.(Lkotlin/jvm/functions/Function0;)V": self.Increment = (IFunction0?) call.Arguments [0]; return null;
			case "showMessage.(Ljava/lang/String;)V": self.Messages.Add ((string) call.Arguments [0]!); return null;
			}
			// Any id not listed returns null.
			return null;
		});
	}
}
