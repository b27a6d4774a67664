/*
 * Makes a Java view group, its nested LayoutParams class and its nested ScrollChecker runnable
 * usable from C# by forwarding each constructor, property, method and field over JNI. Managed
 * calls go through a static per-class member table, which finds the Java method or field by a
 * name-and-signature string and invokes it on the Java object behind the wrapper. Calls from Java
 * back into managed overrides come through static n_ methods, whose delegates are built lazily by
 * the Get…Handler methods named in each Register attribute. Each constructor must give the wrapper
 * a Java handle before any member is used. Object arguments travel as raw handles and are kept
 * reachable until the JNI call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Calrofen.UltraPullToRefresh
{

	// Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']"
	[global::Android.Runtime.Register ("in/srain/cube/views/ptr/PtrFrameLayout", DoNotGenerateAcw=true)]
	public class PtrFrameLayout : global::Android.Views.ViewGroup {
		/// <summary>
		/// Static JNI lookup table for this Java class, shared by all instances and subclasses.
		/// Every call below names its target with a "name.signature" string, and the table resolves
		/// that string to a method or field ID on the Java class. A string that does not match a
		/// Java declaration exactly fails when the call is made, not when the code is built.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/PtrFrameLayout", typeof (PtrFrameLayout));

		/// <summary>
		/// Raw reference to the Java class object, taken from the peer type held by _members, for
		/// code that needs the class handle for its own JNI calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the inherited invocation helpers this class's member table, so lookups resolve
		/// against this Java class and not against a base class such as ViewGroup.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks where the bound Java class and its managed
		/// wrapper meet. When the object's runtime type is a managed subclass, the runtime invokes
		/// Java methods non-virtually against this class. A base call made from a managed override
		/// therefore reaches the Java implementation instead of coming back into the same override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type paired with ThresholdClass. The runtime compares it with the
		/// object's actual type to tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating a new one. The transfer
		/// value says whether the wrapper takes over the passed reference. The runtime uses this
		/// path when a Java object reaches managed code and no live wrapper exists for it yet.
		/// </summary>
		protected PtrFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/constructor[@name='PtrFrameLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PtrFrameLayout (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created the object first and is now
			// activating its managed peer. Going on would build a second Java instance and leave
			// the first without its wrapper, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The argument array is allocated on the stack and is only valid inside this method. A
			// null context is sent to Java as a null reference and does not throw here.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocates the Java object for the runtime type, so a managed subclass gets its
				// own Java class and not the base one. The Java constructor has not run yet at
				// this point.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				// The wrapper adopts the new reference before the Java constructor runs. That way,
				// if the constructor calls overridden members, Java can find this managed peer.
				// TransferLocalRef makes the wrapper replace the local reference with its own and
				// release the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that matches the signature, with the same arguments,
				// on the object allocated by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Only the raw handle of context went into the argument array. KeepAlive stops the
				// collector from finalizing the wrapper, and releasing its Java reference, while
				// the JNI calls are still using that handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/constructor[@name='PtrFrameLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PtrFrameLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the same early return as in the one-argument constructor: a peer activated
			// from Java already has its handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null attribute set is passed as a null Java reference, so the Java constructor
				// decides how missing attributes are handled.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until the Java constructor returns, because only
				// their raw handles were placed in the argument array.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/constructor[@name='PtrFrameLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PtrFrameLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the activation guard again. Without it, a peer created from the Java side
			// would get a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// defStyle goes to Java by value as an int. Unlike the two object arguments, it
				// needs no KeepAlive.
				__args [2] = new JniArgumentValue (defStyle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Cached callback delegate for Java calls to getContentView. It stays null until the
		/// runtime first asks the handler method for it.
		/// </summary>
		static Delegate cb_getContentView;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named as the connector in the Register attribute on ContentView, and the
		/// runtime calls it by that name. The null check means the wrapped delegate is built only
		/// once. JNINativeWrapper wraps n_GetContentView so that a managed exception goes to the
		/// runtime's handler.
		/// </summary>
		static Delegate GetGetContentViewHandler ()
		{
			if (cb_getContentView == null)
				cb_getContentView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentView);
			return cb_getContentView;
		}

		/// <summary>
		/// Entry point when Java calls getContentView. It looks up the managed peer of native__this
		/// without taking over the reference, then reads the virtual ContentView so that a managed
		/// override supplies the answer. It returns a new local reference, which Java then owns.
		/// </summary>
		static IntPtr n_GetContentView (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ContentView);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only. The getter asks Java on every access and keeps no managed copy, so each read
		/// shows the Java object's content view at that moment.
		/// </summary>
		public virtual unsafe global::Android.Views.View ContentView {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getContentView' and count(parameter)=0]"
			[Register ("getContentView", "()Landroid/view/View;", "GetGetContentViewHandler")]
			get {
				// This is the lookup key: the Java method name, a dot, then its JNI signature.
				// Here ()Landroid/view/View; means no arguments and a View result.
				const string __id = "getContentView.()Landroid/view/View;";
			
				try {
					// The method takes no arguments, so null is passed instead of an argument
					// array. The result comes back as a local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject returns the existing managed wrapper for that Java view if there
					// is one, and otherwise creates one. TransferLocalRef releases the local
					// reference. A null Java result becomes null.
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getDurationToClose. It is built on first request by the handler
		/// below, like every cb_ field in this class.
		/// </summary>
		static Delegate cb_getDurationToClose;
#pragma warning disable 0169
		static Delegate GetGetDurationToCloseHandler ()
		{
			if (cb_getDurationToClose == null)
				cb_getDurationToClose = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetDurationToClose);
			return cb_getDurationToClose;
		}

		/// <summary>
		/// Returns the managed DurationToClose value to Java as a Java float. A managed override is
		/// consulted because the property is virtual.
		/// </summary>
		static float n_GetDurationToClose (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DurationToClose;
		}
#pragma warning restore 0169

		/// <summary>
		/// This property only reads the value, as a 32-bit float. Writes go through the separate
		/// SetDurationToClose method, which takes an int.
		/// </summary>
		public virtual unsafe float DurationToClose {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getDurationToClose' and count(parameter)=0]"
			[Register ("getDurationToClose", "()F", "GetGetDurationToCloseHandler")]
			get {
				const string __id = "getDurationToClose.()F";
			
				try {
					// The float result is a primitive, so there is no reference to release. The
					// empty finally holds no cleanup because there are no object arguments.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for getDurationToCloseHeader, built lazily by the handler below.
		/// </summary>
		static Delegate cb_getDurationToCloseHeader;
#pragma warning disable 0169
		static Delegate GetGetDurationToCloseHeaderHandler ()
		{
			if (cb_getDurationToCloseHeader == null)
				cb_getDurationToCloseHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDurationToCloseHeader);
			return cb_getDurationToCloseHeader;
		}

		/// <summary>
		/// Hands Java the managed DurationToCloseHeader value as a 64-bit Java long.
		/// </summary>
		static long n_GetDurationToCloseHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DurationToCloseHeader;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read as a 64-bit long, while the matching writer SetDurationToCloseHeader takes a 32-bit
		/// int. Check both types when you change either side.
		/// </summary>
		public virtual unsafe long DurationToCloseHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getDurationToCloseHeader' and count(parameter)=0]"
			[Register ("getDurationToCloseHeader", "()J", "GetGetDurationToCloseHeaderHandler")]
			get {
				const string __id = "getDurationToCloseHeader.()J";
			
				try {
					// The helper must match the J return type in the signature string. The Int64
					// helper reads the Java long straight into a C# long.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for isEnabledNextPtrAtOnce. The getter and the setter have separate slots
		/// because Java sees two methods.
		/// </summary>
		static Delegate cb_isEnabledNextPtrAtOnce;
#pragma warning disable 0169
		static Delegate GetIsEnabledNextPtrAtOnceHandler ()
		{
			if (cb_isEnabledNextPtrAtOnce == null)
				cb_isEnabledNextPtrAtOnce = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabledNextPtrAtOnce);
			return cb_isEnabledNextPtrAtOnce;
		}

		/// <summary>
		/// Java's getter call goes to the managed property getter, so a managed subclass can answer
		/// for Java.
		/// </summary>
		static bool n_IsEnabledNextPtrAtOnce (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnabledNextPtrAtOnce;
		}
#pragma warning restore 0169

		static Delegate cb_setEnabledNextPtrAtOnce_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabledNextPtrAtOnce_ZHandler ()
		{
			if (cb_setEnabledNextPtrAtOnce_Z == null)
				cb_setEnabledNextPtrAtOnce_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabledNextPtrAtOnce_Z);
			return cb_setEnabledNextPtrAtOnce_Z;
		}

		/// <summary>
		/// Java passes the jboolean already converted to bool. Assigning through the virtual
		/// property lets a managed setter override see writes that come from Java.
		/// </summary>
		static void n_SetEnabledNextPtrAtOnce_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnabledNextPtrAtOnce = enable;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter each have their own Register attribute. Java sees them as
		/// isEnabledNextPtrAtOnce and setEnabledNextPtrAtOnce, each with its own connector, so
		/// overriding only one direction in managed code intercepts only that direction.
		/// </summary>
		public virtual unsafe bool EnabledNextPtrAtOnce {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isEnabledNextPtrAtOnce' and count(parameter)=0]"
			[Register ("isEnabledNextPtrAtOnce", "()Z", "GetIsEnabledNextPtrAtOnceHandler")]
			get {
				const string __id = "isEnabledNextPtrAtOnce.()Z";
			
				try {
					// The boolean result is a primitive, so nothing has to be released after the
					// call.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setEnabledNextPtrAtOnce' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabledNextPtrAtOnce", "(Z)V", "GetSetEnabledNextPtrAtOnce_ZHandler")]
			set {
				const string __id = "setEnabledNextPtrAtOnce.(Z)V";
			
				try {
					// A one-slot argument array carries the value as a Java boolean. Nothing
					// managed is referenced, so no KeepAlive is needed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for getHeaderHeight, filled on the first handler request.
		/// </summary>
		static Delegate cb_getHeaderHeight;
#pragma warning disable 0169
		static Delegate GetGetHeaderHeightHandler ()
		{
			if (cb_getHeaderHeight == null)
				cb_getHeaderHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeaderHeight);
			return cb_getHeaderHeight;
		}

		/// <summary>
		/// Returns the managed HeaderHeight to Java as an int.
		/// </summary>
		static int n_GetHeaderHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeaderHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only int fetched from Java on each access. There is no managed cache, so every read
		/// is a separate JNI call.
		/// </summary>
		public virtual unsafe int HeaderHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getHeaderHeight' and count(parameter)=0]"
			[Register ("getHeaderHeight", "()I", "GetGetHeaderHeightHandler")]
			get {
				const string __id = "getHeaderHeight.()I";
			
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for Java calls to getHeaderView.
		/// </summary>
		static Delegate cb_getHeaderView;
#pragma warning disable 0169
		static Delegate GetGetHeaderViewHandler ()
		{
			if (cb_getHeaderView == null)
				cb_getHeaderView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaderView);
			return cb_getHeaderView;
		}

		/// <summary>
		/// Like n_GetContentView, this returns a fresh local reference from the managed getter, and
		/// Java owns it after the return.
		/// </summary>
		static IntPtr n_GetHeaderView (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HeaderView);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback slot for setHeaderView. It is separate from the getter slot because Java
		/// declares two methods.
		/// </summary>
		static Delegate cb_setHeaderView_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetSetHeaderView_Landroid_view_View_Handler ()
		{
			if (cb_setHeaderView_Landroid_view_View_ == null)
				cb_setHeaderView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHeaderView_Landroid_view_View_);
			return cb_setHeaderView_Landroid_view_View_;
		}

		/// <summary>
		/// Both handles are borrowed. DoNotTransfer leaves ownership with Java, and a null header
		/// handle becomes a null View before the virtual setter runs.
		/// </summary>
		static void n_SetHeaderView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_header)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View header = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_header, JniHandleOwnership.DoNotTransfer);
			__this.HeaderView = header;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike ContentView, the header view can be written as well as read. Both directions go
		/// to Java; no managed field holds the view.
		/// </summary>
		public virtual unsafe global::Android.Views.View HeaderView {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getHeaderView' and count(parameter)=0]"
			[Register ("getHeaderView", "()Landroid/view/View;", "GetGetHeaderViewHandler")]
			get {
				const string __id = "getHeaderView.()Landroid/view/View;";
			
				try {
					// Returns a local reference, which GetObject below turns into a View and then
					// releases.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setHeaderView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setHeaderView", "(Landroid/view/View;)V", "GetSetHeaderView_Landroid_view_View_Handler")]
			set {
				const string __id = "setHeaderView.(Landroid/view/View;)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object gives access to the view's handle. A null value
					// is sent as a null Java reference instead of throwing.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the view's wrapper reachable until Java has taken its own reference
					// during the call, so the raw handle stays valid.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback slot for isAutoRefresh, built lazily.
		/// </summary>
		static Delegate cb_isAutoRefresh;
#pragma warning disable 0169
		static Delegate GetIsAutoRefreshHandler ()
		{
			if (cb_isAutoRefresh == null)
				cb_isAutoRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoRefresh);
			return cb_isAutoRefresh;
		}

		/// <summary>
		/// Routes Java's isAutoRefresh query to the managed property, so a subclass override
		/// answers.
		/// </summary>
		static bool n_IsAutoRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutoRefresh;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only flag queried from Java on every read. Two reads can differ if the Java state
		/// changes between them.
		/// </summary>
		public virtual unsafe bool IsAutoRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isAutoRefresh' and count(parameter)=0]"
			[Register ("isAutoRefresh", "()Z", "GetIsAutoRefreshHandler")]
			get {
				const string __id = "isAutoRefresh.()Z";
			
				try {
					// The Java boolean comes back through the Boolean invoke helper. No arguments
					// are passed.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for isRefreshing.
		/// </summary>
		static Delegate cb_isRefreshing;
#pragma warning disable 0169
		static Delegate GetIsRefreshingHandler ()
		{
			if (cb_isRefreshing == null)
				cb_isRefreshing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRefreshing);
			return cb_isRefreshing;
		}

		/// <summary>
		/// Sends Java's isRefreshing call to the managed IsRefreshing getter.
		/// </summary>
		static bool n_IsRefreshing (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRefreshing;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only and not cached: each access asks the Java object for its current value.
		/// </summary>
		public virtual unsafe bool IsRefreshing {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isRefreshing' and count(parameter)=0]"
			[Register ("isRefreshing", "()Z", "GetIsRefreshingHandler")]
			get {
				const string __id = "isRefreshing.()Z";
			
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for isKeepHeaderWhenRefresh.
		/// </summary>
		static Delegate cb_isKeepHeaderWhenRefresh;
#pragma warning disable 0169
		static Delegate GetIsKeepHeaderWhenRefreshHandler ()
		{
			if (cb_isKeepHeaderWhenRefresh == null)
				cb_isKeepHeaderWhenRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsKeepHeaderWhenRefresh);
			return cb_isKeepHeaderWhenRefresh;
		}

		/// <summary>
		/// Returns the managed getter's value so a subclass override answers Java.
		/// </summary>
		static bool n_IsKeepHeaderWhenRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.KeepHeaderWhenRefresh;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback slot for setKeepHeaderWhenRefresh. The Z in the name marks its single boolean
		/// parameter, as in the signature.
		/// </summary>
		static Delegate cb_setKeepHeaderWhenRefresh_Z;
#pragma warning disable 0169
		static Delegate GetSetKeepHeaderWhenRefresh_ZHandler ()
		{
			if (cb_setKeepHeaderWhenRefresh_Z == null)
				cb_setKeepHeaderWhenRefresh_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetKeepHeaderWhenRefresh_Z);
			return cb_setKeepHeaderWhenRefresh_Z;
		}

		/// <summary>
		/// Java's keepOrNot argument arrives as a bool and is written through the virtual property
		/// setter.
		/// </summary>
		static void n_SetKeepHeaderWhenRefresh_Z (IntPtr jnienv, IntPtr native__this, bool keepOrNot)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KeepHeaderWhenRefresh = keepOrNot;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read and written through two separate Java methods, isKeepHeaderWhenRefresh and
		/// setKeepHeaderWhenRefresh. The managed property keeps no copy of the value.
		/// </summary>
		public virtual unsafe bool KeepHeaderWhenRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isKeepHeaderWhenRefresh' and count(parameter)=0]"
			[Register ("isKeepHeaderWhenRefresh", "()Z", "GetIsKeepHeaderWhenRefreshHandler")]
			get {
				const string __id = "isKeepHeaderWhenRefresh.()Z";
			
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setKeepHeaderWhenRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setKeepHeaderWhenRefresh", "(Z)V", "GetSetKeepHeaderWhenRefresh_ZHandler")]
			set {
				const string __id = "setKeepHeaderWhenRefresh.(Z)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool goes into the single slot of the (Z)V signature.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for getOffsetToKeepHeaderWhileLoading.
		/// </summary>
		static Delegate cb_getOffsetToKeepHeaderWhileLoading;
#pragma warning disable 0169
		static Delegate GetGetOffsetToKeepHeaderWhileLoadingHandler ()
		{
			if (cb_getOffsetToKeepHeaderWhileLoading == null)
				cb_getOffsetToKeepHeaderWhileLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetToKeepHeaderWhileLoading);
			return cb_getOffsetToKeepHeaderWhileLoading;
		}

		/// <summary>
		/// Returns the managed int offset to Java.
		/// </summary>
		static int n_GetOffsetToKeepHeaderWhileLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToKeepHeaderWhileLoading;
		}
#pragma warning restore 0169

		static Delegate cb_setOffsetToKeepHeaderWhileLoading_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetToKeepHeaderWhileLoading_IHandler ()
		{
			if (cb_setOffsetToKeepHeaderWhileLoading_I == null)
				cb_setOffsetToKeepHeaderWhileLoading_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetToKeepHeaderWhileLoading_I);
			return cb_setOffsetToKeepHeaderWhileLoading_I;
		}

		/// <summary>
		/// Java's offset argument reaches the managed setter unchanged.
		/// </summary>
		static void n_SetOffsetToKeepHeaderWhileLoading_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetToKeepHeaderWhileLoading = offset;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int offset that both reads and writes go to Java for. No range check happens here, so
		/// negative or zero values reach Java exactly as given.
		/// </summary>
		public virtual unsafe int OffsetToKeepHeaderWhileLoading {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getOffsetToKeepHeaderWhileLoading' and count(parameter)=0]"
			[Register ("getOffsetToKeepHeaderWhileLoading", "()I", "GetGetOffsetToKeepHeaderWhileLoadingHandler")]
			get {
				const string __id = "getOffsetToKeepHeaderWhileLoading.()I";
			
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setOffsetToKeepHeaderWhileLoading' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffsetToKeepHeaderWhileLoading", "(I)V", "GetSetOffsetToKeepHeaderWhileLoading_IHandler")]
			set {
				const string __id = "setOffsetToKeepHeaderWhileLoading.(I)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is passed by value in the one argument slot.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for getOffsetToRefresh.
		/// </summary>
		static Delegate cb_getOffsetToRefresh;
#pragma warning disable 0169
		static Delegate GetGetOffsetToRefreshHandler ()
		{
			if (cb_getOffsetToRefresh == null)
				cb_getOffsetToRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetToRefresh);
			return cb_getOffsetToRefresh;
		}

		/// <summary>
		/// Returns the managed OffsetToRefresh value to Java.
		/// </summary>
		static int n_GetOffsetToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToRefresh;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback slot for setOffsetToRefresh.
		/// </summary>
		static Delegate cb_setOffsetToRefresh_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetToRefresh_IHandler ()
		{
			if (cb_setOffsetToRefresh_I == null)
				cb_setOffsetToRefresh_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetToRefresh_I);
			return cb_setOffsetToRefresh_I;
		}

		/// <summary>
		/// Writes Java's offset through the virtual managed setter.
		/// </summary>
		static void n_SetOffsetToRefresh_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetToRefresh = offset;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int offset passed straight through in both directions. Like
		/// OffsetToKeepHeaderWhileLoading, it is not validated on the managed side.
		/// </summary>
		public virtual unsafe int OffsetToRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getOffsetToRefresh' and count(parameter)=0]"
			[Register ("getOffsetToRefresh", "()I", "GetGetOffsetToRefreshHandler")]
			get {
				const string __id = "getOffsetToRefresh.()I";
			
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setOffsetToRefresh' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffsetToRefresh", "(I)V", "GetSetOffsetToRefresh_IHandler")]
			set {
				const string __id = "setOffsetToRefresh.(I)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value fills the single int slot of the (I)V signature.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for isPinContent.
		/// </summary>
		static Delegate cb_isPinContent;
#pragma warning disable 0169
		static Delegate GetIsPinContentHandler ()
		{
			if (cb_isPinContent == null)
				cb_isPinContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPinContent);
			return cb_isPinContent;
		}

		/// <summary>
		/// Returns the managed PinContent value to Java.
		/// </summary>
		static bool n_IsPinContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PinContent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback slot for setPinContent.
		/// </summary>
		static Delegate cb_setPinContent_Z;
#pragma warning disable 0169
		static Delegate GetSetPinContent_ZHandler ()
		{
			if (cb_setPinContent_Z == null)
				cb_setPinContent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPinContent_Z);
			return cb_setPinContent_Z;
		}

		/// <summary>
		/// Java's pinContent argument goes to the managed setter.
		/// </summary>
		static void n_SetPinContent_Z (IntPtr jnienv, IntPtr native__this, bool pinContent)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PinContent = pinContent;
		}
#pragma warning restore 0169

		/// <summary>
		/// A boolean kept only on the Java object. Each get and each set is a separate JNI call.
		/// </summary>
		public virtual unsafe bool PinContent {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isPinContent' and count(parameter)=0]"
			[Register ("isPinContent", "()Z", "GetIsPinContentHandler")]
			get {
				const string __id = "isPinContent.()Z";
			
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setPinContent' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPinContent", "(Z)V", "GetSetPinContent_ZHandler")]
			set {
				const string __id = "setPinContent.(Z)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The boolean goes into the single (Z) slot.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for isPullToRefresh.
		/// </summary>
		static Delegate cb_isPullToRefresh;
#pragma warning disable 0169
		static Delegate GetIsPullToRefreshHandler ()
		{
			if (cb_isPullToRefresh == null)
				cb_isPullToRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPullToRefresh);
			return cb_isPullToRefresh;
		}

		/// <summary>
		/// Returns the managed PullToRefresh getter's value to Java.
		/// </summary>
		static bool n_IsPullToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PullToRefresh;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback slot for setPullToRefresh.
		/// </summary>
		static Delegate cb_setPullToRefresh_Z;
#pragma warning disable 0169
		static Delegate GetSetPullToRefresh_ZHandler ()
		{
			if (cb_setPullToRefresh_Z == null)
				cb_setPullToRefresh_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPullToRefresh_Z);
			return cb_setPullToRefresh_Z;
		}

		/// <summary>
		/// Applies Java's argument through the virtual managed setter.
		/// </summary>
		static void n_SetPullToRefresh_Z (IntPtr jnienv, IntPtr native__this, bool pullToRefresh)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PullToRefresh = pullToRefresh;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java-held boolean exposed as a read-write property. The managed side adds no
		/// validation or caching.
		/// </summary>
		public virtual unsafe bool PullToRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isPullToRefresh' and count(parameter)=0]"
			[Register ("isPullToRefresh", "()Z", "GetIsPullToRefreshHandler")]
			get {
				const string __id = "isPullToRefresh.()Z";
			
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setPullToRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPullToRefresh", "(Z)V", "GetSetPullToRefresh_ZHandler")]
			set {
				const string __id = "setPullToRefresh.(Z)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool fills the one argument slot.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for getRatioOfHeaderToHeightRefresh.
		/// </summary>
		static Delegate cb_getRatioOfHeaderToHeightRefresh;
#pragma warning disable 0169
		static Delegate GetGetRatioOfHeaderToHeightRefreshHandler ()
		{
			if (cb_getRatioOfHeaderToHeightRefresh == null)
				cb_getRatioOfHeaderToHeightRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRatioOfHeaderToHeightRefresh);
			return cb_getRatioOfHeaderToHeightRefresh;
		}

		/// <summary>
		/// Returns the managed ratio to Java as a float.
		/// </summary>
		static float n_GetRatioOfHeaderToHeightRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RatioOfHeaderToHeightRefresh;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here. The matching writer is SetRatioOfHeaderHeightToRefresh, whose name puts
		/// the words in a different order, so search for both names when tracing this ratio.
		/// </summary>
		public virtual unsafe float RatioOfHeaderToHeightRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getRatioOfHeaderToHeightRefresh' and count(parameter)=0]"
			[Register ("getRatioOfHeaderToHeightRefresh", "()F", "GetGetRatioOfHeaderToHeightRefreshHandler")]
			get {
				const string __id = "getRatioOfHeaderToHeightRefresh.()F";
			
				try {
					// The Java float result maps straight to a C# float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for getResistance.
		/// </summary>
		static Delegate cb_getResistance;
#pragma warning disable 0169
		static Delegate GetGetResistanceHandler ()
		{
			if (cb_getResistance == null)
				cb_getResistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetResistance);
			return cb_getResistance;
		}

		/// <summary>
		/// Hands the managed Resistance value back to Java.
		/// </summary>
		static float n_GetResistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Resistance;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback slot for setResistance. The F suffix marks its float parameter.
		/// </summary>
		static Delegate cb_setResistance_F;
#pragma warning disable 0169
		static Delegate GetSetResistance_FHandler ()
		{
			if (cb_setResistance_F == null)
				cb_setResistance_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetResistance_F);
			return cb_setResistance_F;
		}

		/// <summary>
		/// Java's float argument goes through the virtual managed setter.
		/// </summary>
		static void n_SetResistance_F (IntPtr jnienv, IntPtr native__this, float resistance)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resistance = resistance;
		}
#pragma warning restore 0169

		/// <summary>
		/// A float read and written on the Java object. Any value, including zero or negative, is
		/// passed on without a managed check.
		/// </summary>
		public virtual unsafe float Resistance {
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getResistance' and count(parameter)=0]"
			[Register ("getResistance", "()F", "GetGetResistanceHandler")]
			get {
				const string __id = "getResistance.()F";
			
				try {
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setResistance' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setResistance", "(F)V", "GetSetResistance_FHandler")]
			set {
				const string __id = "setResistance.(F)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The float travels in the single slot of the (F)V signature.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback slot for addPtrUIHandler. The long name spells out the Java parameter type.
		/// </summary>
		static Delegate cb_addPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_;
#pragma warning disable 0169
		static Delegate GetAddPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_Handler ()
		{
			if (cb_addPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_ == null)
				cb_addPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_);
			return cb_addPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_;
		}

		/// <summary>
		/// The handler handle is borrowed. GetObject returns a managed object for it, which may
		/// wrap a handler written purely in Java.
		/// </summary>
		static void n_AddPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ptrUIHandler)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null handle becomes a null handler before AddPtrUIHandler runs.
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler ptrUIHandler = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (native_ptrUIHandler, JniHandleOwnership.DoNotTransfer);
			__this.AddPtrUIHandler (ptrUIHandler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='addPtrUIHandler' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrUIHandler']]"
		[Register ("addPtrUIHandler", "(Lin/srain/cube/views/ptr/PtrUIHandler;)V", "GetAddPtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_Handler")]
		public virtual unsafe void AddPtrUIHandler (global::Calrofen.UltraPullToRefresh.IPtrUIHandler ptrUIHandler)
		{
			// The signature names the Java handler interface by its full JNI type, so the lookup
			// fails if that interface is moved or renamed.
			const string __id = "addPtrUIHandler.(Lin/srain/cube/views/ptr/PtrUIHandler;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The handler is cast to Java.Lang.Object to reach its handle. The argument
				// therefore has to be a Java-backed object: a plain managed class that implements
				// IPtrUIHandler without deriving from Java.Lang.Object makes this cast throw. A
				// null handler is sent as a null reference.
				__args [0] = new JniArgumentValue ((ptrUIHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ptrUIHandler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler's wrapper alive while Java takes its own reference during the
				// call.
				GC.KeepAlive (ptrUIHandler);
			}
		}

		/// <summary>
		/// Callback slot for the parameterless autoRefresh overload.
		/// </summary>
		static Delegate cb_autoRefresh;
#pragma warning disable 0169
		static Delegate GetAutoRefreshHandler ()
		{
			if (cb_autoRefresh == null)
				cb_autoRefresh = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AutoRefresh);
			return cb_autoRefresh;
		}

		/// <summary>
		/// Java's call to the no-argument autoRefresh goes to the managed overload with no
		/// parameters.
		/// </summary>
		static void n_AutoRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoRefresh ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='autoRefresh' and count(parameter)=0]"
		[Register ("autoRefresh", "()V", "GetAutoRefreshHandler")]
		public virtual unsafe void AutoRefresh ()
		{
			// The three AutoRefresh overloads map to three Java signatures, ()V, (Z)V and (ZI)V,
			// and each has its own callback. Overriding one of them in managed code does not
			// intercept Java calls to the others.
			const string __id = "autoRefresh.()V";
		
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for autoRefresh with a single boolean.
		/// </summary>
		static Delegate cb_autoRefresh_Z;
#pragma warning disable 0169
		static Delegate GetAutoRefresh_ZHandler ()
		{
			if (cb_autoRefresh_Z == null)
				cb_autoRefresh_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_AutoRefresh_Z);
			return cb_autoRefresh_Z;
		}

		/// <summary>
		/// Routes to the one-argument managed overload with Java's atOnce value.
		/// </summary>
		static void n_AutoRefresh_Z (IntPtr jnienv, IntPtr native__this, bool atOnce)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoRefresh (atOnce);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='autoRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("autoRefresh", "(Z)V", "GetAutoRefresh_ZHandler")]
		public virtual unsafe void AutoRefresh (bool atOnce)
		{
			const string __id = "autoRefresh.(Z)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// atOnce fills the single (Z) slot.
				__args [0] = new JniArgumentValue (atOnce);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for the two-argument autoRefresh. ZI is the order of its boolean and int
		/// parameters.
		/// </summary>
		static Delegate cb_autoRefresh_ZI;
#pragma warning disable 0169
		static Delegate GetAutoRefresh_ZIHandler ()
		{
			if (cb_autoRefresh_ZI == null)
				cb_autoRefresh_ZI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int>) n_AutoRefresh_ZI);
			return cb_autoRefresh_ZI;
		}

		/// <summary>
		/// Both values are forwarded in Java's order to the matching managed overload.
		/// </summary>
		static void n_AutoRefresh_ZI (IntPtr jnienv, IntPtr native__this, bool atOnce, int duration)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoRefresh (atOnce, duration);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='autoRefresh' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("autoRefresh", "(ZI)V", "GetAutoRefresh_ZIHandler")]
		public virtual unsafe void AutoRefresh (bool atOnce, int duration)
		{
			const string __id = "autoRefresh.(ZI)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (atOnce);
				// The slot order must follow (ZI): atOnce in slot 0, then duration as an int in
				// slot 1. duration is passed on unchecked, so zero or negative values reach Java
				// as given.
				__args [1] = new JniArgumentValue (duration);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for disableWhenHorizontalMove.
		/// </summary>
		static Delegate cb_disableWhenHorizontalMove_Z;
#pragma warning disable 0169
		static Delegate GetDisableWhenHorizontalMove_ZHandler ()
		{
			if (cb_disableWhenHorizontalMove_Z == null)
				cb_disableWhenHorizontalMove_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DisableWhenHorizontalMove_Z);
			return cb_disableWhenHorizontalMove_Z;
		}

		/// <summary>
		/// Passes Java's disable flag to the managed method, so a subclass override sees calls that
		/// come from Java.
		/// </summary>
		static void n_DisableWhenHorizontalMove_Z (IntPtr jnienv, IntPtr native__this, bool disable)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableWhenHorizontalMove (disable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='disableWhenHorizontalMove' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("disableWhenHorizontalMove", "(Z)V", "GetDisableWhenHorizontalMove_ZHandler")]
		public virtual unsafe void DisableWhenHorizontalMove (bool disable)
		{
			const string __id = "disableWhenHorizontalMove.(Z)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (disable);
				// The boolean fills the single (Z) argument slot.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Callback slot for dispatchTouchEventSupper. The odd spelling comes from the Java method
		/// name and must be kept for the lookup to match.
		/// </summary>
		static Delegate cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		static Delegate GetDispatchTouchEventSupper_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_ == null)
				cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DispatchTouchEventSupper_Landroid_view_MotionEvent_);
			return cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// The event handle is borrowed, so the MotionEvent wrapper does not take ownership of it.
		/// The managed method's bool is returned to Java as its boolean result.
		/// </summary>
		static bool n_DispatchTouchEventSupper_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			return __this.DispatchTouchEventSupper (e);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='dispatchTouchEventSupper' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("dispatchTouchEventSupper", "(Landroid/view/MotionEvent;)Z", "GetDispatchTouchEventSupper_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool DispatchTouchEventSupper (global::Android.Views.MotionEvent e)
		{
			// The lookup string uses the Java spelling dispatchTouchEventSupper. Changing it to
			// match another name would break the method lookup when the call is made.
			const string __id = "dispatchTouchEventSupper.(Landroid/view/MotionEvent;)Z";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The boolean result is captured first and returned after the finally block has
				// kept the event alive across the call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (e);
			}
		}


		/// <summary>
		/// Callback slot for onLayout. ZIIII is one boolean followed by four ints.
		/// </summary>
		static Delegate cb_onLayout_ZIIII;
#pragma warning disable 0169
		static Delegate GetOnLayout_ZIIIIHandler ()
		{
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int, int, int, int>) n_OnLayout_ZIIII);
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// Lets Java's layout pass reach a managed override of OnLayout. The five values arrive in
		/// the order flag, i, j, k, l and are passed on unchanged.
		/// </summary>
		static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool flag, int i, int j, int k, int l)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLayout (flag, i, j, k, l);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
		protected override unsafe void OnLayout (bool flag, int i, int j, int k, int l)
		{
			// This override of ViewGroup.OnLayout forwards to the Java class's onLayout. A managed
			// subclass that calls base.OnLayout therefore still runs the Java implementation.
			const string __id = "onLayout.(ZIIII)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// The slots follow the (ZIIII) signature. The four ints share one type, so
				// swapping any two would compile and run, silently giving Java the wrong values.
				__args [0] = new JniArgumentValue (flag);
				__args [1] = new JniArgumentValue (i);
				__args [2] = new JniArgumentValue (j);
				__args [3] = new JniArgumentValue (k);
				__args [4] = new JniArgumentValue (l);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}


		/// <summary>
		/// Callback slot for onPositionChange. ZB plus the indicator type gives its boolean, byte
		/// and object parameters.
		/// </summary>
		static Delegate cb_onPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
#pragma warning disable 0169
		static Delegate GetOnPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_onPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, sbyte, IntPtr>) n_OnPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// status arrives as a C# sbyte because a Java byte is signed, so its range is -128 to 127.
		/// The indicator handle is borrowed and becomes a null wrapper when Java passes null.
		/// </summary>
		static void n_OnPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, bool isInTouching, sbyte status, IntPtr native_mPtrIndicator)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator mPtrIndicator = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_mPtrIndicator, JniHandleOwnership.DoNotTransfer);
			__this.OnPositionChange (isInTouching, status, mPtrIndicator);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onPositionChange' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='byte'] and parameter[3][@type='in.srain.cube.views.ptr.indicator.PtrIndicator']]"
		[Register ("onPositionChange", "(ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnPositionChange_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler")]
		protected virtual unsafe void OnPositionChange (bool isInTouching, sbyte status, global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator mPtrIndicator)
		{
			// The signature string includes the full JNI name of the indicator class, so the
			// lookup depends on that Java type's package and name.
			const string __id = "onPositionChange.(ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (isInTouching);
				// status is passed as a Java byte. The status constants PtrStatusInit through
				// PtrStatusComplete, 1 to 4, are declared as sbyte for the same reason.
				__args [1] = new JniArgumentValue (status);
				__args [2] = new JniArgumentValue ((mPtrIndicator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mPtrIndicator).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the indicator wrapper alive while Java uses its raw handle during the
				// call.
				GC.KeepAlive (mPtrIndicator);
			}
		}

		/// <summary>
		/// Callback slot for onPtrScrollAbort.
		/// </summary>
		static Delegate cb_onPtrScrollAbort;
#pragma warning disable 0169
		static Delegate GetOnPtrScrollAbortHandler ()
		{
			if (cb_onPtrScrollAbort == null)
				cb_onPtrScrollAbort = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPtrScrollAbort);
			return cb_onPtrScrollAbort;
		}

		/// <summary>
		/// Java's notification goes to the managed protected virtual method, so subclasses can
		/// react to it.
		/// </summary>
		static void n_OnPtrScrollAbort (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPtrScrollAbort ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onPtrScrollAbort' and count(parameter)=0]"
		[Register ("onPtrScrollAbort", "()V", "GetOnPtrScrollAbortHandler")]
		protected virtual unsafe void OnPtrScrollAbort ()
		{
			// Protected and virtual: only subclasses call or override it. The base version
			// forwards to Java's own onPtrScrollAbort.
			const string __id = "onPtrScrollAbort.()V";
		
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for onPtrScrollFinish.
		/// </summary>
		static Delegate cb_onPtrScrollFinish;
#pragma warning disable 0169
		static Delegate GetOnPtrScrollFinishHandler ()
		{
			if (cb_onPtrScrollFinish == null)
				cb_onPtrScrollFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPtrScrollFinish);
			return cb_onPtrScrollFinish;
		}

		/// <summary>
		/// Routes Java's onPtrScrollFinish to the managed virtual method.
		/// </summary>
		static void n_OnPtrScrollFinish (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPtrScrollFinish ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onPtrScrollFinish' and count(parameter)=0]"
		[Register ("onPtrScrollFinish", "()V", "GetOnPtrScrollFinishHandler")]
		protected virtual unsafe void OnPtrScrollFinish ()
		{
			// The base implementation calls Java's onPtrScrollFinish. An override that skips base
			// skips the Java behavior too.
			const string __id = "onPtrScrollFinish.()V";
		
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='refreshComplete' and count(parameter)=0]"
		[Register ("refreshComplete", "()V", "")]
		public unsafe void RefreshComplete ()
		{
			// RefreshComplete has an empty connector and is not virtual, so Java never calls back
			// into managed code for it. The non-virtual invoke always runs the refreshComplete
			// declared on this Java class, even on an object whose Java class overrides it.
			const string __id = "refreshComplete.()V";
		
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for removePtrUIHandler.
		/// </summary>
		static Delegate cb_removePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_;
#pragma warning disable 0169
		static Delegate GetRemovePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_Handler ()
		{
			if (cb_removePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_ == null)
				cb_removePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_);
			return cb_removePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_;
		}

		/// <summary>
		/// Borrows both handles and hands the resolved handler to the managed RemovePtrUIHandler.
		/// </summary>
		static void n_RemovePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ptrUIHandler)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler ptrUIHandler = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (native_ptrUIHandler, JniHandleOwnership.DoNotTransfer);
			__this.RemovePtrUIHandler (ptrUIHandler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='removePtrUIHandler' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrUIHandler']]"
		[Register ("removePtrUIHandler", "(Lin/srain/cube/views/ptr/PtrUIHandler;)V", "GetRemovePtrUIHandler_Lin_srain_cube_views_ptr_PtrUIHandler_Handler")]
		public virtual unsafe void RemovePtrUIHandler (global::Calrofen.UltraPullToRefresh.IPtrUIHandler ptrUIHandler)
		{
			const string __id = "removePtrUIHandler.(Lin/srain/cube/views/ptr/PtrUIHandler;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The handle rules are the same as in AddPtrUIHandler: null is sent as a null
				// reference, and a non-null argument has to be Java-backed for the cast to
				// succeed.
				__args [0] = new JniArgumentValue ((ptrUIHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ptrUIHandler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler wrapper alive until Java has finished with its handle.
				GC.KeepAlive (ptrUIHandler);
			}
		}

		/// <summary>
		/// Callback slot for setDurationToClose with an int argument.
		/// </summary>
		static Delegate cb_setDurationToClose_I;
#pragma warning disable 0169
		static Delegate GetSetDurationToClose_IHandler ()
		{
			if (cb_setDurationToClose_I == null)
				cb_setDurationToClose_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDurationToClose_I);
			return cb_setDurationToClose_I;
		}

		/// <summary>
		/// Passes Java's int duration to the managed method.
		/// </summary>
		static void n_SetDurationToClose_I (IntPtr jnienv, IntPtr native__this, int duration)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDurationToClose (duration);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setDurationToClose' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDurationToClose", "(I)V", "GetSetDurationToClose_IHandler")]
		public virtual unsafe void SetDurationToClose (int duration)
		{
			// Takes an int, while the DurationToClose property reads the value back as a float.
			// The two sides use different Java types.
			const string __id = "setDurationToClose.(I)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (duration);
				// duration goes to Java as an int with no range check.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for setDurationToCloseHeader.
		/// </summary>
		static Delegate cb_setDurationToCloseHeader_I;
#pragma warning disable 0169
		static Delegate GetSetDurationToCloseHeader_IHandler ()
		{
			if (cb_setDurationToCloseHeader_I == null)
				cb_setDurationToCloseHeader_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDurationToCloseHeader_I);
			return cb_setDurationToCloseHeader_I;
		}

		/// <summary>
		/// Forwards Java's int duration to the managed method.
		/// </summary>
		static void n_SetDurationToCloseHeader_I (IntPtr jnienv, IntPtr native__this, int duration)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDurationToCloseHeader (duration);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setDurationToCloseHeader' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDurationToCloseHeader", "(I)V", "GetSetDurationToCloseHeader_IHandler")]
		public virtual unsafe void SetDurationToCloseHeader (int duration)
		{
			// Takes an int, while DurationToCloseHeader reads the value as a long.
			const string __id = "setDurationToCloseHeader.(I)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (duration);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for setInterceptEventWhileWorking.
		/// </summary>
		static Delegate cb_setInterceptEventWhileWorking_Z;
#pragma warning disable 0169
		static Delegate GetSetInterceptEventWhileWorking_ZHandler ()
		{
			if (cb_setInterceptEventWhileWorking_Z == null)
				cb_setInterceptEventWhileWorking_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInterceptEventWhileWorking_Z);
			return cb_setInterceptEventWhileWorking_Z;
		}

		/// <summary>
		/// Sends Java's flag to the managed method, which is marked Obsolete.
		/// </summary>
		static void n_SetInterceptEventWhileWorking_Z (IntPtr jnienv, IntPtr native__this, bool yes)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInterceptEventWhileWorking (yes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setInterceptEventWhileWorking' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Obsolete ("deprecated")]
		[Register ("setInterceptEventWhileWorking", "(Z)V", "GetSetInterceptEventWhileWorking_ZHandler")]
		public virtual unsafe void SetInterceptEventWhileWorking (bool yes)
		{
			// The Obsolete attribute only warns C# callers at build time. The call still goes to
			// Java unchanged.
			const string __id = "setInterceptEventWhileWorking.(Z)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (yes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for setLoadingMinTime.
		/// </summary>
		static Delegate cb_setLoadingMinTime_I;
#pragma warning disable 0169
		static Delegate GetSetLoadingMinTime_IHandler ()
		{
			if (cb_setLoadingMinTime_I == null)
				cb_setLoadingMinTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLoadingMinTime_I);
			return cb_setLoadingMinTime_I;
		}

		/// <summary>
		/// Passes Java's time value to the managed method unchanged.
		/// </summary>
		static void n_SetLoadingMinTime_I (IntPtr jnienv, IntPtr native__this, int time)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLoadingMinTime (time);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setLoadingMinTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLoadingMinTime", "(I)V", "GetSetLoadingMinTime_IHandler")]
		public virtual unsafe void SetLoadingMinTime (int time)
		{
			// time is sent to Java as a plain int. Nothing on the managed side checks zero or
			// negative values.
			const string __id = "setLoadingMinTime.(I)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (time);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for setPtrHandler.
		/// </summary>
		static Delegate cb_setPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_;
#pragma warning disable 0169
		static Delegate GetSetPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_Handler ()
		{
			if (cb_setPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_ == null)
				cb_setPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_);
			return cb_setPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_;
		}

		/// <summary>
		/// Resolves the borrowed handler handle to a managed IPtrHandler before calling the virtual
		/// method.
		/// </summary>
		static void n_SetPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ptrHandler)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.IPtrHandler ptrHandler = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrHandler> (native_ptrHandler, JniHandleOwnership.DoNotTransfer);
			__this.SetPtrHandler (ptrHandler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setPtrHandler' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrHandler']]"
		[Register ("setPtrHandler", "(Lin/srain/cube/views/ptr/PtrHandler;)V", "GetSetPtrHandler_Lin_srain_cube_views_ptr_PtrHandler_Handler")]
		public virtual unsafe void SetPtrHandler (global::Calrofen.UltraPullToRefresh.IPtrHandler ptrHandler)
		{
			// Unlike AddPtrUIHandler, this takes a single handler through a Java setter, and no
			// matching remove method is declared in this class.
			const string __id = "setPtrHandler.(Lin/srain/cube/views/ptr/PtrHandler;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This cast to Java.Lang.Object needs a Java-backed handler. null is sent as a
				// null reference.
				__args [0] = new JniArgumentValue ((ptrHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ptrHandler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler wrapper alive through the call.
				GC.KeepAlive (ptrHandler);
			}
		}

		/// <summary>
		/// Callback slot for setPtrIndicator.
		/// </summary>
		static Delegate cb_setPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_;
#pragma warning disable 0169
		static Delegate GetSetPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_setPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_setPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_);
			return cb_setPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// The parameter is named slider and has the indicator type. Its handle is borrowed, like
		/// every object handle in these callbacks.
		/// </summary>
		static void n_SetPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_slider)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator slider = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_slider, JniHandleOwnership.DoNotTransfer);
			__this.SetPtrIndicator (slider);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setPtrIndicator' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.indicator.PtrIndicator']]"
		[Register ("setPtrIndicator", "(Lin/srain/cube/views/ptr/indicator/PtrIndicator;)V", "GetSetPtrIndicator_Lin_srain_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void SetPtrIndicator (global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator slider)
		{
			// The signature names the indicator class in its own indicator package, so both the
			// type name and the package must match on the Java side.
			const string __id = "setPtrIndicator.(Lin/srain/cube/views/ptr/indicator/PtrIndicator;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((slider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) slider).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the slider wrapper alive while Java uses its handle.
				GC.KeepAlive (slider);
			}
		}

		/// <summary>
		/// Callback slot for setRatioOfHeaderHeightToRefresh.
		/// </summary>
		static Delegate cb_setRatioOfHeaderHeightToRefresh_F;
#pragma warning disable 0169
		static Delegate GetSetRatioOfHeaderHeightToRefresh_FHandler ()
		{
			if (cb_setRatioOfHeaderHeightToRefresh_F == null)
				cb_setRatioOfHeaderHeightToRefresh_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRatioOfHeaderHeightToRefresh_F);
			return cb_setRatioOfHeaderHeightToRefresh_F;
		}

		/// <summary>
		/// Passes Java's float ratio to the managed setter method.
		/// </summary>
		static void n_SetRatioOfHeaderHeightToRefresh_F (IntPtr jnienv, IntPtr native__this, float ratio)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRatioOfHeaderHeightToRefresh (ratio);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setRatioOfHeaderHeightToRefresh' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setRatioOfHeaderHeightToRefresh", "(F)V", "GetSetRatioOfHeaderHeightToRefresh_FHandler")]
		public virtual unsafe void SetRatioOfHeaderHeightToRefresh (float ratio)
		{
			// This writer's name orders the words differently from the
			// RatioOfHeaderToHeightRefresh getter. The lookup uses this exact string.
			const string __id = "setRatioOfHeaderHeightToRefresh.(F)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ratio);
				// ratio is sent as a Java float, unchecked.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback slot for setRefreshCompleteHook.
		/// </summary>
		static Delegate cb_setRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_;
#pragma warning disable 0169
		static Delegate GetSetRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_Handler ()
		{
			if (cb_setRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_ == null)
				cb_setRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_);
			return cb_setRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_;
		}

		/// <summary>
		/// PtrUIHandlerHook is a class here, not an interface, and the hook handle is borrowed.
		/// </summary>
		static void n_SetRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hook)
		{
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook hook = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (native_hook, JniHandleOwnership.DoNotTransfer);
			__this.SetRefreshCompleteHook (hook);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setRefreshCompleteHook' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrUIHandlerHook']]"
		[Register ("setRefreshCompleteHook", "(Lin/srain/cube/views/ptr/PtrUIHandlerHook;)V", "GetSetRefreshCompleteHook_Lin_srain_cube_views_ptr_PtrUIHandlerHook_Handler")]
		public virtual unsafe void SetRefreshCompleteHook (global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook hook)
		{
			// The signature names the hook class by its full JNI type.
			const string __id = "setRefreshCompleteHook.(Lin/srain/cube/views/ptr/PtrUIHandlerHook;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null hook is sent as a null reference. Because the parameter type is a class,
				// no interface cast precondition applies.
				__args [0] = new JniArgumentValue ((hook == null) ? IntPtr.Zero : ((global::Java.Lang.Object) hook).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the hook's wrapper reachable until Java holds its own reference.
				GC.KeepAlive (hook);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='PTR_STATUS_COMPLETE']"
		[Register ("PTR_STATUS_COMPLETE")]
		public const sbyte PtrStatusComplete = (sbyte) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='PTR_STATUS_INIT']"
		[Register ("PTR_STATUS_INIT")]
		public const sbyte PtrStatusInit = (sbyte) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='PTR_STATUS_LOADING']"
		[Register ("PTR_STATUS_LOADING")]
		public const sbyte PtrStatusLoading = (sbyte) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='PTR_STATUS_PREPARE']"
		[Register ("PTR_STATUS_PREPARE")]
		public const sbyte PtrStatusPrepare = (sbyte) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		static public bool Debug {
			// Reads the static Java field DEBUG on the class, not on an instance. The key
			// "DEBUG.Z" gives the field name and its boolean type, and each read is a fresh JNI
			// field access, so changes made in Java show up at once.
			get {
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
			set {
				// Writes the static boolean straight into the Java field. All instances share it
				// because it belongs to the class.
				_members.StaticFields.SetValue ("DEBUG.Z", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='LOG_TAG']"
		[Register ("LOG_TAG")]
		protected string LogTag {
			// GetObjectValue returns a local reference to the Java string. GetString copies it
			// into a managed string and, with TransferLocalRef, releases the reference. A null
			// field gives null.
			get {
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("LOG_TAG.Ljava/lang/String;", this).Handle;
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java copy of value as a local reference. The finally block
				// deletes that reference after SetValue, because the field now holds its own
				// reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("LOG_TAG.Ljava/lang/String;", this, new JniObjectReference (native_value, JniObjectReferenceType.Local));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='mContent']"
		[Register ("mContent")]
		protected global::Android.Views.View MContent {
			// Reads the Java mContent field directly, with no method call, so no Java code runs on
			// this read.
			get {
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("mContent.Landroid/view/View;", this).Handle;
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a local reference for the view. It is deleted in the
				// finally block once the field has stored its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContent.Landroid/view/View;", this, new JniObjectReference (native_value, JniObjectReferenceType.Local));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']"
		[global::Android.Runtime.Register ("in/srain/cube/views/ptr/PtrFrameLayout$LayoutParams", DoNotGenerateAcw=true)]
		public class LayoutParams : global::Android.Views.ViewGroup.MarginLayoutParams {
			/// <summary>
			/// The nested class has its own member table, keyed by the Java nested name with a $,
			/// so lookups here resolve against the LayoutParams class and not the outer layout.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/PtrFrameLayout$LayoutParams", typeof (LayoutParams));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Wraps an existing Java LayoutParams. The runtime uses this when Java hands one over
			/// and no managed wrapper exists yet.
			/// </summary>
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
			[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
			public unsafe LayoutParams (global::Android.Content.Context c, global::Android.Util.IAttributeSet attrs)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Activation guard: a LayoutParams that Java created first already has its handle,
				// so no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The parameter is named c and holds the context. Null is sent as a null
					// reference.
					__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
					__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
				} finally {
					GC.KeepAlive (c);
					GC.KeepAlive (attrs);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup.LayoutParams']]"
			[Register (".ctor", "(Landroid/view/ViewGroup$LayoutParams;)V", "")]
			public unsafe LayoutParams (global::Android.Views.ViewGroup.LayoutParams source)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The C# overload is chosen by the argument's static type. A MarginLayoutParams
				// stored in a ViewGroup.LayoutParams variable lands here, and the Java constructor
				// taking the plain LayoutParams type runs.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null source is sent as a null reference, and the Java constructor decides
					// what that means.
					__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/ViewGroup$LayoutParams;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/ViewGroup$LayoutParams;)V", this, __args);
				} finally {
					GC.KeepAlive (source);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup.MarginLayoutParams']]"
			[Register (".ctor", "(Landroid/view/ViewGroup$MarginLayoutParams;)V", "")]
			public unsafe LayoutParams (global::Android.Views.ViewGroup.MarginLayoutParams source)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the other constructors. Calling this overload needs a value whose
				// static type is MarginLayoutParams, which selects the Java constructor for that
				// type.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/ViewGroup$MarginLayoutParams;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/ViewGroup$MarginLayoutParams;)V", this, __args);
				} finally {
					GC.KeepAlive (source);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register (".ctor", "(II)V", "")]
			public unsafe LayoutParams (int width, int height)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Activation guard for the size constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// width and height go to Java as plain ints in the order of the (II)
					// signature. Nothing managed needs keeping alive, so the finally block below
					// is empty.
					__args [0] = new JniArgumentValue (width);
					__args [1] = new JniArgumentValue (height);
					var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.ScrollChecker']"
		[global::Android.Runtime.Register ("in/srain/cube/views/ptr/PtrFrameLayout$ScrollChecker", DoNotGenerateAcw=true)]
		public class ScrollChecker : global::Java.Lang.Object, global::Java.Lang.IRunnable {
			/// <summary>
			/// Implements IRunnable, so an instance can be passed where Java expects a Runnable.
			/// Its run method executes the Java implementation unless a managed subclass overrides
			/// Run.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/PtrFrameLayout$ScrollChecker", typeof (ScrollChecker));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Wraps an existing Java ScrollChecker when one reaches managed code without a
			/// wrapper.
			/// </summary>
			protected ScrollChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.ScrollChecker']/constructor[@name='PtrFrameLayout.ScrollChecker' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
			[Register (".ctor", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "")]
			public unsafe ScrollChecker (global::Calrofen.UltraPullToRefresh.PtrFrameLayout __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at run time. GetJniName of the runtime type's declaring
				// type gives the enclosing class's JNI name, producing (L<enclosing class>;)V,
				// because a Java inner class constructor takes the enclosing instance as its first
				// argument. This line runs before the handle check, so it executes even when
				// construction returns early.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// __self is the enclosing layout passed to the Java constructor. Null is sent
					// as a null reference.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the enclosing layout's wrapper alive until the Java constructor has
					// stored its own reference.
					GC.KeepAlive (__self);
				}
			}


			/// <summary>
			/// Callback slot for abortIfWorking.
			/// </summary>
			static Delegate cb_abortIfWorking;
#pragma warning disable 0169
			static Delegate GetAbortIfWorkingHandler ()
			{
				if (cb_abortIfWorking == null)
					cb_abortIfWorking = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AbortIfWorking);
				return cb_abortIfWorking;
			}

			/// <summary>
			/// Resolves the borrowed ScrollChecker handle and calls the managed virtual
			/// AbortIfWorking, so an override runs when Java calls it.
			/// </summary>
			static void n_AbortIfWorking (IntPtr jnienv, IntPtr native__this)
			{
				global::Calrofen.UltraPullToRefresh.PtrFrameLayout.ScrollChecker __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout.ScrollChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.AbortIfWorking ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.ScrollChecker']/method[@name='abortIfWorking' and count(parameter)=0]"
			[Register ("abortIfWorking", "()V", "GetAbortIfWorkingHandler")]
			public virtual unsafe void AbortIfWorking ()
			{
				// Takes no arguments and forwards to Java's abortIfWorking on this checker.
				const string __id = "abortIfWorking.()V";
			
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Callback slot for run. This is how a managed Run override becomes what Java executes
			/// when the runnable is invoked.
			/// </summary>
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// When Java invokes the runnable, this looks up the managed peer and calls Run, so a
			/// managed subclass's Run is what executes.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Calrofen.UltraPullToRefresh.PtrFrameLayout.ScrollChecker __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout.ScrollChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.ScrollChecker']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				const string __id = "run.()V";
			
				try {
					// The base Run calls Java's run on this object. From a managed subclass the
					// call is non-virtual, so it does not loop back into the override.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Callback slot for tryToScrollTo with two ints.
			/// </summary>
			static Delegate cb_tryToScrollTo_II;
#pragma warning disable 0169
			static Delegate GetTryToScrollTo_IIHandler ()
			{
				if (cb_tryToScrollTo_II == null)
					cb_tryToScrollTo_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_TryToScrollTo_II);
				return cb_tryToScrollTo_II;
			}

			/// <summary>
			/// Forwards Java's to and duration values unchanged to the managed virtual method.
			/// </summary>
			static void n_TryToScrollTo_II (IntPtr jnienv, IntPtr native__this, int to, int duration)
			{
				global::Calrofen.UltraPullToRefresh.PtrFrameLayout.ScrollChecker __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout.ScrollChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TryToScrollTo (to, duration);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrFrameLayout.ScrollChecker']/method[@name='tryToScrollTo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("tryToScrollTo", "(II)V", "GetTryToScrollTo_IIHandler")]
			public virtual unsafe void TryToScrollTo (int to, int duration)
			{
				const string __id = "tryToScrollTo.(II)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The slot order must follow (II): to first, duration second. Both are ints,
					// so a swap would compile and run with the two values exchanged.
					__args [0] = new JniArgumentValue (to);
					__args [1] = new JniArgumentValue (duration);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
