/*
 * Exposes a Java pull-to-refresh position tracker to C# through JNI: each C# member forwards to
 * the Java method or field named in its Register attribute, and Java can call back into managed
 * overrides. Calls go out through the shared _members lookup table, keyed by "name.descriptor"
 * strings. Calls come in through static n_ methods, whose delegates are built once by the matching
 * Get…Handler methods named in the attributes. The Java object keeps all the state, and the C#
 * side only holds a handle to it. Touch input, position updates and threshold checks all run in
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrofen.UltraPullToRefresh.Indicators {
	/// <summary>
	/// Binds this C# type to the named Java class; DoNotGenerateAcw tells the build not to emit a
	/// Java wrapper for this type itself because the Java class already exists, while managed
	/// subclasses still get one so their overrides can be reached from Java.
	/// </summary>
	[global::Android.Runtime.Register ("in/srain/cube/views/ptr/indicator/PtrIndicator", DoNotGenerateAcw=true)]
	public class PtrIndicator : global::Java.Lang.Object {

		/// <summary>
		/// A C# const is copied into calling code at compile time, so if the Java value changed,
		/// callers would keep 0 until they were rebuilt.
		/// </summary>
		[Register ("POS_START")]
		public const int PosStart = (int) 0;

		/// <summary>
		/// Reads and writes the Java field directly by name with descriptor I (int), so unlike
		/// OffsetToRefresh no Java getter or setter code runs and no managed override is consulted;
		/// it is protected so that only subclasses can touch it.
		/// </summary>
		[Register ("mOffsetToRefresh")]
		protected int MOffsetToRefresh {
			get {
				// The lookup key is the Java field name plus its JNI type; a wrong descriptor
				// fails at runtime, not at compile time.
				return _members.InstanceFields.GetInt32Value ("mOffsetToRefresh.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mOffsetToRefresh.I", this, value);
			}
		}

		/// <summary>
		/// Raw JNI class handle taken from the shared member table, so it stays valid for as long
		/// as _members holds its class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same lookup table every member here uses, so base
		/// helpers resolve methods against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle and ThresholdType with the instance's actual type
		/// to tell a plain PtrIndicator from a managed subclass when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer decides whether this
		/// wrapper takes over the JNI reference or leaves the caller owning it.
		/// </summary>
		protected PtrIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object whose class follows the managed runtime type, so a managed
		/// subclass gets an instance of its own Java wrapper class.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe PtrIndicator () : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java side already exists and created this managed
			// peer (for example when Java constructed a subclass), so making a second Java object
			// would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// Starting with GetType() rather than typeof(PtrIndicator) is what lets subclasses
			// allocate their own Java class; the ()V descriptor selects the no-argument Java
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Registering the handle before the Java constructor finishes means any override Java
			// calls during construction finds this managed instance; the local reference is handed
			// over so the runtime can replace it with a lasting one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object registered above; calling it before
			// SetHandle would leave construction-time callbacks with no managed peer to reach.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the callback delegate that is built on first request and reused afterwards, so
		/// that native registration does not wrap n_GetCurrentPercent again.
		/// </summary>
		static Delegate cb_getCurrentPercent;
		/// <summary>
		/// Named in the Register attribute of CurrentPercent; the runtime calls it when it
		/// registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetCurrentPercentHandler ()
		{
			if (cb_getCurrentPercent == null)
				cb_getCurrentPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentPercent);
			return cb_getCurrentPercent;
		}

		/// <summary>
		/// Java enters here when getCurrentPercent runs on an instance of a managed subclass;
		/// GetObject finds the managed peer for the handle without taking ownership, and the
		/// virtual property then reaches the subclass override.
		/// </summary>
		static float n_GetCurrentPercent (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPercent;
		}

		/// <summary>
		/// Reading the property calls Java getCurrentPercent; the descriptor ()F means no arguments
		/// and a float result, which arrives as System.Single.
		/// </summary>
		public virtual unsafe float CurrentPercent {
			[Register ("getCurrentPercent", "()F", "GetGetCurrentPercentHandler")]
			get {
				// Every __id in this class follows the same "javaName.descriptor" form; _members
				// caches the resolved method ID under that key, so only the first call pays for
				// the lookup.
				const string __id = "getCurrentPercent.()F";
				try {
					// Virtual dispatch lets a Java-side override of getCurrentPercent take effect;
					// passing null means no argument array, as the ()F descriptor has none.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getCurrentPosY callback, filled lazily by the handler below.
		/// </summary>
		static Delegate cb_getCurrentPosY;
		static Delegate GetGetCurrentPosYHandler ()
		{
			if (cb_getCurrentPosY == null)
				cb_getCurrentPosY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPosY);
			return cb_getCurrentPosY;
		}

		/// <summary>
		/// Java-to-managed bridge for getCurrentPosY; it returns whatever the managed CurrentPosY
		/// yields, including any subclass override.
		/// </summary>
		static int n_GetCurrentPosY (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPosY;
		}

		public virtual unsafe int CurrentPosY {
			[Register ("getCurrentPosY", "()I", "GetGetCurrentPosYHandler")]
			get {
				const string __id = "getCurrentPosY.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for hasJustBackToStartPosition; every boolean callback in this class uses
		/// the same Func&lt;IntPtr, IntPtr, bool&gt; shape.
		/// </summary>
		static Delegate cb_hasJustBackToStartPosition;
		static Delegate GetHasJustBackToStartPositionHandler ()
		{
			if (cb_hasJustBackToStartPosition == null)
				cb_hasJustBackToStartPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasJustBackToStartPosition);
			return cb_hasJustBackToStartPosition;
		}

		/// <summary>
		/// Called from Java for managed subclasses; the jboolean result is marshalled back from the
		/// C# bool.
		/// </summary>
		static bool n_HasJustBackToStartPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasJustBackToStartPosition;
		}

		/// <summary>
		/// Boolean query answered entirely by Java; descriptor ()Z means no arguments and a boolean
		/// result.
		/// </summary>
		public virtual unsafe bool HasJustBackToStartPosition {
			[Register ("hasJustBackToStartPosition", "()Z", "GetHasJustBackToStartPositionHandler")]
			get {
				const string __id = "hasJustBackToStartPosition.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the hasJustLeftStartPosition callback.
		/// </summary>
		static Delegate cb_hasJustLeftStartPosition;
		static Delegate GetHasJustLeftStartPositionHandler ()
		{
			if (cb_hasJustLeftStartPosition == null)
				cb_hasJustLeftStartPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasJustLeftStartPosition);
			return cb_hasJustLeftStartPosition;
		}

		/// <summary>
		/// Bridges the Java call into the possibly overridden managed property
		/// HasJustLeftStartPosition.
		/// </summary>
		static bool n_HasJustLeftStartPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasJustLeftStartPosition;
		}

		/// <summary>
		/// Java-answered flag read through a virtual boolean call, so that Java overrides also
		/// apply.
		/// </summary>
		public virtual unsafe bool HasJustLeftStartPosition {
			[Register ("hasJustLeftStartPosition", "()Z", "GetHasJustLeftStartPositionHandler")]
			get {
				const string __id = "hasJustLeftStartPosition.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for hasJustReachedHeaderHeightFromTopToBottom.
		/// </summary>
		static Delegate cb_hasJustReachedHeaderHeightFromTopToBottom;
		static Delegate GetHasJustReachedHeaderHeightFromTopToBottomHandler ()
		{
			if (cb_hasJustReachedHeaderHeightFromTopToBottom == null)
				cb_hasJustReachedHeaderHeightFromTopToBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasJustReachedHeaderHeightFromTopToBottom);
			return cb_hasJustReachedHeaderHeightFromTopToBottom;
		}

		/// <summary>
		/// Routes Java's call into the managed property so that a subclass can replace the Java
		/// result.
		/// </summary>
		static bool n_HasJustReachedHeaderHeightFromTopToBottom (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasJustReachedHeaderHeightFromTopToBottom;
		}

		/// <summary>
		/// Read-only boolean property forwarding to the Java method of the same name.
		/// </summary>
		public virtual unsafe bool HasJustReachedHeaderHeightFromTopToBottom {
			[Register ("hasJustReachedHeaderHeightFromTopToBottom", "()Z", "GetHasJustReachedHeaderHeightFromTopToBottomHandler")]
			get {
				const string __id = "hasJustReachedHeaderHeightFromTopToBottom.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for hasLeftStartPosition.
		/// </summary>
		static Delegate cb_hasLeftStartPosition;
		static Delegate GetHasLeftStartPositionHandler ()
		{
			if (cb_hasLeftStartPosition == null)
				cb_hasLeftStartPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasLeftStartPosition);
			return cb_hasLeftStartPosition;
		}

		/// <summary>
		/// Java-to-managed bridge for hasLeftStartPosition.
		/// </summary>
		static bool n_HasLeftStartPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasLeftStartPosition;
		}

		/// <summary>
		/// Boolean that Java computes and this property only forwards; no value is stored on the C#
		/// side.
		/// </summary>
		public virtual unsafe bool HasLeftStartPosition {
			[Register ("hasLeftStartPosition", "()Z", "GetHasLeftStartPositionHandler")]
			get {
				const string __id = "hasLeftStartPosition.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for hasMovedAfterPressedDown.
		/// </summary>
		static Delegate cb_hasMovedAfterPressedDown;
		static Delegate GetHasMovedAfterPressedDownHandler ()
		{
			if (cb_hasMovedAfterPressedDown == null)
				cb_hasMovedAfterPressedDown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasMovedAfterPressedDown);
			return cb_hasMovedAfterPressedDown;
		}

		/// <summary>
		/// Lets Java reach a managed override of HasMovedAfterPressedDown.
		/// </summary>
		static bool n_HasMovedAfterPressedDown (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasMovedAfterPressedDown;
		}

		/// <summary>
		/// Read-only flag forwarded to Java with no arguments.
		/// </summary>
		public virtual unsafe bool HasMovedAfterPressedDown {
			[Register ("hasMovedAfterPressedDown", "()Z", "GetHasMovedAfterPressedDownHandler")]
			get {
				const string __id = "hasMovedAfterPressedDown.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getHeaderHeight half of HeaderHeight; the getter and the setter
		/// each have their own cache and handler.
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
		/// Java calls this for getHeaderHeight on managed subclasses; it reads the property, so an
		/// overridden getter is what Java sees.
		/// </summary>
		static int n_GetHeaderHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeaderHeight;
		}
#pragma warning restore 0169

		static Delegate cb_setHeaderHeight_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the setHeaderHeight half; its Action shape carries one int and no result,
		/// matching (I)V.
		/// </summary>
		static Delegate GetSetHeaderHeight_IHandler ()
		{
			if (cb_setHeaderHeight_I == null)
				cb_setHeaderHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeaderHeight_I);
			return cb_setHeaderHeight_I;
		}

		/// <summary>
		/// Java's setHeaderHeight(int) arrives here for managed subclasses and is applied through
		/// the property setter.
		/// </summary>
		static void n_SetHeaderHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HeaderHeight = height;
		}
#pragma warning restore 0169

		/// <summary>
		/// Pairs Java getHeaderHeight and setHeaderHeight into one property; each accessor has its
		/// own Register attribute and handler.
		/// </summary>
		public virtual unsafe int HeaderHeight {
			[Register ("getHeaderHeight", "()I", "GetGetHeaderHeightHandler")]
			get {
				const string __id = "getHeaderHeight.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[Register ("setHeaderHeight", "(I)V", "GetSetHeaderHeight_IHandler")]
			set {
				const string __id = "setHeaderHeight.(I)V";
				try {
					// One stack slot for the single int argument, freed when the setter returns;
					// the slot count must match the number of arguments in the descriptor.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// For example, setting HeaderHeight = 120 packs 120 into slot 0 and Java
					// receives setHeaderHeight(120).
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for isInStartPosition.
		/// </summary>
		static Delegate cb_isInStartPosition;
		static Delegate GetIsInStartPositionHandler ()
		{
			if (cb_isInStartPosition == null)
				cb_isInStartPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInStartPosition);
			return cb_isInStartPosition;
		}

		/// <summary>
		/// Java-to-managed bridge for isInStartPosition.
		/// </summary>
		static bool n_IsInStartPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInStartPosition;
		}

		/// <summary>
		/// Whether the tracker is at its start position, as decided by Java; PosStart is the
		/// related constant on the C# side.
		/// </summary>
		public virtual unsafe bool IsInStartPosition {
			[Register ("isInStartPosition", "()Z", "GetIsInStartPositionHandler")]
			get {
				const string __id = "isInStartPosition.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for isOverOffsetToKeepHeaderWhileLoading.
		/// </summary>
		static Delegate cb_isOverOffsetToKeepHeaderWhileLoading;
		static Delegate GetIsOverOffsetToKeepHeaderWhileLoadingHandler ()
		{
			if (cb_isOverOffsetToKeepHeaderWhileLoading == null)
				cb_isOverOffsetToKeepHeaderWhileLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOverOffsetToKeepHeaderWhileLoading);
			return cb_isOverOffsetToKeepHeaderWhileLoading;
		}

		/// <summary>
		/// Routes Java's query into the managed property so that subclasses can change the answer.
		/// </summary>
		static bool n_IsOverOffsetToKeepHeaderWhileLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOverOffsetToKeepHeaderWhileLoading;
		}

		/// <summary>
		/// Boolean threshold test answered by Java; it reads current Java state each time and
		/// caches nothing.
		/// </summary>
		public virtual unsafe bool IsOverOffsetToKeepHeaderWhileLoading {
			[Register ("isOverOffsetToKeepHeaderWhileLoading", "()Z", "GetIsOverOffsetToKeepHeaderWhileLoadingHandler")]
			get {
				const string __id = "isOverOffsetToKeepHeaderWhileLoading.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for isOverOffsetToRefresh.
		/// </summary>
		static Delegate cb_isOverOffsetToRefresh;
		static Delegate GetIsOverOffsetToRefreshHandler ()
		{
			if (cb_isOverOffsetToRefresh == null)
				cb_isOverOffsetToRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOverOffsetToRefresh);
			return cb_isOverOffsetToRefresh;
		}

		/// <summary>
		/// Java-to-managed bridge for isOverOffsetToRefresh.
		/// </summary>
		static bool n_IsOverOffsetToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOverOffsetToRefresh;
		}

		/// <summary>
		/// Threshold test that Java evaluates against its refresh offset; changing OffsetToRefresh
		/// changes what later reads return.
		/// </summary>
		public virtual unsafe bool IsOverOffsetToRefresh {
			[Register ("isOverOffsetToRefresh", "()Z", "GetIsOverOffsetToRefreshHandler")]
			get {
				const string __id = "isOverOffsetToRefresh.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for isUnderTouch.
		/// </summary>
		static Delegate cb_isUnderTouch;
		static Delegate GetIsUnderTouchHandler ()
		{
			if (cb_isUnderTouch == null)
				cb_isUnderTouch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUnderTouch);
			return cb_isUnderTouch;
		}

		/// <summary>
		/// Bridges Java's isUnderTouch call into the managed property.
		/// </summary>
		static bool n_IsUnderTouch (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUnderTouch;
		}

		/// <summary>
		/// Touch flag held in Java; reading it crosses JNI each time, so callers in tight loops may
		/// want to read it once.
		/// </summary>
		public virtual unsafe bool IsUnderTouch {
			[Register ("isUnderTouch", "()Z", "GetIsUnderTouchHandler")]
			get {
				const string __id = "isUnderTouch.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getLastPercent.
		/// </summary>
		static Delegate cb_getLastPercent;
		static Delegate GetGetLastPercentHandler ()
		{
			if (cb_getLastPercent == null)
				cb_getLastPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLastPercent);
			return cb_getLastPercent;
		}

		/// <summary>
		/// Java-to-managed bridge for getLastPercent.
		/// </summary>
		static float n_GetLastPercent (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastPercent;
		}

		/// <summary>
		/// Float read from Java through the single-precision call, the counterpart of
		/// CurrentPercent.
		/// </summary>
		public virtual unsafe float LastPercent {
			[Register ("getLastPercent", "()F", "GetGetLastPercentHandler")]
			get {
				const string __id = "getLastPercent.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getLastPosY.
		/// </summary>
		static Delegate cb_getLastPosY;
		static Delegate GetGetLastPosYHandler ()
		{
			if (cb_getLastPosY == null)
				cb_getLastPosY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastPosY);
			return cb_getLastPosY;
		}

		/// <summary>
		/// Lets Java reach a managed override of LastPosY.
		/// </summary>
		static int n_GetLastPosY (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastPosY;
		}

		/// <summary>
		/// Previous vertical position as an int, read from Java on each access.
		/// </summary>
		public virtual unsafe int LastPosY {
			[Register ("getLastPosY", "()I", "GetGetLastPosYHandler")]
			get {
				const string __id = "getLastPosY.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter-side delegate cache for OffsetToKeepHeaderWhileLoading.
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
		/// Java calls this for getOffsetToKeepHeaderWhileLoading on managed subclasses and receives
		/// the managed property value.
		/// </summary>
		static int n_GetOffsetToKeepHeaderWhileLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToKeepHeaderWhileLoading;
		}
#pragma warning restore 0169

		static Delegate cb_setOffsetToKeepHeaderWhileLoading_I;
#pragma warning disable 0169
		/// <summary>
		/// Setter-side handler; its Action carries the single int offset named in the (I)V
		/// descriptor.
		/// </summary>
		static Delegate GetSetOffsetToKeepHeaderWhileLoading_IHandler ()
		{
			if (cb_setOffsetToKeepHeaderWhileLoading_I == null)
				cb_setOffsetToKeepHeaderWhileLoading_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetToKeepHeaderWhileLoading_I);
			return cb_setOffsetToKeepHeaderWhileLoading_I;
		}

		/// <summary>
		/// Applies Java's setOffsetToKeepHeaderWhileLoading through the managed setter so that
		/// overrides run.
		/// </summary>
		static void n_SetOffsetToKeepHeaderWhileLoading_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetToKeepHeaderWhileLoading = offset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read/write int property backed by the Java getter and setter pair of the same name.
		/// </summary>
		public virtual unsafe int OffsetToKeepHeaderWhileLoading {
			[Register ("getOffsetToKeepHeaderWhileLoading", "()I", "GetGetOffsetToKeepHeaderWhileLoadingHandler")]
			get {
				const string __id = "getOffsetToKeepHeaderWhileLoading.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[Register ("setOffsetToKeepHeaderWhileLoading", "(I)V", "GetSetOffsetToKeepHeaderWhileLoading_IHandler")]
			set {
				const string __id = "setOffsetToKeepHeaderWhileLoading.(I)V";
				try {
					// Single stack slot for the offset value, as the (I)V descriptor requires.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter-side delegate cache for OffsetToRefresh.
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
		/// Bridges Java's getOffsetToRefresh into the managed property.
		/// </summary>
		static int n_GetOffsetToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToRefresh;
		}
#pragma warning restore 0169

		static Delegate cb_setOffsetToRefresh_I;
#pragma warning disable 0169
		/// <summary>
		/// Setter-side handler for setOffsetToRefresh.
		/// </summary>
		static Delegate GetSetOffsetToRefresh_IHandler ()
		{
			if (cb_setOffsetToRefresh_I == null)
				cb_setOffsetToRefresh_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffsetToRefresh_I);
			return cb_setOffsetToRefresh_I;
		}

		/// <summary>
		/// Routes Java's setOffsetToRefresh(int) through the managed setter.
		/// </summary>
		static void n_SetOffsetToRefresh_I (IntPtr jnienv, IntPtr native__this, int offset)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OffsetToRefresh = offset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Goes through Java's accessor methods, unlike MOffsetToRefresh, which touches the backing
		/// field directly; setting it here lets Java logic in the setter run.
		/// </summary>
		public virtual unsafe int OffsetToRefresh {
			[Register ("getOffsetToRefresh", "()I", "GetGetOffsetToRefreshHandler")]
			get {
				const string __id = "getOffsetToRefresh.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[Register ("setOffsetToRefresh", "(I)V", "GetSetOffsetToRefresh_IHandler")]
			set {
				const string __id = "setOffsetToRefresh.(I)V";
				try {
					// One int argument slot for the setter call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getOffsetX.
		/// </summary>
		static Delegate cb_getOffsetX;
		static Delegate GetGetOffsetXHandler ()
		{
			if (cb_getOffsetX == null)
				cb_getOffsetX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOffsetX);
			return cb_getOffsetX;
		}

		/// <summary>
		/// Java-to-managed bridge for getOffsetX.
		/// </summary>
		static float n_GetOffsetX (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetX;
		}

		/// <summary>
		/// Horizontal offset as a float, read from Java; it has no setter here, and SetOffset is
		/// the protected write path.
		/// </summary>
		public virtual unsafe float OffsetX {
			[Register ("getOffsetX", "()F", "GetGetOffsetXHandler")]
			get {
				const string __id = "getOffsetX.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getOffsetY.
		/// </summary>
		static Delegate cb_getOffsetY;
		static Delegate GetGetOffsetYHandler ()
		{
			if (cb_getOffsetY == null)
				cb_getOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOffsetY);
			return cb_getOffsetY;
		}

		/// <summary>
		/// Java-to-managed bridge for getOffsetY.
		/// </summary>
		static float n_GetOffsetY (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetY;
		}

		/// <summary>
		/// Vertical offset as a float; values written through SetOffset or ProcessOnMove in Java
		/// can show up here.
		/// </summary>
		public virtual unsafe float OffsetY {
			[Register ("getOffsetY", "()F", "GetGetOffsetYHandler")]
			get {
				const string __id = "getOffsetY.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for getRatioOfHeaderToHeightRefresh.
		/// </summary>
		static Delegate cb_getRatioOfHeaderToHeightRefresh;
		static Delegate GetGetRatioOfHeaderToHeightRefreshHandler ()
		{
			if (cb_getRatioOfHeaderToHeightRefresh == null)
				cb_getRatioOfHeaderToHeightRefresh = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetRatioOfHeaderToHeightRefresh);
			return cb_getRatioOfHeaderToHeightRefresh;
		}

		/// <summary>
		/// Lets Java reach a managed override of the ratio getter.
		/// </summary>
		static float n_GetRatioOfHeaderToHeightRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RatioOfHeaderToHeightRefresh;
		}

		/// <summary>
		/// Read-only here because its Java setter is named setRatioOfHeaderHeightToRefresh, so that
		/// setter stays a separate method, SetRatioOfHeaderHeightToRefresh.
		/// </summary>
		public virtual unsafe float RatioOfHeaderToHeightRefresh {
			[Register ("getRatioOfHeaderToHeightRefresh", "()F", "GetGetRatioOfHeaderToHeightRefreshHandler")]
			get {
				const string __id = "getRatioOfHeaderToHeightRefresh.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter-side delegate cache for Resistance.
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
		/// Java's getResistance arrives here for managed subclasses.
		/// </summary>
		static float n_GetResistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Resistance;
		}
#pragma warning restore 0169

		static Delegate cb_setResistance_F;
#pragma warning disable 0169
		/// <summary>
		/// Setter-side handler; its Action carries one float, matching (F)V.
		/// </summary>
		static Delegate GetSetResistance_FHandler ()
		{
			if (cb_setResistance_F == null)
				cb_setResistance_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetResistance_F);
			return cb_setResistance_F;
		}

		/// <summary>
		/// Applies Java's setResistance(float) through the managed setter.
		/// </summary>
		static void n_SetResistance_F (IntPtr jnienv, IntPtr native__this, float resistance)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resistance = resistance;
		}
#pragma warning restore 0169

		/// <summary>
		/// Float property over Java getResistance and setResistance; the value goes to Java
		/// unchanged, with no range check on this side.
		/// </summary>
		public virtual unsafe float Resistance {
			[Register ("getResistance", "()F", "GetGetResistanceHandler")]
			get {
				const string __id = "getResistance.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setResistance", "(F)V", "GetSetResistance_FHandler")]
			set {
				const string __id = "setResistance.(F)V";
				try {
					// One float slot; new JniArgumentValue(float) keeps it as a JNI float instead
					// of widening it.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for convertFrom, whose Java parameter is another indicator object.
		/// </summary>
		static Delegate cb_convertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_;
		static Delegate GetConvertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_convertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_convertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConvertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_);
			return cb_convertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// Java passes the argument as a raw handle; both handles are looked up as managed peers
		/// without taking ownership before ConvertFrom is called.
		/// </summary>
		static void n_ConvertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ptrSlider)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrSlider = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_ptrSlider, JniHandleOwnership.DoNotTransfer);
			__this.ConvertFrom (ptrSlider);
		}

		/// <summary>
		/// Forwards another indicator to Java convertFrom on this instance; what gets copied is
		/// decided in Java.
		/// </summary>
		[Register ("convertFrom", "(Lin/srain/cube/views/ptr/indicator/PtrIndicator;)V", "GetConvertFrom_Lin_srain_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void ConvertFrom (global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrSlider)
		{
			const string __id = "convertFrom.(Lin/srain/cube/views/ptr/indicator/PtrIndicator;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as a zero handle, which Java receives as null; otherwise
				// the wrapper's current JNI handle is passed.
				__args [0] = new JniArgumentValue ((ptrSlider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ptrSlider).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps ptrSlider reachable until the Java call returns, so its handle cannot be
				// released by a collection partway through the call.
				global::System.GC.KeepAlive (ptrSlider);
			}
		}

		/// <summary>
		/// Delegate cache for crossRefreshLineFromTopToBottom.
		/// </summary>
		static Delegate cb_crossRefreshLineFromTopToBottom;
		static Delegate GetCrossRefreshLineFromTopToBottomHandler ()
		{
			if (cb_crossRefreshLineFromTopToBottom == null)
				cb_crossRefreshLineFromTopToBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CrossRefreshLineFromTopToBottom);
			return cb_crossRefreshLineFromTopToBottom;
		}

		/// <summary>
		/// Java-to-managed bridge; it calls the virtual method so a subclass can replace the test.
		/// </summary>
		static bool n_CrossRefreshLineFromTopToBottom (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrossRefreshLineFromTopToBottom ();
		}

		/// <summary>
		/// Boolean test with no arguments, answered by Java from its stored positions.
		/// </summary>
		[Register ("crossRefreshLineFromTopToBottom", "()Z", "GetCrossRefreshLineFromTopToBottomHandler")]
		public virtual unsafe bool CrossRefreshLineFromTopToBottom ()
		{
			const string __id = "crossRefreshLineFromTopToBottom.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for goDownCrossFinishPosition.
		/// </summary>
		static Delegate cb_goDownCrossFinishPosition;
		static Delegate GetGoDownCrossFinishPositionHandler ()
		{
			if (cb_goDownCrossFinishPosition == null)
				cb_goDownCrossFinishPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GoDownCrossFinishPosition);
			return cb_goDownCrossFinishPosition;
		}

		/// <summary>
		/// Routes Java's call into the managed method so that overrides apply.
		/// </summary>
		static bool n_GoDownCrossFinishPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GoDownCrossFinishPosition ();
		}

		/// <summary>
		/// No-argument boolean check evaluated in Java.
		/// </summary>
		[Register ("goDownCrossFinishPosition", "()Z", "GetGoDownCrossFinishPositionHandler")]
		public virtual unsafe bool GoDownCrossFinishPosition ()
		{
			const string __id = "goDownCrossFinishPosition.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for isAlreadyHere; its Func shape carries one int before the bool result.
		/// </summary>
		static Delegate cb_isAlreadyHere_I;
		static Delegate GetIsAlreadyHere_IHandler ()
		{
			if (cb_isAlreadyHere_I == null)
				cb_isAlreadyHere_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsAlreadyHere_I);
			return cb_isAlreadyHere_I;
		}

		/// <summary>
		/// Java supplies the target position as an int, and the managed method decides through any
		/// override.
		/// </summary>
		static bool n_IsAlreadyHere_I (IntPtr jnienv, IntPtr native__this, int to)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAlreadyHere (to);
		}

		/// <summary>
		/// Asks Java whether the position equals the target to; for example IsAlreadyHere(0) passes
		/// 0 in the single argument slot.
		/// </summary>
		[Register ("isAlreadyHere", "(I)Z", "GetIsAlreadyHere_IHandler")]
		public virtual unsafe bool IsAlreadyHere (int to)
		{
			const string __id = "isAlreadyHere.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (to);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The empty connector and the missing virtual mean Java cannot route onMove to managed
		/// code, so a C# subclass cannot intercept it from the Java side.
		/// </summary>
		[Register ("onMove", "(FF)V", "")]
		public unsafe void OnMove (float x, float y)
		{
			const string __id = "onMove.(FF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				// A nonvirtual call runs PtrIndicator's own Java onMove even on a subclass
				// instance; slots 0 and 1 must stay in x, y order, since both are floats and a
				// swap would pass without error.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onPressDown, shaped for two floats and no result.
		/// </summary>
		static Delegate cb_onPressDown_FF;
		static Delegate GetOnPressDown_FFHandler ()
		{
			if (cb_onPressDown_FF == null)
				cb_onPressDown_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnPressDown_FF);
			return cb_onPressDown_FF;
		}

		/// <summary>
		/// Java passes the press coordinates through to the managed OnPressDown.
		/// </summary>
		static void n_OnPressDown_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPressDown (x, y);
		}

		/// <summary>
		/// Sends the press-down coordinates to Java; x goes in slot 0 and y in slot 1, as (FF)V
		/// lists them.
		/// </summary>
		[Register ("onPressDown", "(FF)V", "GetOnPressDown_FFHandler")]
		public virtual unsafe void OnPressDown (float x, float y)
		{
			const string __id = "onPressDown.(FF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onRelease.
		/// </summary>
		static Delegate cb_onRelease;
		static Delegate GetOnReleaseHandler ()
		{
			if (cb_onRelease == null)
				cb_onRelease = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRelease);
			return cb_onRelease;
		}

		/// <summary>
		/// Lets Java reach a managed override of OnRelease.
		/// </summary>
		static void n_OnRelease (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRelease ();
		}

		/// <summary>
		/// Tells Java the touch was released; it takes no arguments, so null is passed for the
		/// argument array.
		/// </summary>
		[Register ("onRelease", "()V", "GetOnReleaseHandler")]
		public virtual unsafe void OnRelease ()
		{
			const string __id = "onRelease.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onUIRefreshComplete.
		/// </summary>
		static Delegate cb_onUIRefreshComplete;
		static Delegate GetOnUIRefreshCompleteHandler ()
		{
			if (cb_onUIRefreshComplete == null)
				cb_onUIRefreshComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUIRefreshComplete);
			return cb_onUIRefreshComplete;
		}

		/// <summary>
		/// Bridges Java's onUIRefreshComplete into the managed virtual method.
		/// </summary>
		static void n_OnUIRefreshComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshComplete ();
		}

		/// <summary>
		/// No-argument notification forwarded to Java.
		/// </summary>
		[Register ("onUIRefreshComplete", "()V", "GetOnUIRefreshCompleteHandler")]
		public virtual unsafe void OnUIRefreshComplete ()
		{
			const string __id = "onUIRefreshComplete.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for onUpdatePos, taking two ints.
		/// </summary>
		static Delegate cb_onUpdatePos_II;
		static Delegate GetOnUpdatePos_IIHandler ()
		{
			if (cb_onUpdatePos_II == null)
				cb_onUpdatePos_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnUpdatePos_II);
			return cb_onUpdatePos_II;
		}

		/// <summary>
		/// Java hands over the current and last positions; the order of the two parameters is kept.
		/// </summary>
		static void n_OnUpdatePos_II (IntPtr jnienv, IntPtr native__this, int current, int last)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpdatePos (current, last);
		}

		/// <summary>
		/// Protected hook for subclasses: overriding it in C# lets Java position updates reach
		/// managed code through n_OnUpdatePos_II, while calling base forwards to Java.
		/// </summary>
		[Register ("onUpdatePos", "(II)V", "GetOnUpdatePos_IIHandler")]
		protected virtual unsafe void OnUpdatePos (int current, int last)
		{
			const string __id = "onUpdatePos.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is current and slot 1 is last, in the order of (II)V.
				__args [0] = new JniArgumentValue (current);
				__args [1] = new JniArgumentValue (last);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for processOnMove, which takes four floats.
		/// </summary>
		static Delegate cb_processOnMove_FFFF;
		static Delegate GetProcessOnMove_FFFFHandler ()
		{
			if (cb_processOnMove_FFFF == null)
				cb_processOnMove_FFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float>) n_ProcessOnMove_FFFF);
			return cb_processOnMove_FFFF;
		}

		/// <summary>
		/// Java's four float arguments arrive in current-then-offset order and are passed on
		/// unchanged.
		/// </summary>
		static void n_ProcessOnMove_FFFF (IntPtr jnienv, IntPtr native__this, float currentX, float currentY, float offsetX, float offsetY)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProcessOnMove (currentX, currentY, offsetX, offsetY);
		}

		/// <summary>
		/// Protected hook that a subclass can override to change how movement is processed; the
		/// base version delegates to Java.
		/// </summary>
		[Register ("processOnMove", "(FFFF)V", "GetProcessOnMove_FFFFHandler")]
		protected virtual unsafe void ProcessOnMove (float currentX, float currentY, float offsetX, float offsetY)
		{
			const string __id = "processOnMove.(FFFF)V";
			try {
				// Four slots, one for each F in (FFFF)V; all are floats, so a misordered slot
				// would compile and run but pass the wrong value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (currentX);
				__args [1] = new JniArgumentValue (currentY);
				__args [2] = new JniArgumentValue (offsetX);
				__args [3] = new JniArgumentValue (offsetY);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Nonvirtual and without a connector, like OnMove: it always runs PtrIndicator's own Java
		/// setCurrentPos and cannot be overridden from C#.
		/// </summary>
		[Register ("setCurrentPos", "(I)V", "")]
		public unsafe void SetCurrentPos (int current)
		{
			const string __id = "setCurrentPos.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (current);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setOffset.
		/// </summary>
		static Delegate cb_setOffset_FF;
		static Delegate GetSetOffset_FFHandler ()
		{
			if (cb_setOffset_FF == null)
				cb_setOffset_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetOffset_FF);
			return cb_setOffset_FF;
		}

		/// <summary>
		/// Java-to-managed bridge for setOffset, keeping x and y in order.
		/// </summary>
		static void n_SetOffset_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOffset (x, y);
		}

		/// <summary>
		/// Protected write path for the offsets that OffsetX and OffsetY read back; subclasses may
		/// override it.
		/// </summary>
		[Register ("setOffset", "(FF)V", "GetSetOffset_FFHandler")]
		protected virtual unsafe void SetOffset (float x, float y)
		{
			const string __id = "setOffset.(FF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setRatioOfHeaderHeightToRefresh.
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
		/// Routes Java's ratio setter into the managed virtual method.
		/// </summary>
		static void n_SetRatioOfHeaderHeightToRefresh_F (IntPtr jnienv, IntPtr native__this, float ratio)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRatioOfHeaderHeightToRefresh (ratio);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the ratio to Java as a float; RatioOfHeaderToHeightRefresh reads it back under a
		/// different Java name.
		/// </summary>
		[Register ("setRatioOfHeaderHeightToRefresh", "(F)V", "GetSetRatioOfHeaderHeightToRefresh_FHandler")]
		public virtual unsafe void SetRatioOfHeaderHeightToRefresh (float ratio)
		{
			const string __id = "setRatioOfHeaderHeightToRefresh.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ratio);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for updateHeight.
		/// </summary>
		static Delegate cb_updateHeight;
		static Delegate GetUpdateHeightHandler ()
		{
			if (cb_updateHeight == null)
				cb_updateHeight = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateHeight);
			return cb_updateHeight;
		}

		/// <summary>
		/// Lets Java reach a managed override of UpdateHeight.
		/// </summary>
		static void n_UpdateHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateHeight ();
		}

		/// <summary>
		/// Protected, argument-free hook forwarded to Java; overriding it in C# intercepts Java's
		/// own calls to updateHeight.
		/// </summary>
		[Register ("updateHeight", "()V", "GetUpdateHeightHandler")]
		protected virtual unsafe void UpdateHeight ()
		{
			const string __id = "updateHeight.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for willOverTop.
		/// </summary>
		static Delegate cb_willOverTop_I;
		static Delegate GetWillOverTop_IHandler ()
		{
			if (cb_willOverTop_I == null)
				cb_willOverTop_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_WillOverTop_I);
			return cb_willOverTop_I;
		}

		/// <summary>
		/// Java passes the target position, and the managed method answers through any override.
		/// </summary>
		static bool n_WillOverTop_I (IntPtr jnienv, IntPtr native__this, int to)
		{
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WillOverTop (to);
		}

		/// <summary>
		/// Boolean test on a target position, answered by Java; the int is passed as is, with no
		/// range check here.
		/// </summary>
		[Register ("willOverTop", "(I)Z", "GetWillOverTop_IHandler")]
		public virtual unsafe bool WillOverTop (int to)
		{
			const string __id = "willOverTop.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (to);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Single lookup table for this Java class, shared by every member above; it caches the
		/// class reference and the method and field IDs keyed by the __id strings, and ties them to
		/// the PtrIndicator managed type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/indicator/PtrIndicator", typeof (PtrIndicator));

	}
}
