/*
 * Declares the managed side of a Java callback interface for UI updates around a refresh frame:
 * one position-change callback, plus four callbacks that each receive only the frame. Each
 * Register attribute pairs a method with its Java name and JNI signature, and names the invoker
 * type used to reach a Java-implemented instance.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;


using Calrofen.UltraPullToRefresh.Indicators;

using Java.Interop;

namespace Calrofen.UltraPullToRefresh {

	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandler", "", "Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker")]
	public interface IPtrUIHandler : IJavaObject, IDisposable
	{

		/// <summary>
		/// In the signature, Z maps isUnderTouch to bool and B maps status to sbyte, because Java's
		/// byte is signed and covers only -128 to 127.
		/// </summary>
		[global::Android.Runtime.Register ("onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIPositionChange (PtrFrameLayout frame, bool isUnderTouch, sbyte status, PtrIndicator ptrIndicator);

		[global::Android.Runtime.Register ("onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIRefreshBegin (PtrFrameLayout frame);

		[global::Android.Runtime.Register ("onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIRefreshComplete (PtrFrameLayout frame);

		[global::Android.Runtime.Register ("onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIRefreshPrepare (PtrFrameLayout frame);

		[global::Android.Runtime.Register ("onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIReset (PtrFrameLayout frame);

	}
}
