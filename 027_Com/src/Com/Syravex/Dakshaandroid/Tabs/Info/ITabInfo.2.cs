/*
 * Declares the contract a Java tab-description object meets, exposing three read-only values. Each
 * value is fetched from the Java side through the getter named in its Register attribute. When
 * Java supplies the object, calls go through the Invoker type named on the interface.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Dakshaandroid.Tabs.Info {

	// Metadata.xml XPath interface reference: path="/package[@name='com.syravex.dakshaandroid.tabs.info']/interface[@name='TabInfo']"
	[Register ("com/syravex/dakshaandroid/tabs/info/TabInfo", "", "Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker")]
	public interface ITabInfo : IJavaObject, IJavaPeerable {
		/// <summary>
		/// May be null; the getter's signature ()Ljava/lang/String; returns a Java string
		/// reference, which reaches callers as a C# string.
		/// </summary>
		string? ContentDescription {
			// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.tabs.info']/interface[@name='TabInfo']/method[@name='getContentDescription' and count(parameter)=0]"
			[Register ("getContentDescription", "()Ljava/lang/String;", "GetGetContentDescriptionHandler:Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker, JalvenexAndroidBinding")]
			get;
		}

		/// <summary>
		/// Both icon values are plain Java ints (signature ()I), so unlike ContentDescription they
		/// have no null case.
		/// </summary>
		int IconSelected {
			// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.tabs.info']/interface[@name='TabInfo']/method[@name='getIconSelected' and count(parameter)=0]"
			[Register ("getIconSelected", "()I", "GetGetIconSelectedHandler:Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker, JalvenexAndroidBinding")]
			get;
		}

		int IconUnselected {
			// Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.tabs.info']/interface[@name='TabInfo']/method[@name='getIconUnselected' and count(parameter)=0]"
			[Register ("getIconUnselected", "()I", "GetGetIconUnselectedHandler:Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker, JalvenexAndroidBinding")]
			get;
		}
	}
}
