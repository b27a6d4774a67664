/*
 * Exposes a Java class's no-argument constructor and three static methods to managed code through
 * JNI. Each call packs its arguments into a stack-allocated JniArgumentValue buffer, invokes the
 * Java member by its name-and-signature key through the shared _members table, and frees temporary
 * local references in a finally block. The class_ref, ThresholdClass and ThresholdType members all
 * read from that same table, so every member depends on it being bound to the Java class path.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

using Java.Interop;

namespace Calrofen.UltraPullToRefresh.Headers
{

	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/header/StoreHousePath", DoNotGenerateAcw=true)]
	public class StoreHousePath : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer tells the base class whether this wrapper
		/// takes ownership of that reference.
		/// </summary>
		protected StoreHousePath (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Members are resolved by this Java class path, and the signature keys passed to each
		/// Invoke call must match the Java declarations exactly for the method to be found.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("in/dormetra/cube/views/ptr/header/StoreHousePath", typeof (StoreHousePath));

		[Register (".ctor", "()V", "")]
		public unsafe StoreHousePath () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object exists and no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// SetHandle must take over the new local reference before FinishCreateInstance runs,
			// so the Java constructor call is made against this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.RegisterAttribute ("addChar", "(C[F)V", "")]
		public static unsafe void AddChar (char c, float[] points)
		{
			// The managed floats are copied into a new Java array, and after the call they are
			// copied back into points, so changes the Java method makes to the array reach the
			// caller.
			IntPtr native_points = JNIEnv.NewArray (points);
			try {
				// Slot order follows the (C[F)V signature: the char first, then the array
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (c);
				__args [1] = new JniArgumentValue (native_points);
				_members.StaticMethods.InvokeVoidMethod ("addChar.(C[F)V", __args);
			} finally {
				// When points is null, neither the copy-back nor the local reference deletion is
				// done.
				if (points != null) {
					JNIEnv.CopyArray (native_points, points);
					JNIEnv.DeleteLocalRef (native_points);
					GC.KeepAlive (points);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getPath", "(Ljava/lang/String;)Ljava/util/ArrayList;", "")]
		public static unsafe IList<float[]> GetPath (string str)
		{
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPath.(Ljava/lang/String;)Ljava/util/ArrayList;", __args);
				// The returned JavaList takes ownership of the local reference, giving the caller
				// an IList over the Java ArrayList of float arrays.
				return global::Android.Runtime.JavaList<float[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string's local reference is released even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("getPath", "(Ljava/lang/String;FI)Ljava/util/ArrayList;", "")]
		public static unsafe IList<float[]> GetPath (string str, float scale, int gapBetweenLetter)
		{
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				// Three slots in the order of the (Ljava/lang/String;FI) signature: string, float
				// scale, then int gap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_str);
				__args [1] = new JniArgumentValue (scale);
				__args [2] = new JniArgumentValue (gapBetweenLetter);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPath.(Ljava/lang/String;FI)Ljava/util/ArrayList;", __args);
				return global::Android.Runtime.JavaList<float[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

	}
}
