using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Dakshaandroid.Tabs {

	// Metadata.xml XPath interface reference: path="/package[@name='com.syravex.dakshaandroid.tabs']/interface[@name='MainTabsInteractor']"
	[Register ("com/syravex/dakshaandroid/tabs/MainTabsInteractor", "", "Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractorInvoker")]
	public interface IMainTabsInteractor : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.tabs']/interface[@name='MainTabsInteractor']/method[@name='changeTabBarVisibility' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("changeTabBarVisibility", "(Z)V", "GetChangeTabBarVisibility_ZHandler:Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractorInvoker, JalvenexAndroidBinding")]
		void ChangeTabBarVisibility (bool visible);

		// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.tabs']/interface[@name='MainTabsInteractor']/method[@name='toggleSideDrawer' and count(parameter)=0]"
		[Register ("toggleSideDrawer", "()V", "GetToggleSideDrawerHandler:Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractorInvoker, JalvenexAndroidBinding")]
		void ToggleSideDrawer ();
	}
}
