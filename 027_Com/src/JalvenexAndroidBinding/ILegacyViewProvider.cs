/*
 * Declares the contract a Java object meets to supply screens and hooks to the host. Two calls
 * each build a Fragment, one returns fragment lifecycle callbacks for a given Context, and one
 * reports a selected module as an int. A read-write property holds the tab interactor. Each member
 * is registered with its Java name and JNI signature, and the Invoker type named in the attribute
 * handles calls when the object comes from Java. The Fragment results and the callbacks object are
 * declared non-nullable, while the interactor may be null.
 */
using Android.Content;
using Android.Runtime;

using AndroidX.Fragment.App;

using Com.Syravex.Dakshaandroid.Tabs;

using Java.Interop;

namespace JalvenexAndroidBinding {

	// Metadata.xml XPath interface reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']"
	[Register ("com/syravex/dakshaandroid/LegacyViewProvider", "", "JalvenexAndroidBinding.ILegacyViewProviderInvoker")]
	public interface ILegacyViewProvider : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Get and set map to two separate Java methods, getMainTabsInteractor and
		/// setMainTabsInteractor. Null is allowed in both directions, so callers must check before
		/// using ChangeTabBarVisibility or ToggleSideDrawer. The JNI type in both signatures is
		/// com/syravex/dakshaandroid/tabs/MainTabsInteractor, the same name IMainTabsInteractor is
		/// registered under.
		/// </summary>
		IMainTabsInteractor? MainTabsInteractor {
			// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']/method[@name='getMainTabsInteractor' and count(parameter)=0]"
			[Register ("getMainTabsInteractor", "()Lcom/syravex/dakshaandroid/tabs/MainTabsInteractor;", "GetGetMainTabsInteractorHandler:JalvenexAndroidBinding.ILegacyViewProviderInvoker, JalvenexAndroidBinding")]
			get;
			// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']/method[@name='setMainTabsInteractor' and count(parameter)=1 and parameter[1][@type='com.syravex.dakshaandroid.tabs.MainTabsInteractor']]"
			[Register ("setMainTabsInteractor", "(Lcom/syravex/dakshaandroid/tabs/MainTabsInteractor;)V", "GetSetMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_Handler:JalvenexAndroidBinding.ILegacyViewProviderInvoker, JalvenexAndroidBinding")]
			set;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']/method[@name='constructCasesContainer' and count(parameter)=0]"
		[Register ("constructCasesContainer", "()Landroidx/fragment/app/Fragment;", "GetConstructCasesContainerHandler:JalvenexAndroidBinding.ILegacyViewProviderInvoker, JalvenexAndroidBinding")]
		Fragment ConstructCasesContainer ();

		// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']/method[@name='constructCommentStreamContainer' and count(parameter)=0]"
		[Register ("constructCommentStreamContainer", "()Landroidx/fragment/app/Fragment;", "GetConstructCommentStreamContainerHandler:JalvenexAndroidBinding.ILegacyViewProviderInvoker, JalvenexAndroidBinding")]
		Fragment ConstructCommentStreamContainer ();

		// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']/method[@name='fragmentLifecycleCallbacks' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("fragmentLifecycleCallbacks", "(Landroid/content/Context;)Landroidx/fragment/app/FragmentManager$FragmentLifecycleCallbacks;", "GetFragmentLifecycleCallbacks_Landroid_content_Context_Handler:JalvenexAndroidBinding.ILegacyViewProviderInvoker, JalvenexAndroidBinding")]
		FragmentManager.FragmentLifecycleCallbacks FragmentLifecycleCallbacks (Context context);

		// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid']/interface[@name='LegacyViewProvider']/method[@name='onModuleSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onModuleSelected", "(I)V", "GetOnModuleSelected_IHandler:JalvenexAndroidBinding.ILegacyViewProviderInvoker, JalvenexAndroidBinding")]
		void OnModuleSelected (int module);
	}
}
