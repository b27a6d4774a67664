/*
 * Keeps an abstract class registered under the same Java SetUserProperty name, marked obsolete in
 * favour of the ISetUserProperty interface and carrying only the EFM_Url constant.
 */
using System;

using Android.Runtime;

namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserProperty']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/SetUserProperty", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Syravex.Jalvenex_shared.Services.ISetUserProperty' type. This class will be removed in a future release.")]
	public abstract partial class SetUserProperty : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserProperty']/field[@name='EFMUrl']"
		[global::Android.Runtime.Register ("EFM_Url")]
		[global::System.Obsolete ("Use 'Com.Syravex.Jalvenex_shared.Services.ISetUserProperty.EFMUrl'. This class will be removed in a future release.")]
		public const string EFMUrl = (string) "EFM_Url";

		/// <summary>
		/// An internal constructor, so code outside this assembly can neither create nor subclass
		/// this class.
		/// </summary>
		internal SetUserProperty ()
		{
		}
	}
}
