/*
 * Registers four Java package prefixes with the Android type manager, each paired with a converter
 * that maps a Java class name in that package to a managed Type. Each converter builds its
 * package's mapping table on its first call, then hands it to a shared Lookup helper. Lookup
 * resolves the managed name through TypeManager.LookupTypeMapping and loads that name by
 * reflection. RegisterPackages has to run before the type manager is asked about these packages;
 * until then the converters are never consulted.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// The two arrays are matched by position: the converter at index i serves the package
			// at index i, so both lists must stay in the same order.
			TypeManager.RegisterPackages (new[] {
				"in/dormetra/cube/views/ptr",
				"in/dormetra/cube/views/ptr/header",
				"in/dormetra/cube/views/ptr/indicator",
				"in/dormetra/cube/views/ptr/util"
			}, new Converter<string, Type>[] {
				new Converter<string, Type> (lookup_in_dormetra_cube_views_ptr_package),
				new Converter<string, Type> (lookup_in_dormetra_cube_views_ptr_header_package),
				new Converter<string, Type> (lookup_in_dormetra_cube_views_ptr_indicator_package),
				new Converter<string, Type> (lookup_in_dormetra_cube_views_ptr_util_package),
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Table entries take the form javaName:managedName; when javaType has no entry the
			// result is null, and so is the Type returned.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			// Nested types are written with '/' in the tables, while reflection expects '+', so
			// PtrFrameLayout/LayoutParams becomes PtrFrameLayout+LayoutParams. The name carries no
			// assembly part, so Type.GetType searches only the calling assembly and the core
			// library.
			return Type.GetType (managedType.Replace ('/', '+'));
		}

		static Type lookup_in_dormetra_cube_views_ptr_package (string klass)
		{
			// The table is built on first use and kept in a static field, so later lookups reuse
			// it.
			if (package_in_dormetra_cube_views_ptr_mappings == null) {
				package_in_dormetra_cube_views_ptr_mappings = new string[] {
					"in/dormetra/cube/views/ptr/BuildConfig:Calrofen.UltraPullToRefresh.BuildConfig",
					"in/dormetra/cube/views/ptr/PtrClassicDefaultHeader:Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader",
					"in/dormetra/cube/views/ptr/PtrClassicFrameLayout:Calrofen.UltraPullToRefresh.PtrClassicFrameLayout",
					"in/dormetra/cube/views/ptr/PtrDefaultHandler:Calrofen.UltraPullToRefresh.PtrDefaultHandler",
					"in/dormetra/cube/views/ptr/PtrFrameLayout:Calrofen.UltraPullToRefresh.PtrFrameLayout",
					"in/dormetra/cube/views/ptr/PtrFrameLayout$LayoutParams:Calrofen.UltraPullToRefresh.PtrFrameLayout/LayoutParams",
					"in/dormetra/cube/views/ptr/PtrFrameLayout$ScrollChecker:Calrofen.UltraPullToRefresh.PtrFrameLayout/ScrollChecker",
					"in/dormetra/cube/views/ptr/PtrUIHandlerHook:Calrofen.UltraPullToRefresh.PtrUIHandlerHook",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_mappings, klass);
		}

		static Type lookup_in_dormetra_cube_views_ptr_header_package (string klass)
		{
			// A header-package class that is missing from this table resolves to null.
			if (package_in_dormetra_cube_views_ptr_header_mappings == null) {
				package_in_dormetra_cube_views_ptr_header_mappings = new string[] {
					"in/dormetra/cube/views/ptr/header/MaterialHeader:Calrofen.UltraPullToRefresh.Headers.MaterialHeader",
					"in/dormetra/cube/views/ptr/header/MaterialProgressDrawable:Calrofen.UltraPullToRefresh.Headers.MaterialProgressDrawable",
					"in/dormetra/cube/views/ptr/header/StoreHouseBarItem:Calrofen.UltraPullToRefresh.Headers.StoreHouseBarItem",
					"in/dormetra/cube/views/ptr/header/StoreHouseHeader:Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader",
					"in/dormetra/cube/views/ptr/header/StoreHousePath:Calrofen.UltraPullToRefresh.Headers.StoreHousePath",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_header_mappings, klass);
		}

		static Type lookup_in_dormetra_cube_views_ptr_indicator_package (string klass)
		{
			if (package_in_dormetra_cube_views_ptr_indicator_mappings == null) {
				package_in_dormetra_cube_views_ptr_indicator_mappings = new string[] {
					"in/dormetra/cube/views/ptr/indicator/PtrIndicator:Calrofen.UltraPullToRefresh.Indicators.PtrIndicator",
					"in/dormetra/cube/views/ptr/indicator/PtrTensionIndicator:Calrofen.UltraPullToRefresh.Indicators.PtrTensionIndicator",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_indicator_mappings, klass);
		}

		static Type lookup_in_dormetra_cube_views_ptr_util_package (string klass)
		{
			if (package_in_dormetra_cube_views_ptr_util_mappings == null) {
				package_in_dormetra_cube_views_ptr_util_mappings = new string[] {
					"in/dormetra/cube/views/ptr/util/PtrCLog:Calrofen.UltraPullToRefresh.Utils.PtrCLog",
					"in/dormetra/cube/views/ptr/util/PtrLocalDisplay:Calrofen.UltraPullToRefresh.Utils.PtrLocalDisplay",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_util_mappings, klass);
		}
		/// <summary>
		/// Static caches for the four converters; each stays null until its converter is first
		/// called.
		/// </summary>
		static string[] package_in_dormetra_cube_views_ptr_mappings;
		static string[] package_in_dormetra_cube_views_ptr_header_mappings;
		static string[] package_in_dormetra_cube_views_ptr_indicator_mappings;
		static string[] package_in_dormetra_cube_views_ptr_util_mappings;
	}
}
