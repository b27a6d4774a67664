/*
 * Declares a Resource class here that inherits all members from the designer Resource base and
 * adds none.
 */
namespace autobind__androidx.compose.material_material_icons_core {
	public class Resource : _Microsoft.Android.Resource.Designer.Resource {
		/// <summary>
		/// Only chains to the base parameterless constructor.
		/// </summary>
		public Resource() :  base ()
		{
		}

	}
}
