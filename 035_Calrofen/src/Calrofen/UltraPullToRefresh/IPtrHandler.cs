/*
 * Declares the managed side of a Java callback interface that a refresh frame consults. One method
 * decides, from the frame, content view and header view, whether a refresh may start, and the
 * other is told when the refresh begins. Each Register attribute ties its method to a JNI name and
 * signature.
 */
using System;

using Android.Runtime;
using Android.Views;

using Calrofen.UltraPullToRefresh;

using Java.Interop;

namespace Calrofen.UltraPullToRefresh {

	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrHandler", "", "Calrofen.UltraPullToRefresh.IPtrHandlerInvoker")]
	public interface IPtrHandler : IJavaObject, IDisposable
	{

		[global::Android.Runtime.Register ("checkCanDoRefresh", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "GetCheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_Handler:Calrofen.UltraPullToRefresh.IPtrHandlerInvoker, UltraPullToRefresh")]
		bool CheckCanDoRefresh (PtrFrameLayout frame, View content, View header);

		[global::Android.Runtime.Register ("onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrHandlerInvoker, UltraPullToRefresh")]
		void OnRefreshBegin (PtrFrameLayout frame);

	}
}
