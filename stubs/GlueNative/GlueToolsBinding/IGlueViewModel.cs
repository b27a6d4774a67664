// Stand-in for the binding's IGlueViewModel (an Additions interface of the glue tools binding): what
// a glued native view model keeps for 021_Glue (the managed view model and the glued members) and
// how it lets them go when Android clears it.
using System;
using Android.Runtime;

namespace GlueToolsBinding {

	public partial interface IGlueViewModel : IJavaObject {
		/// <summary>The managed view model glued to this native one; kept alive as long as it is.</summary>
		object? ManagedViewModel { get; set; }

		/// <summary>The property and function glues between the two view models.</summary>
		IDisposable[]? GluedMembers { get; set; }

		/// <summary>Disposes the glued members and releases the managed view model.</summary>
		void Cleanup ();
	}
}
